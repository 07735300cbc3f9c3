using UnityEngine;

public class keyScript : MonoBehaviour {

	GameManager mGameManager;
	public AudioSource levelSound;


	// Use this for initialization
	void Start () {
		// The level sound starts with the scene and stops when the player reaches this trigger.
		levelSound.Play ();
		mGameManager = FindObjectOfType<GameManager> ();
	}

	void OnTriggerEnter(Collider col){
			
		if(col.gameObject.CompareTag("MyPlayer")){
			levelSound.Stop();
			mGameManager.levelComplete();
		}

	}
	// Update is called once per frame
	void Update () {
	}
}
