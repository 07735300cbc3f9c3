using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Plays a scene through the host's own calls, as a player would.
public static class Play
{
	public static void Start(string scene)
	{
		Scenes.Register();
		Engine.Reset();
		PlayerPrefs.Open(null);
		Engine.Load(scene);
	}

	public static void StartLevel(int level)
	{
		PlayerPositionManager.currentLevel = level;
		Start("GamePlay");
	}

	// Each command must be taken without an answer.
	public static void Do(params string[] commands)
	{
		foreach (string command in commands) {
			Assert.Equal("", Program.Run(command));
		}
	}

	// The object of that name, shown or not.
	public static GameObject Get(string name)
	{
		foreach (GameObject go in Engine.objects) {
			if (go.name == name) {
				return go;
			}
		}
		return null;
	}

	public static bool Shown(string name)
	{
		return Program.Find(name) != null;
	}

	public static string TextOf(string name)
	{
		return Get(name).GetComponent<Text>().text;
	}

	public static float BarOf(string name)
	{
		return Get(name).transform.localScale.x;
	}

	public static T Part<T>(string name)
	{
		return Get(name).GetComponent<T>();
	}

	public static bool Logged(string line)
	{
		return Debug.logs.Contains(line);
	}
}
