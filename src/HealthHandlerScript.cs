/*
 * Any collider entering this trigger widens a health-bar image by 0.03 on x, and the level fails
 * once that scale reaches 2; starting from a scale of 1, the 34th entry crosses it.
 */
using UnityEngine;

public class HealthHandlerScript : MonoBehaviour {

	public GameObject image;
	private GameManager mGameManager;
	// Use this for initialization
	void Start () {

		mGameManager = FindObjectOfType<GameManager> ();
	}
	
	void OnTriggerEnter(Collider col)
	{
		Vector3 scaleChange = image.transform.localScale;
		scaleChange = new Vector3 (scaleChange.x + 0.03f, scaleChange.y, scaleChange.z);
		Debug.Log ("health of player scale is " + scaleChange.x);
		image.transform.localScale = scaleChange;
		if (scaleChange.x >= 2) {
			Debug.Log ("player is killed");
			mGameManager.levelFailed ();
		}


			
	}

	// Update is called once per frame
	void Update () {
		
	}
}
