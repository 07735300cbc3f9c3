/*
 * Gates level completion behind a typed code. The input field and its button start hidden and
 * appear when the MyPlayer-tagged object enters the trigger. GetPasswordHere completes the level
 * on an exact match with a fixed literal and fails it otherwise, hiding both again either way.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelTwoManager : MonoBehaviour {
	private GameManager nGameManager;
	public GameObject mainInputField;
	public GameObject enterButton;
	private string pasText;
	// Use this for initialization
	void Awake () {
	}

	void Start()
	{
		enterButton.SetActive (false);
		nGameManager = FindObjectOfType<GameManager> ();
		mainInputField.SetActive (false);
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag ("MyPlayer")) {
			Debug.Log ("enter ur pwd now");
			mainInputField.SetActive (true);
			enterButton.SetActive (true);
		}else{
			return;
		}
	}
	public void GetPasswordHere()
	{
		Debug.Log("in GetPasswordHere");
		pasText = mainInputField.GetComponent<InputField> ().text;
		Debug.Log ("vlaue is "+pasText);
		if(pasText=="02807")
		{
			nGameManager.levelComplete();
		}else{
			nGameManager.levelFailed ();
		}
		mainInputField.SetActive (false);
		enterButton.SetActive (false);
	}




	// Update is called once per frame
	void Update () {
		
	}
}
