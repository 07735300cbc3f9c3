// Stand-in for the ad service, which is not rebuilt: each call logs which ad would show.
using UnityEngine;

public static class AdInitializer
{
	public static void ShowGamePlayStartAdd()
	{
		Debug.Log("Ad: game play start");
	}

	public static void ShowGameFaillScreenAdd()
	{
		Debug.Log("Ad: level failed");
	}

	public static void ShowGameCompleteScreenAdd()
	{
		Debug.Log("Ad: level complete");
	}

	public static void ShowBackToMainMenuScreenAdd()
	{
		Debug.Log("Ad: back to main menu");
	}
}
