/*
 * Manages the menu's sound toggle, panels and scene navigation. The "Sound" PlayerPrefs key stores
 * 0 for sound on and 1 for muted. Start creates the key as 0 if it is missing, sets
 * AudioListener.volume to match and shows the on or off indicator. onclick and offclick switch and
 * save the setting, and the other methods open or close panels, open a URL, load a named scene or
 * quit.
 */
using UnityEngine;

public class SocailManager : MonoBehaviour {

	public GameObject heroSelectionDialog;
	public GameObject settings;
	public GameObject on;
	public GameObject off;

	// Use this for initialization
	void Start () {
		// Both indicators are hidden first, so only the one matching the saved value ends up
		// visible.
		on.SetActive (false);
		off.SetActive (false);

		if (!PlayerPrefs.HasKey ("Sound")) {
			PlayerPrefs.SetInt ("Sound",0);
		}	
		int sound = PlayerPrefs.GetInt ("Sound");
		
		if (sound == 0) {
			AudioListener.volume = 1;
			on.SetActive(true);
		} else {
			AudioListener.volume = 0;
			off.SetActive(true);
		}
		settings.SetActive (false);
	}

	void Update () {
	
	}

	public void onclick(){
		
		AudioListener.volume = 1;
		off.SetActive (false);
		on.SetActive (true);
		
		PlayerPrefs.SetInt ("Sound", 0);
	}
	
	public void offclick(){
		
		AudioListener.volume = 0;
		on.SetActive (false);
		off.SetActive (true);
		
		PlayerPrefs.SetInt ("Sound", 1);
	}

	public void openThisLink(string link){
		Application.OpenURL (link);
	}
	public void SettingsClick(){
		
		settings.SetActive (true);
	}
	public void HeroSelectClick(){
		
		heroSelectionDialog.SetActive (true);
	}

	public void CrossClick(){
		
		settings.SetActive (false);
	}


	public void gotoLevel(string levelName){
		
		
		Application.LoadLevel (levelName);
		
	}
	
	public void quitGame(){
		
		Application.Quit ();
		
	}
}
