/*
 * Shows a broken-camera object and then a password hint, in timed steps, when the player enters
 * this trigger while the third-person character's animator has isPunchLF set. Start hides both
 * objects and caches the character. Each step schedules the next with Invoke, 1.5 seconds apart.
 */
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
public class CamDisable : MonoBehaviour 
{
        public GameObject camBroken;
    public GameObject passwordHint;

   private ThirdPersonCharacter thirdpersonCh;
    // Use this for initialization
    void Start ()
	{
		camBroken.SetActive (false);
		passwordHint.SetActive (false);

        thirdpersonCh = FindObjectOfType<ThirdPersonCharacter> ();
	}
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.CompareTag ("MyPlayer")) {
			Debug.Log ("collision is detected on moveeeeee");
			// Only a punch counts here; entering the trigger without one logs a message and shows
			// nothing.
			if (thirdpersonCh.GetComponent<Animator> ().GetBool ("isPunchLF")) {
				Debug.Log ("collision is detected");
               camBroken.SetActive (true);
				Invoke ("PasswordShowing", 1.5f);
			}
		} else {
			return;
		}
	}

	void PasswordShowing()
	{
			camBroken.SetActive (false);
		    passwordHint.SetActive (true);
			Debug.Log ("password is showing");
			Invoke ("PasswordShowingEnd", 1.5f);
	}
	void PasswordShowingEnd()
	{
		passwordHint.SetActive (false);
       Debug.Log ("password is not showing now showing");
	}
	// Update is called once per frame
	void Update () 
	{
	}
}
