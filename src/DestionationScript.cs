/*
 * Ends a level when the player reaches this trigger. A splash screen appears and the player's
 * destination arrow is hidden at once. 0.9 seconds later, show hides the splash, reveals the
 * destination object, deactivates this trigger object and calls levelComplete on the GameManager
 * found at Start.
 */
using UnityEngine;

public class DestionationScript : MonoBehaviour {
	public GameObject destination;
	public GameObject player;
    public GameManager gm;
    public GameObject splashScreen;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("MyPlayer");
        gm = FindObjectOfType<GameManager>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("MyPlayer") || other.CompareTag("Player"))
		{
            splashScreen.gameObject.SetActive(true);
            Invoke("show", 0.9f);
            // The arrow is reached through fixed child indices, so changing the player's hierarchy
            // changes which object is hidden.
            player.transform.GetChild(8).transform.GetChild(6).transform.GetChild(0).gameObject.SetActive(false); //destination arrow
            Debug.Log("level Complete");
        }
	}
    void show()
    {
        splashScreen.gameObject.SetActive(false);
        destination.gameObject.SetActive(true);
        this.gameObject.SetActive(false);

        gm.levelComplete();

    }
}
