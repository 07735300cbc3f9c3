// The game's scenes, built in code as the engine's scene files would hold them (those are engine
// assets, not written here): each object, and each button wired to its handler as the inspector
// would wire it. Build order: 0 MainMenu, 1 StartMenu, 2 levels, 3 loading, 4 GamePlay, 5 Fish.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Each builder makes one scene's objects and wires each button's handler. Engine.Load runs a
/// builder with its building flag set, so no script wakes until the whole scene is wired.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Registration order sets each scene's build index (MainMenu 0 to Fish 5). StartMenu
		// reuses the MainMenu builder, so index 1 builds the same objects under another scene
		// name.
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
		// The Unity bool conversion is false for null, which makes the new object a root, listed
		// at the top by show.
		if (parent) {
			go.transform.parent = parent.transform;
		}
		return go;
	}

	static GameObject Hidden(GameObject go)
	{
		// A hidden object and its children are left out of Find and show until a script activates
		// it, and Load does not activate a hidden root.
		go.SetActive(false);
		return go;
	}

	static GameObject Button(string name, GameObject parent, Action onClick)
	{
		GameObject go = Make(name, parent);
		// Assigning onClick replaces any handler, so each button has exactly one.
		go.AddComponent<Button>().onClick = onClick;
		return go;
	}

	static GameObject At(GameObject go, float x, float y, float z)
	{
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// A cube of the given side. Overlapping trigger boxes get trigger messages and the others get
	/// OnCollisionEnter, but only where one side has a Rigidbody.
	/// </summary>
	static Collider Box(GameObject go, float size, bool trigger)
	{
		Collider box = go.AddComponent<Collider>();
		box.size = new Vector3(size, size, size);
		box.isTrigger = trigger;
		return box;
	}

	// A bar's width is its x scale; it is thin.
	static GameObject Bar(string name, GameObject parent, float width)
	{
		GameObject bar = Make(name, parent);
		// PlayerBar starts at width 1, while ComboBar, ThugBar and each enemy's Fill start at 0.
		bar.transform.localScale = new Vector3(width, 0.1f, 1);
		return bar;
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
		// The SoundOn button is wired to offclick and the SoundOff button to onclick.
		social.on = Button("SoundOn", social.settings, social.offclick);
		social.off = Button("SoundOff", social.settings, social.onclick);
		Button("Close", social.settings, social.CrossClick);
		Button("Settings", canvas, social.SettingsClick);
		Button("Play", canvas, social.HeroSelectClick);
		// The lambda passes the scene name, so this button loads Fish directly.
		Button("Fish", canvas, () => social.gotoLevel("Fish"));
		Button("Rate", canvas, () => social.openThisLink("https://play.google.com/store/apps/details?id=com.example.robotfight"));
		Button("Quit", canvas, social.quitGame);
		Button("MoreApps", canvas, canvas.AddComponent<moreAppScript>().moreAppsClickListener);

		GameObject music = Make("Music", null);
		// The music starts while the scene is built, so show marks it "(playing)" from the first
		// frame.
		music.AddComponent<AudioSource>().Play();
		music.AddComponent<MusicManager>();

		social.heroSelectionDialog = Hidden(Make("HeroDialog", canvas));
		SelectionManager selection = social.heroSelectionDialog.AddComponent<SelectionManager>();
		string[] heroes = { "Heavy robot: strong punches and kicks", "Fast robot: quick rolls and jumps", "Racer robot: the fastest car" };
		selection.jets = new GameObject[3];
		selection.descriptions = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Each lambda needs its own copy of the index. With the loop variable captured, all
			// three Select buttons would call jetSelection(3).
			int hero = i;
			selection.jets[i] = Make("Hero" + i, social.heroSelectionDialog);
			Button("Select", selection.jets[i], () => selection.jetSelection(hero));
			selection.descriptions[i] = Label("Description" + i, social.heroSelectionDialog, heroes[i]).gameObject;
			// Only hero 0 and its description start visible.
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
		// Level1 sits outside locks.buttons and gets no Lock child, so it is not among the buttons
		// the lock manager is given.
		Label("Label", Button("Level1", canvas, () => locks.startLevel(0)), "1");
		locks.buttons = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			int level = i + 1;
			// Entry i is the button named and labelled i + 2, and it calls startLevel(i + 1). For
			// i = 0 that is "Level2", label "2", startLevel(1).
			locks.buttons[i] = Button("Level" + (level + 1), canvas, () => locks.startLevel(level));
			Label("Label", locks.buttons[i], "" + (level + 1));
			// Every button in the array carries a Lock child for the lock manager to show or hide.
			Make("Lock", locks.buttons[i]);
		}
	}

	static void Loading()
	{
		LoadingManager loading = Make("Canvas", null).AddComponent<LoadingManager>();
		// The loading screen's target scene is GamePlay.
		loading.LevelName = "GamePlay";
		loading.loadingSlider = Make("Slider", loading.gameObject).AddComponent<Slider>();
	}

	// Level i is played around (100 i, 0, 0): its spawn point, and its item with its enemies and props.
	static void GamePlay()
	{
		GameObject hud = Make("HUD", null);
		GameObject managers = Make("Managers", null);
		managers.AddComponent<AudioSource>();
		GameManager game = managers.AddComponent<GameManager>();
		Button("Pause", hud, game.pauseGame);
		game.pauseMenu = Make("PauseMenu", hud);
		Button("Resume", game.pauseMenu, game.resumeGame);
		Button("Restart", game.pauseMenu, game.restartGame);
		Button("Home", game.pauseMenu, game.backToMain);
		game.levelFailedMenu = Make("FailedMenu", hud);
		// Restart and Home exist under more than one menu, so the host's Find returns whichever
		// active one was made first.
		Button("Restart", game.levelFailedMenu, game.restartGame);
		Button("Home", game.levelFailedMenu, game.backToMain);
		game.levelCompleteMenu = Make("CompleteMenu", hud);
		Button("Next", game.levelCompleteMenu, game.nextLevel);
		Button("Home", game.levelCompleteMenu, game.backToMain);

		ObjectiveManager objective = managers.AddComponent<ObjectiveManager>();
		objective.objectiveMenu = Make("ObjectivePanel", hud);
		objective.objectiveTEXT = Label("Objective", objective.objectiveMenu, "");
		Button("Ready", objective.objectiveMenu, objective.ready);

		PlayerPositionManager levels = managers.AddComponent<PlayerPositionManager>();
		levels.EnemiesText = Label("EnemiesLeft", hud, "");
		levels.TotalEnemies = Label("EnemiesTotal", hud, "");
		levels.score = Label("Score", hud, "").gameObject;
		levels.pBar = Make("PlayerBarFrame", hud);
		levels.pHealthBar = Bar("PlayerBar", levels.pBar, 1);
		GameObject robotControls = Make("RobotControls", hud);
		// Punch and Kick are kept, and their parent RobotControls is read back in Cars through
		// punchButton.transform.parent.
		levels.punchButton = Button("Punch", robotControls, levels.Punch);
		levels.kickButton = Button("Kick", robotControls, levels.Kick);
		Button("Combo", robotControls, levels.ComboAction);
		levels.GreenMap = Make("GreenMap", null);
		levels.ShopsMap = Make("ShopsMap", null);

		levels.playerHolder = Make("PlayerHolder", null);
		// PlayerCamera is tagged MainCamera, as is the CarCamera made in Cars, which starts
		// hidden.
		Make("PlayerCamera", levels.playerHolder).AddComponent<Camera>().gameObject.tag = "MainCamera";
		GameObject robot = Make("Robot", levels.playerHolder);
		robot.tag = "MyPlayer";
		robot.AddComponent<Animator>();
		robot.AddComponent<Rigidbody>();
		// The robot's solid box with its Rigidbody makes it a side of every contact it takes part
		// in.
		Box(robot, 1, false);
		ThirdPersonCharacter character = robot.AddComponent<ThirdPersonCharacter>();
		// The robot's own EnemyScriptController gets the robot as Player. Its GangsterHealthBar is
		// the ComboBar on the HUD.
		EnemyScriptController fighter = robot.AddComponent<EnemyScriptController>();
		fighter.Player = robot;
		fighter.thirdperson = character;
		fighter.mindistance = 2;
		fighter.GangsterHealthBar = Bar("ComboBar", hud, 0);
		GameObject punchDetector = Make("PunchDetector", robot);
		punchDetector.tag = "PunchDetector";
		// Under the robot, PunchDetector is a 1.5 trigger, and DamageTrigger a larger trigger of 2
		// whose HealthHandlerScript is given the PlayerBar.
		Box(punchDetector, 1.5f, true);
		GameObject damage = Make("DamageTrigger", robot);
		Box(damage, 2, true);
		damage.AddComponent<HealthHandlerScript>().image = levels.pHealthBar;
		// The robot's children are PunchDetector 0, DamageTrigger 1, then Part2 to Part7 at
		// indexes 2 to 7, then Rig at 8.
		for (int i = 2; i < 8; i++) {
			Make("Part" + i, robot);
		}
		GameObject rig = Make("Rig", robot);
		for (int i = 0; i < 7; i++) {
			Make("Bone" + i, rig);
		}
		// Child 6 of the rig is Bone6, the last bone made, and the Arrow under it starts hidden.
		Hidden(Make("Arrow", rig.transform.GetChild(6).gameObject));

		// Enemies per level, 24 in all. Level 3 gets four, at z = 10, 20, 30 and 40 on x = 300.
		int[] enemies = { 2, 2, 3, 4, 1, 3, 3, 1, 2, 3 };
		levels.playerPositions = new GameObject[10];
		levels.levelItems = new GameObject[10];
		for (int level = 0; level < 10; level++) {
			levels.playerPositions[level] = At(Make("Spawn" + level, null), level * 100, 0, 0);
			// Each level's item is a root holding that level's enemies and props, so hiding the
			// item hides all of them.
			levels.levelItems[level] = Make("Level" + level, null);
			for (int k = 0; k < enemies[level]; k++) {
				// The enemies are made first, so they are children 0 onward of their item. Props
				// and Cars rely on this by reaching Enemy1_1 and Enemy8_0 and Enemy8_1 by index.
				Enemy("Enemy" + level + "_" + k, levels.levelItems[level], level * 100, 10 + 10 * k, levels.pHealthBar);
			}
		}
		Props(levels.levelItems, game);
		Cars(hud, levels, objective);
	}

	// The robot's car form with its controls and camera, the gangsters' car converter in level 8 and
	// the lady's car in level 7.
	static void Cars(GameObject hud, PlayerPositionManager levels, ObjectiveManager objective)
	{
		// RobotCar joins the robot form (the whole PlayerHolder with its camera), the robot
		// controls, the hidden car and the conversion effects.
		CarConvertionController pair = Make("RobotCar", null).AddComponent<CarConvertionController>();
		pair.Robot = levels.playerHolder;
		pair.RobotControls = levels.punchButton.transform.parent.gameObject;
		pair.joyStick = Make("MoveStick", hud);
		pair.Carobj = Hidden(Make("Car", null));
		GameObject body = Make("CarBody", pair.Carobj);
		// The car body is tagged Player, the same tag the Bank's DestinationManager is given in
		// Props.
		body.tag = "Player";
		Box(body, 2, false);
		body.AddComponent<Rigidbody>();
		pair.particals = Hidden(Make("Particles", null));
		pair.blackoutScreen = Hidden(Make("Blackout", hud));
		pair.flyconvertionAnimation = Hidden(Make("FlyAnimation", hud));
		// The objective manager shares the FlyAnimation object with the car converter.
		objective.flyConvertionAnim = pair.flyconvertionAnimation;
		Button("Convert", hud, pair.CarConvertion);

		pair.CarControls = Hidden(Make("CarControls", hud));
		pair.RCCDemoSceneMainCamera = Hidden(Make("CarCamera", null));
		pair.RCCDemoSceneMainCamera.tag = "MainCamera";
		pair.RCCDemoSceneMainCamera.AddComponent<Camera>();
		pair.RCCDemoSceneMainCamera.AddComponent<RCCCarCamera>();
		RCCCarCameraConfig config = pair.RCCDemoSceneMainCamera.AddComponent<RCCCarCameraConfig>();
		// The car starts in forward drive, with Forward and Reverse objects for the Gear button's
		// config.
		config.isFwdDrive = true;
		Button("Gear", pair.CarControls, config.ToggleGear);
		config.FwdDrive = Make("Forward", pair.CarControls);
		config.BwdDrive = Make("Reverse", pair.CarControls);
		Make("Pedal", pair.CarControls);
		speedhandler speed = pair.CarControls.AddComponent<speedhandler>();
		Button("SpeedUp", pair.CarControls, speed.speedup);
		Button("SpeedDown", pair.CarControls, speed.speedDown);
		Button("SpeedLift", pair.CarControls, speed.SpeedLift);
		Button("SpeedControl", pair.CarControls, speed.SpeedControl);
		Make("CarStick", pair.CarControls).AddComponent<Joystick>();

		// Level 8's item gets the gangsters' converter, with the van visible and the mech hidden.
		GameObject item = levels.levelItems[8];
		CarConverter converter = Make("CarConverter", item).AddComponent<CarConverter>();
		converter.BlackOutController = Hidden(Make("ConverterBlackout", item));
		converter.inactiveObjects = new GameObject[] { Make("GangsterVan", item) };
		converter.activeObjects = new GameObject[] { Hidden(Make("GangsterMech", item)) };
		// Two matches enemies[8]. If that count drops below 2, GetChild(1) is no longer an enemy,
		// or there is no such child, and the scene build throws.
		for (int i = 0; i < 2; i++) {
			item.transform.GetChild(i).GetComponent<EnemyHealthManager>().carConverter = converter.gameObject;
		}

		item = levels.levelItems[7];
		// The lady's car at (650, 0, 0) is a trigger box enlarged to 3.
		GameObject ladyCar = Prop("LadyCar", item, 650, 0, true);
		ladyCar.GetComponent<Collider>().size = new Vector3(3, 3, 3);
		CarManager car = ladyCar.AddComponent<CarManager>();
		SwitchingManager switching = ladyCar.AddComponent<SwitchingManager>();
		// The car that is driven starts hidden at the same spot, solid, tagged Player and with a
		// Rigidbody.
		switching.carSystem = Hidden(Prop("DrivenCar", item, 650, 0, false));
		switching.carSystem.tag = "Player";
		switching.carSystem.AddComponent<Rigidbody>();
		switching.playerSystem = levels.playerHolder;
		switching.joyStick = pair.joyStick;
		// The lady's car uses the same joystick and car controls as the robot's car form.
		switching.carBTNs = new GameObject[] { pair.CarControls };
		// EnterCar and ExitCar sit in level 7's item, not the HUD, so they are hidden along with
		// their level.
		car.carEnterBTN = Button("EnterCar", item, switching.enterCar);
		car.carExitBTN = Button("ExitCar", item, switching.exitCar);
	}

	static GameObject Prop(string name, GameObject item, float x, float z, bool trigger)
	{
		// Props stand at y 0 with a unit box.
		GameObject prop = At(Make(name, item), x, 0, z);
		Box(prop, 1, trigger);
		return prop;
	}

	// The goals, traps and helpers of the levels, each in its level's item, and the city's own.
	static void Props(GameObject[] items, GameManager game)
	{
		// Level 1 (around x 100) has a security camera, a guard, a password note and a door.
		CamDisable camera = Prop("SecurityCamera", items[1], 120, 0, true).AddComponent<CamDisable>();
		camera.camBroken = Label("CameraBroken", items[1], "Camera broken").gameObject;
		camera.passwordHint = Label("PasswordHint", items[1], "A gangster knows the password").gameObject;
		// Child 1 of level 1's item is Enemy1_1, the second gangster, which carries the password
		// note as the prefab it spawns on death.
		SpawnGameObjectOnDeath keeper = items[1].transform.GetChild(1).gameObject.AddComponent<SpawnGameObjectOnDeath>();
		keeper.Prefab = Make("PasswordNote", null);
		// Keeping the note out of the object list leaves it out of Find, show and the frame loop
		// until a copy is made.
		Engine.KeepOut(keeper.Prefab);
		keeper.pwdText = Label("PasswordText", items[1], "Password: 02807").gameObject;
		DiasbleCam guard = Prop("Guard", items[1], 100, -20, true).AddComponent<DiasbleCam>();
		guard.gaurd = guard.gameObject;
		// The guard and the door share one password field.
		guard.mainInputField = Make("PasswordField", items[1]).AddComponent<InputField>();
		guard.passwordButton = Button("PasswordButton", items[1], guard.passWordGet);
		LevelTwoManager door = Prop("Door", items[1], 80, 0, true).AddComponent<LevelTwoManager>();
		door.mainInputField = guard.mainInputField.gameObject;
		door.enterButton = Button("Enter", items[1], door.GetPasswordHere);

		Prop("Goal", items[2], 200, -30, true).AddComponent<LevelThreeManager>();
		game.ScoreText = Label("CubeScore", items[3], "");
		for (int i = 0; i < 7; i++) {
			// Level 3's seven cubes stand at x = 285, 290 and so on up to 315, at z -30, and
			// GameManager's ScoreText is that level's CubeScore label.
			Prop("Cube" + i, items[3], 285 + 5 * i, -30, true).AddComponent<CubeHandler>();
		}
		Prop("Goal", items[4], 400, -30, true).AddComponent<levelFiveManager>();
		keyScript key = Prop("Key", items[5], 500, -30, true).AddComponent<keyScript>();
		key.levelSound = Make("LevelSound", items[5]).AddComponent<AudioSource>();
		GameObject thug = Prop("Thug", items[6], 600, -20, true);
		// The thug's ThugBar is its child and starts at width 0.
		thug.AddComponent<DestroyPlayer>().imageBar = Bar("ThugBar", thug, 0);

		ShowLevelObjects pickup = Prop("Pickup", items[7], 700, -30, true).AddComponent<ShowLevelObjects>();
		pickup.sourceArrow = Make("PickupArrow", items[7]);
		pickup.splashScreen = Hidden(Make("Splash", items[7]));
		// Level 7's destination and drop-off start hidden and share the Splash object with the
		// pickup.
		pickup.Destination = Hidden(Prop("Destination", items[7], 700, -90, true));
		DestionationScript destination = pickup.Destination.AddComponent<DestionationScript>();
		destination.splashScreen = pickup.splashScreen;
		destination.destination = Hidden(Make("DropOff", items[7]));
		// The Bank's DestinationManager Tag is "Player", as on CarBody and DrivenCar.
		Prop("Bank", items[7], 760, 0, true).AddComponent<DestinationManager>().Tag = "Player";
		GameObject help = Hidden(Label("Help", items[9], "Punch, kick, roll and jump to fight").gameObject);
		// The help sign is solid, not a trigger, so it is told of collisions; only
		// OnCollisionEnter is sent, when a body first touches it.
		Prop("HelpSign", items[9], 900, -30, false).AddComponent<collisionDetection>().helpShow = help;

		GameObject underground = At(Make("Underground", null), 0, -50, 0);
		// A floor 2000 wide, 50 below every level, carrying a Destroyer.
		underground.AddComponent<Collider>().size = new Vector3(2000, 1, 2000);
		underground.AddComponent<Destroyer>();
		GameObject traffic = At(Make("TrafficCar", null), 0, 0, -40);
		Box(traffic, 2, false);
		// The traffic car is a root outside every level's item, so it stays whichever level is
		// shown.
		traffic.AddComponent<Rigidbody>().mass = 1000;
		traffic.AddComponent<TrafficReaction>();
	}

	// A gangster: it walks to the robot within 15 units, punches it within 1.5 and dies of two hits.
	static GameObject Enemy(string name, GameObject item, float x, float z, GameObject playerBar)
	{
		GameObject enemy = At(Make(name, item), x, 0, z);
		enemy.AddComponent<Animator>();
		// The agent stops 1 unit from its target.
		enemy.AddComponent<NavMeshAgent>().stoppingDistance = 1;
		Box(enemy, 1, false);
		PlayerHandler fists = enemy.AddComponent<PlayerHandler>();
		fists.mindistance = 1.5f;
		fists.PlayerHealthBar = playerBar;
		// Each enemy's health bar starts hidden, with its Fill at width 0, and NavMeshController
		// is given the same bar.
		EnemyHealthManager health = enemy.AddComponent<EnemyHealthManager>();
		health.healthScaleFactor = 1;
		health.healthBar = Hidden(Make("Bar", enemy));
		health.GangsterHealthBar = Bar("Fill", health.healthBar, 0);
		enemy.AddComponent<NavMeshController>().healthBar = health.healthBar;
		return enemy;
	}

	// The fish prototype: the fish (its forward button is pressed and released with a send), a prey
	// fish, and the builder of a wall of cubes. The water triggers are outside the scripts.
	static void Fish()
	{
		GameObject hud = Make("HUD", null);
		GameObject fish = Make("Fish", null);
		// The fish weighs 1000 and the prey 10.
		fish.AddComponent<Rigidbody>().mass = 1000;
		fish.AddComponent<Animator>();
		FishSimulator swimmer = fish.AddComponent<FishSimulator>();
		swimmer.MouthJoint = Make("Mouth", fish);
		swimmer.BloodDefault = Hidden(Make("Blood", fish));
		At(fish, -10, 0, 10);
		swimmer.ManualAttackButton = Button("Attack", hud, swimmer.ManualAttackButtonPressed);
		Button("Boost", hud, swimmer.ToggleBoost);
		GameObject prey = At(Make("Prey", null), 10, 0, 10);
		prey.AddComponent<Rigidbody>().mass = 10;
		prey.AddComponent<ForceTest>().RotateValue = 30;
		// The wall builder is a root of its own, with only the Test script.
		Make("WallBuilder", null).AddComponent<Test>();
	}
}
