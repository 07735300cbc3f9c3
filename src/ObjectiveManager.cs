/*
 * Shows the objective panel for the current level when a scene starts. Awake hides the panel and
 * copies the static PlayerPositionManager.currentLevel, Start writes that level's text and shows
 * the panel, and ready hides it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectiveManager : MonoBehaviour {
	public GameObject objectiveMenu;
	public Text objectiveTEXT;
	public GameObject flyConvertionAnim;
	int number;
	// Use this for initialization
	void Awake () {
		objectiveMenu.SetActive (false);
		// Read in Awake, so this is whatever value nextLevel or earlier code left in the static
		// when the scene loaded.
		number = PlayerPositionManager.currentLevel;
	}
	void Start()
	{
		latecall ();

	}
	void latecall()
	{
		levelObjectiveSetter (number);
		objectiveMenu.SetActive (true);
	}
	
	public void ready()
	{
		objectiveMenu.SetActive (false);
	}

	/// <summary>
	/// No method in this class calls this; it hides flyConvertionAnim only when invoked from
	/// outside.
	/// </summary>
	void canFlyConvertion()
	{
		flyConvertionAnim.gameObject.SetActive (false);
	}

	public void levelObjectiveSetter(int levelNumber)
	{
		// Only indices 0 through 9 have text; any other value leaves whatever the Text already
		// held.
		switch (levelNumber) {
		case 0:
			objectiveTEXT.text = "Kill the gangsters wandering in the city";
			break;
		case 1:
			objectiveTEXT.text = "Enemies are in greater power now. Go and finish them";
			break;
		case 2:
			objectiveTEXT.text = "Kill the gangsters and clear the city";
			break;
		case 3:
			objectiveTEXT.text = "Fight with monsters and destroy their devil plans";
			break;
		case 4:
			objectiveTEXT.text = "A monster is there to destroy the city. Kill him before he got succesful";
			break;
		case 5:
			objectiveTEXT.text = "Robbers are in the jewellery shop. Fight with robbers and kill them";
			break;
		case 6:
			objectiveTEXT.text = "Enemies are challenging you by this enemy. Win this challenge";
			break;
		case 7:
			objectiveTEXT.text = "Snatch car from the lady wandering in city. Drive that car and go to the nearest bank for your next mission";
			break;
		case 8:
			objectiveTEXT.text = "Stop the Bank Robbery. Fight with robbers and kill them";
			break;
		case 9:
			objectiveTEXT.text = "Robbers are in the jewellery shop. Fight with robbers and kill them.";
			break;
		}
		
	}
}
