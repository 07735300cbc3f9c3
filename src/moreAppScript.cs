using UnityEngine;

public class moreAppScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Opens the developer page at the given URL through the platform's URL handler.
	/// </summary>
	public void moreAppsClickListener(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
		Debug.Log ("in more apps click listener");

	}
}
