/*
 * Runs the jet selection screen. moveLeft and moveRight cycle index through 0, 1 and 2, wrapping
 * at either end, and show only the matching jet and description. jetSelection saves the chosen
 * number under "selectedJET" and then loads the levels scene.
 */
using UnityEngine;

public class SelectionManager : MonoBehaviour {

	public GameObject[] jets;
	public GameObject[] descriptions;
	int index;

	// Use this for initialization
	void Awake () {
		
		Time.timeScale = 1;
	}

	public void backToMain(){
		
		Application.LoadLevel ("StartMenu");
		
	}

	public void jetSelection(int num){

		PlayerPrefs.SetInt ("selectedJET", num);
		Application.LoadLevel ("levels");
	}

	public void changeDiscription(int number){
		
		for(int i=0; i<descriptions.Length; i++){
			if(number == i){
				descriptions[i].SetActive(true); 
			}else{
				descriptions[i].SetActive(false);
			}
		}
	}
	
	void showAndHide(int number){

		for(int i=0; i<jets.Length; i++){

			if(number == i){
				jets[i].SetActive(true);
			}else{
				jets[i].SetActive(false);
			}

		}

	}

	public void moveLeft(){
		// The range 0 to 2 is fixed here, so jets and descriptions need three entries to show
		// something at every step; for example, moving left from 0 gives 2.
		if (index <= 0) {
			index = 2;
		} else {
			index--;
		}
		showAndHide (index);
		changeDiscription (index);
	}

	public void moveRight(){
		
		// From 2 the index becomes -1 and then 0, so moving right wraps to the first jet.
		if (index >= 2) {
			index = -1;
			index++;
		} else {
			index++;
		}
		showAndHide (index);
		changeDiscription (index);

	}
}
