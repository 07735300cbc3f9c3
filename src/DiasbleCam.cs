/*
 * Shows a password button while the player is inside this trigger and hides it on exit. Start
 * hides the button and deactivates the input field. Entering fills the field with prompt text
 * through EnterPassword, and passWordGet later activates the field for typing.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiasbleCam : MonoBehaviour {
	public GameObject gaurd;
	public GameObject passwordButton;
	private EnemyScriptController eEnem;
	
	public InputField mainInputField;
	public Text text;
	
	// Use this for initialization
	void Start () {
		eEnem = FindObjectOfType<EnemyScriptController> ();
		passwordButton.SetActive (false);
		mainInputField.DeactivateInputField ();

	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag ("MyPlayer")) {

			passwordButton.SetActive (true);
			EnterPassword ();
		}
		else 
		{
			return;
		}


	}

	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.CompareTag ("MyPlayer")) {
			passwordButton.SetActive (false);
		}
		else 
		{
			return;
		}


	}



			public void passWordGet()
	{
		Debug.Log ("function passWordGet is called");
			mainInputField.ActivateInputField();

	}
	public void EnterPassword ()
	{
	
			// Overwrites anything typed earlier, so each new entry into the trigger starts from
			// the prompt.
			mainInputField.text = "Enter Text Here...";

	}

	// Update is called once per frame
	void Update () {
		
	}
}
