using UnityEngine;

public class levelFiveManager : MonoBehaviour {

	GameManager mGameManager;

	void Awake(){
		
	}

	// Use this for initialization
	void Start () {
		mGameManager = FindObjectOfType<GameManager> ();
	}

	/// <summary>
	/// Only an object tagged MyPlayer entering this trigger completes the level.
	/// </summary>
	void OnTriggerEnter(Collider col){
	
		if (col.gameObject.CompareTag ("MyPlayer")) {
			mGameManager.levelComplete ();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
