using UnityEngine;

public class LevelThreeManager : MonoBehaviour {
	

	// Use this for initialization
	private GameManager mGameManager;
	void Awake () {
	}
	void Start () {
		mGameManager = FindObjectOfType<GameManager> ();

	}

	/// <summary>
	/// Only the object tagged "MyPlayer" completes the level. Other colliders are ignored.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag ("MyPlayer")) {
			mGameManager.levelComplete ();
		}else{
			return;
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
