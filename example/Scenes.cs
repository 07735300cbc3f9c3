// The game's scenes, built in code as the engine's scene files would hold them (those are engine
// assets, not written here): each object, and each button wired to its handler as the inspector
// would wire it. Build order: 0 MainMenu, 1 StartMenu, 2 levels, 3 loading, 4 GamePlay, 5 Fish.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		Engine.AddScene("MainMenu", MainMenu);
		Engine.AddScene("StartMenu", MainMenu);
		Engine.AddScene("levels", Levels);
		Engine.AddScene("loading", Loading);
		Engine.AddScene("GamePlay", GamePlay);
		Engine.AddScene("Fish", Fish);
	}

	static GameObject Make(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		if (parent) {
			go.transform.parent = parent.transform;
		}
		return go;
	}

	static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	static GameObject Button(string name, GameObject parent, Action onClick)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<Button>().onClick = onClick;
		return go;
	}

	static Text Label(string name, GameObject parent, string text)
	{
		Text label = Make(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static void MainMenu()
	{
		GameObject canvas = Make("Canvas", null);
		SocailManager social = canvas.AddComponent<SocailManager>();
		social.settings = Make("SettingsPanel", canvas);
		social.on = Button("SoundOn", social.settings, social.offclick);
		social.off = Button("SoundOff", social.settings, social.onclick);
		Button("Close", social.settings, social.CrossClick);
		Button("Settings", canvas, social.SettingsClick);
		Button("Play", canvas, social.HeroSelectClick);
		Button("Fish", canvas, () => social.gotoLevel("Fish"));
		Button("Rate", canvas, () => social.openThisLink("https://play.google.com/store/apps/details?id=com.example.robotfight"));
		Button("Quit", canvas, social.quitGame);
		Button("MoreApps", canvas, canvas.AddComponent<moreAppScript>().moreAppsClickListener);

		GameObject music = Make("Music", null);
		music.AddComponent<AudioSource>().Play();
		music.AddComponent<MusicManager>();

		social.heroSelectionDialog = Hidden(Make("HeroDialog", canvas));
		SelectionManager selection = social.heroSelectionDialog.AddComponent<SelectionManager>();
		string[] heroes = { "Heavy robot: strong punches and kicks", "Fast robot: quick rolls and jumps", "Racer robot: the fastest car" };
		selection.jets = new GameObject[3];
		selection.descriptions = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			int hero = i;
			selection.jets[i] = Make("Hero" + i, social.heroSelectionDialog);
			Button("Select", selection.jets[i], () => selection.jetSelection(hero));
			selection.descriptions[i] = Label("Description" + i, social.heroSelectionDialog, heroes[i]).gameObject;
			selection.jets[i].SetActive(i == 0);
			selection.descriptions[i].SetActive(i == 0);
		}
		Button("Left", social.heroSelectionDialog, selection.moveLeft);
		Button("Right", social.heroSelectionDialog, selection.moveRight);
		Button("Back", social.heroSelectionDialog, selection.backToMain);
	}

	static void Levels()
	{
		GameObject canvas = Make("Canvas", null);
		LevelLockManager locks = canvas.AddComponent<LevelLockManager>();
		locks.viewSlider = Make("Scrollbar", canvas).AddComponent<Scrollbar>();
		locks.slideValue = 0.25f;
		Button("Left", canvas, locks.moveLeft);
		Button("Right", canvas, locks.moveRight);
		Button("Back", canvas, locks.backToMain);
		Label("Label", Button("Level1", canvas, () => locks.startLevel(0)), "1");
		locks.buttons = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			int level = i + 1;
			locks.buttons[i] = Button("Level" + (level + 1), canvas, () => locks.startLevel(level));
			Label("Label", locks.buttons[i], "" + (level + 1));
			Make("Lock", locks.buttons[i]);
		}
	}

	static void Loading()
	{
		LoadingManager loading = Make("Canvas", null).AddComponent<LoadingManager>();
		loading.LevelName = "GamePlay";
		loading.loadingSlider = Make("Slider", loading.gameObject).AddComponent<Slider>();
	}

	static void GamePlay()
	{
	}

	static void Fish()
	{
	}
}
