/*
 * Ends the level when an object whose tag equals the Tag field touches this object, either by a
 * solid collision or by a trigger overlap. Start looks up the scene's GameManager once, and both
 * handlers call levelComplete on it.
 */
using UnityEngine;

public class DestinationManager : MonoBehaviour {

	private GameManager mGameManager;
	public string Tag;

	// Use this for initialization
	void Start () {
		mGameManager = FindObjectOfType<GameManager> ();
	}

	void OnCollisionEnter(Collision col){

		if (col.gameObject.CompareTag (Tag)) {
			Debug.Log ("inside the CollsionEnter" + col.gameObject.name);
			mGameManager.levelComplete ();
		} else
			return;
	}

	void OnTriggerEnter(Collider col){

		if (col.gameObject.CompareTag (Tag)) {
			Debug.Log ("inside the triggerEnter" + col.gameObject.name);
			mGameManager.levelComplete ();
		} else
			return;
	}

}
