/*
 * Acts as a one-shot checkpoint. When the MyPlayer- or Player-tagged object enters, it hides the
 * source arrow, shows a splash screen and deactivates itself. show later hides the splash and
 * reveals Destination and a child found by fixed indices 8, 6 and 0 under the player.
 */
using UnityEngine;

public class ShowLevelObjects : MonoBehaviour {
	public GameObject charactermale;
	public GameObject player;
	public GameObject Destination;
	public GameObject sourceArrow;
	public GameObject splashScreen;

	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("MyPlayer");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("MyPlayer") ||  other.CompareTag ("Player")) {
			sourceArrow.gameObject.SetActive (false);
			Debug.Log ("here");
			Debug.Log ("asfd" + player.transform.GetChild(8).transform.GetChild(6).transform.GetChild(0));
			splashScreen.gameObject.SetActive(true);
			Invoke ("show",.9f);
			gameObject.SetActive (false);
		}
	}
	void show()
	{
		splashScreen.gameObject.SetActive(false);
		player.transform.GetChild(8).transform.GetChild(6).transform.GetChild(0).gameObject.SetActive (true);
		Destination.gameObject.SetActive (true);
	}	

}
