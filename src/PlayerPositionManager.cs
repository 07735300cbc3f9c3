/*
 * Sets up a level scene from the static currentLevel, which other scripts read and advance and
 * which survives scene loads. Start picks the enemy count, the total label and the active map for
 * levels 0 to 9, keeps only the matching level-item object, and moves the player holder to the
 * matching spawn marker. Kick, Punch and ComboAction forward button presses to the player's
 * ThirdPersonCharacter, which is cached at the end of Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerPositionManager : MonoBehaviour {
	public GameObject[] playerPositions;
	public GameObject[] levelItems;
	public GameObject playerHolder;
	public static int currentLevel;
	public static int enemiesCount;
	public GameObject score;
	public GameObject kickButton;
	public GameObject punchButton;
	public GameObject pBar;
	public GameObject pHealthBar;
	UnityStandardAssets.Characters.ThirdPerson.ThirdPersonCharacter thirdpersonCh;

	public GameObject GreenMap;
	public GameObject ShopsMap;
	public int num;
	public Text EnemiesText;
	public Text TotalEnemies;
	// Use this for initialization
	void Awake () {
		currentLevel = currentLevel;
		kickButton.SetActive (true);
		punchButton.SetActive (true);
		pBar.SetActive (true);
		pHealthBar.SetActive (true);
		score.SetActive (false);
	}
	void Update()
	{
		// Refreshed every frame, so any change other code makes to the static count shows on the
		// next frame.
		EnemiesText.text = enemiesCount.ToString();
	}
	void Start () {
		// Levels 0 to 6 use GreenMap and 7 to 9 use ShopsMap; for any other level no branch runs
		// and enemiesCount keeps its previous static value.
		if(currentLevel == 0)
		{
			enemiesCount = 2;
			TotalEnemies.text = "/2";
			GreenMap.SetActive (true);
			ShopsMap.SetActive (false);
		}
		if(currentLevel == 1)
		{
			enemiesCount = 2;
			TotalEnemies.text = "/2";
			GreenMap.SetActive (true);
			ShopsMap.SetActive (false);
		}
		if(currentLevel == 2)
		{
			enemiesCount = 3;
			TotalEnemies.text = "/3";
			GreenMap.SetActive (true);
			ShopsMap.SetActive (false);
		}
		if(currentLevel == 3)
		{
			enemiesCount = 4;
			TotalEnemies.text = "/4";
			GreenMap.SetActive (true);
			ShopsMap.SetActive (false);
		}
		if(currentLevel == 4)
		{
			enemiesCount = 1;
			TotalEnemies.text = "/1";
			GreenMap.SetActive (true);
			ShopsMap.SetActive (false);
		}
		if(currentLevel == 5)
		{
			enemiesCount = 3;
			TotalEnemies.text = "/3";
			GreenMap.SetActive (true);
			ShopsMap.SetActive (false);
		}
		if(currentLevel == 6)
		{
			enemiesCount = 3;
			TotalEnemies.text = "/3";
			GreenMap.SetActive (true);
			ShopsMap.SetActive (false);
		}
		if(currentLevel == 7)
		{
			enemiesCount = 1;
			TotalEnemies.text = "/1";
			GreenMap.SetActive (false);
			ShopsMap.SetActive (true);
		}
		if(currentLevel== 8)
		{
			enemiesCount = 2;
			TotalEnemies.text = "/2";
			GreenMap.SetActive (false);
			ShopsMap.SetActive (true);
		}
		if(currentLevel == 9)
		{
			enemiesCount = 3;
			TotalEnemies.text = "/3";
			GreenMap.SetActive (false);
			ShopsMap.SetActive (true);
		}
		showHideLevelItems (currentLevel);
		if (playerHolder) {
			setPlayerPosition (currentLevel);
		}
		thirdpersonCh=GameObject.FindGameObjectWithTag("MyPlayer").GetComponent<UnityStandardAssets.Characters.ThirdPerson.ThirdPersonCharacter>();
	}

	public void Kick(){
			thirdpersonCh.Kicking();
	}
	public void Punch(){
			thirdpersonCh.Punching();
	}
	public void ComboAction(){
			thirdpersonCh.ComboAction();
	}
	/// <summary>
	/// Every entry except the one at index num is destroyed, so a level outside the array's range
	/// removes them all.
	/// </summary>
	void showHideLevelItems(int num)
	{
		for(int i=0;i<levelItems.Length;i++)
		{
			if (i == num) {
				levelItems [i].SetActive (true);
			} else {
				Destroy(levelItems [i]);
			}
		}
	}
	/// <summary>
	/// The matching marker stays active and supplies both position and rotation; all other markers
	/// are only deactivated.
	/// </summary>
	void setPlayerPosition(int num)
	{
		for(int i=0;i<playerPositions.Length;i++)
		{
			if (i == num) {
				Debug.Log ("Player positon" + num);
				playerHolder.transform.position = playerPositions [i].transform.position;
				playerHolder.transform.rotation = playerPositions [i].transform.rotation;
			} else {
				playerPositions[i].SetActive(false);
			}
		}
	}



}
