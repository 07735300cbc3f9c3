using UnityEngine;

public class SwitchingManager : MonoBehaviour {
	private GameManager mGameManger;
	public GameObject carSystem;
	public GameObject playerSystem;
	public GameObject joyStick;
	public GameObject[] carBTNs;

	// Use this for initialization
	void Awake(){
		mGameManger = FindObjectOfType<GameManager> ();
	}
	void Start () {
	}

	public void enterCar(){
		carSystem.SetActive (true);
		playerSystem.SetActive (false);
		joyStick.SetActive (false);
		CarManager.isDriving = true;
		showCarBTN ();
	}

	public void exitCar(){
		hideCarBTN ();
		carSystem.SetActive (false);
		playerSystem.SetActive (true);
		joyStick.SetActive (true);
		// Clears the static driving flag so other scripts see the player on foot.
		CarManager.isDriving = false;
	}
	/// <summary>
	/// Buttons are hidden only while the car system is active, so exitCar calls this before
	/// disabling the car.
	/// </summary>
	public void hideCarBTN(){
		if (carSystem.activeSelf == true) {
			for (int i = 0; i < carBTNs.Length; i++) {
				carBTNs [i].SetActive(false);
			}
		}
	}
	public void showCarBTN(){
		if (carSystem.activeSelf == true) {
			for (int i = 0; i < carBTNs.Length; i++) {
				carBTNs [i].SetActive(true);
			}
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
