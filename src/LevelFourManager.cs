using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds only a score text reference. Its methods are empty.
/// </summary>
public class LevelFourManager : MonoBehaviour {


	public Text ScoreText;
	// Use this for initialization
	void Awake () {
		
	}


	public void startGameNow(){

	}
}
