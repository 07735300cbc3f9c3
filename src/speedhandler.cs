/*
 * Routes UI speed buttons to the scene's Joystick. speedup calls speeddownPointer, speedDown calls
 * speedupPointer, and SpeedLift and SpeedControl call the two ButtonRealDown methods.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class speedhandler : MonoBehaviour {

	Joystick js;

	// Use this for initialization
	void Start () {
	js = FindObjectOfType<Joystick> ();

	}
	
	// Update is called once per frame
	void Update () {
	// Looking the Joystick up every frame keeps js pointing at whichever Joystick exists now, or
	// null if there is none.
	js = FindObjectOfType<Joystick> ();



	}

	public void speedup(){
		Debug.Log ("speed up");
		js.speeddownPointer ();

	}

	public void SpeedLift(){
		js.ButtonRealDownClick ();
	}

	public void SpeedControl(){
		js.ButtonRealDownLiftClick ();
	}
	public void speedDown(){

		 

		Debug.Log ("speed down");

		js.speedupPointer ();

	}


}
