/*
 * Owns the level menus and the global time scale. Pausing, failing or completing a level shows a
 * menu and freezes time at 0, and Awake resets it to 1 because Time.timeScale carries over into
 * the next scene. Completion and nextLevel write a PlayerPrefs unlock flag keyed by the current
 * level. nextLevel then advances the static PlayerPositionManager.currentLevel and loads the
 * loading scene.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class GameManager : MonoBehaviour {
	public int MaxScore=7;
	public Text ScoreText;
	public int currentScore;
	public GameObject pauseMenu;
	public GameObject levelFailedMenu;
	public GameObject levelCompleteMenu;
	public AudioClip levelCompleteSound;
	public AudioClip levelFailSound;
	private AudioSource mAudioSource;

	// Use this for initialization
	void Awake () {
		Time.timeScale=1;
		pauseMenu.SetActive (false);
		levelFailedMenu.SetActive (false);
		levelCompleteMenu.SetActive (false);
		mAudioSource = FindObjectOfType<AudioSource> ();

	}
	
	public void pauseGame()
	{
		pauseMenu.SetActive (true);
		Time.timeScale = 0;
	}

	public void resumeGame()
	{
		pauseMenu.SetActive (false);
		Time.timeScale = 1;
	}

	public void restartGame()
	{
		AdInitializer.ShowGamePlayStartAdd ();
		Application.LoadLevel (Application.loadedLevel);
	}

	public void levelFailed()
	{
		levelFailedMenu.SetActive (true);
		AdInitializer.ShowGameFaillScreenAdd ();
		Time.timeScale = 0;
	}

	public void levelComplete()
	{
		levelCompleteMenu.SetActive (true);
		unlockLevels (PlayerPositionManager.currentLevel);
		AdInitializer.ShowGameCompleteScreenAdd ();
		Time.timeScale = 0;
	}

	void unlockLevels(int number)
	{
		// Level index n sets the flag named for the following level; for example, 0 writes
		// levelTwo, and 9 or above writes nothing.
		switch (number) {
		case 0:
			PlayerPrefs.SetInt ("levelTwo",1);
			break;
		case 1:
			PlayerPrefs.SetInt ("levelThere", 1);
			break;
		case 2:
			PlayerPrefs.SetInt ("levelFour", 1);
			break;
		case 3:
			PlayerPrefs.SetInt ("levelFive", 1);
			break;
		case 4:
			PlayerPrefs.SetInt ("levelSix", 1);
			break;
		case 5:
			PlayerPrefs.SetInt ("levelSeven", 1);
			break;
		case 6:
			PlayerPrefs.SetInt ("levelEight", 1);
			break;
		case 7:
			PlayerPrefs.SetInt ("levelNine", 1);
			break;
		case 8:
			PlayerPrefs.SetInt ("levelTen", 1);
			break;
		default:
			
			break;
		}
	}

	public void nextLevel()
	{
		unlockLevels (PlayerPositionManager.currentLevel);
		PlayerPositionManager.currentLevel++;
		Application.LoadLevel ("loading");
		// Past index 9, a random level from 0 to 9 is chosen, since the integer Random.Range
		// excludes its upper bound; from level 9 the increment gives 10 and triggers this.
		if (PlayerPositionManager.currentLevel > 9) {
			PlayerPositionManager.currentLevel = UnityEngine.Random.Range (0, 10);
		}
	}

	public void backToMain()
	{
		AdInitializer.ShowBackToMainMenuScreenAdd ();
		Debug.Log ("back to main menu ad");
		Application.LoadLevel ("MainMenu");
	}



}
