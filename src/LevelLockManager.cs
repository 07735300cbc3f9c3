/*
 * Drives the level-select screen. Awake reads nine saved unlock flags for levels two to ten from
 * PlayerPrefs, and Start copies them in order into levelLocks before calling lockUnlock. That
 * method disables the button of each level whose flag is 0 and destroys child 1 of each unlocked
 * button. startLevel records the chosen level and loads the loading scene, and moveLeft and
 * moveRight shift the scrollbar by slideValue.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLockManager : MonoBehaviour {


	public Scrollbar viewSlider;
	public float slideValue;
	/// <summary>
	/// Entry i holds the flag for level i + 2 and pairs with buttons[i], so buttons needs at least
	/// nine entries.
	/// </summary>
	private int[] levelLocks = new int[9];
    int levelTwo;
	int levelThere;
	int levelFour;
	int levelFive;
	int levelSix;
	int levelSeven;
	int levelEight;
	int levelNine;
	int levelTen;

	public GameObject[] buttons;

	void Awake(){
	
		// GetInt returns 0 for a missing key, so a level with no saved flag counts as locked.
		levelTwo = PlayerPrefs.GetInt ("levelTwo");
		levelThere = PlayerPrefs.GetInt ("levelThere");
		levelFour = PlayerPrefs.GetInt ("levelFour");
		levelFive = PlayerPrefs.GetInt ("levelFive");
		levelSix = PlayerPrefs.GetInt ("levelSix");
		levelSeven = PlayerPrefs.GetInt ("levelSeven");
		levelEight = PlayerPrefs.GetInt ("levelEight");
		levelNine = PlayerPrefs.GetInt ("levelNine");
		levelTen = PlayerPrefs.GetInt ("levelTen");


	}

	void Start () {

		levelLocks [0] = levelTwo;
		levelLocks [1] = levelThere;
		levelLocks [2] = levelFour;
		levelLocks [3] = levelFive;
		levelLocks [4] = levelSix;
		levelLocks [5] = levelSeven;
		levelLocks [6] = levelEight;
		levelLocks [7] = levelNine;
		levelLocks [8] = levelTen;
		lockUnlock ();
	}
	
	void lockUnlock(){
		for (int i = 0; i < levelLocks.Length; i++) {
			int num = levelLocks [i];
			if (num == 0) {
					Debug.Log("value of num is now  "  + num);
					buttons[i].transform.GetComponent<Button>().interactable= false;
				
			}else{
				
				// Any nonzero flag counts as unlocked, for example 1 or 5.
				Destroy(buttons[i].transform.GetChild(1).gameObject);
			}
			
		}
		
	}

	public void startLevel(int levelNumber){
		
		// The value is static, so it survives the scene load that follows.
		PlayerPositionManager.currentLevel = levelNumber;
		Application.LoadLevel ("loading");
		
	}

	public void backToMain(){
		
		Application.LoadLevel ("MainMenu");
		
	}

	public void moveLeft(){
		viewSlider.value = viewSlider.value + slideValue;
	}

	public void moveRight(){
		viewSlider.value = viewSlider.value - slideValue;
	}


}
