using UnityEngine;

public class MusicManager : MonoBehaviour {

	public static MusicManager instance;

	// Use this for initialization
	void Start () {
	
		// The first instance stays and later copies destroy themselves, so the music never
		// doubles.
		if (!instance) {
			
			instance = this;
		} else {
			Destroy(gameObject);
		}

	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Kept across loads only in scenes 0 and 1. Any other scene destroys it.
		if(Application.loadedLevel == 0 || Application.loadedLevel == 1){
			DontDestroyOnLoad(transform.gameObject);
			
		}
		else{
			Destroy (transform.gameObject);
			
		}
	}


}
