// The host: it does the engine's part for the scripts in src/. It starts a scene, runs the frame loop
// and passes on the player's commands, one a line, from standard input.
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// One frame is a thirtieth of a second, so "wait 1" steps round(1 / (1/30)) = 30 frames and
	/// "wait 0.5" steps 15.
	/// </summary>
	public const float Frame = 1f / 30;

	public static void Main(string[] args)
	{
		// Scenes must be registered before Load looks up a builder by name, and PlayerPrefs opened
		// before any script's Start reads saved values.
		Scenes.Register();
		PlayerPrefs.Open("playerprefs.txt");
		// A first argument that names no registered scene falls back to MainMenu instead of
		// failing.
		Engine.Load(args.Length > 0 && Engine.scenes.Contains(args[0]) ? args[0] : "MainMenu");
		string line;
		// The loop ends on the quit flag, set by the quit command or Application.Quit, or at the
		// end of input.
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			string answer = Run(line);
			if (answer != "") {
				Console.WriteLine(answer);
			}
		}
	}

	// Does one command and answers what went wrong, or "". Each command but show and wait is followed
	// by one frame.
	public static string Run(string line)
	{
		// Splitting on single spaces makes a doubled space an empty word: "key  W down" parses ""
		// as the key, which is refused as "can't do".
		string[] words = line.Trim().Split(' ');
		try {
			switch (words[0]) {
			case "show":
				return Show();
			case "quit":
				Engine.quit = true;
				return "";
			case "wait":
				// A wait shorter than half a frame, or a negative one, rounds to zero or below and
				// runs no frames.
				for (int i = (int)Math.Round(Number(words[1]) / Frame); i > 0; i--) {
					Engine.Step(Frame);
				}
				return "";
			case "key":
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1]);
				// Any third word other than "down" counts as a release.
				if (words[2] == "down") {
					Input.Press(key);
				} else {
					Input.Release(key);
				}
				break;
			case "click":
			case "type":
			case "move":
			case "send":
			case "set":
				// Find skips inactive objects, so a hidden dialog's buttons answer "no active
				// object" until a script shows them.
				GameObject go = Find(words[1]);
				if (go == null) {
					return "no active object " + words[1];
				}
				string refused = Act(go, words);
				if (refused != "") {
					return refused;
				}
				break;
			default:
				return "unknown command: " + line;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
			return "can't do: " + line;
		}
		// The frame after an action is what runs the handlers' effects, such as a scene load
		// requested for the end of the frame, before the next command is read.
		Engine.Step(Frame);
		return "";
	}

	static string Act(GameObject go, string[] words)
	{
		switch (words[0]) {
		case "click":
			Button button = go.GetComponent<Button>();
			if (button == null) {
				return go.name + " is not a button";
			}
			if (!button.interactable) {
				return go.name + " can't be clicked";
			}
			button.Click();
			break;
		case "type":
			// The text is every word after the object's name, joined by single spaces: "type
			// PasswordField 02 807" sets "02 807".
			go.GetComponent<InputField>().text = string.Join(" ", words, 2, words.Length - 2);
			break;
		case "move":
			go.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
			break;
		case "send":
			if (words.Length < 4) {
				go.SendMessage(words[2]);
			} else {
				float number;
				// A fourth word that parses as a number is sent as a float, and any other fourth
				// word names an active object to send. "send Fish Speed 2.5" passes 2.5f, and
				// words after the fourth are ignored.
				bool isNumber = float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
				object argument = isNumber ? (object)number : Find(words[3]);
				if (argument == null) {
					return "no active object " + words[3];
				}
				go.SendMessage(words[2], argument);
			}
			break;
		case "set":
			// The first script whose type name equals the third word and that has a public field
			// named by the fourth word takes the value. It is converted to the field's type in
			// invariant culture, so "1.5" fills a float.
			foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>()) {
				FieldInfo field = script.GetType().GetField(words[3]);
				if (script.GetType().Name == words[2] && field != null) {
					field.SetValue(script, Convert.ChangeType(words[4], field.FieldType, CultureInfo.InvariantCulture));
					return "";
				}
			}
			return "no field " + words[2] + "." + words[3] + " on " + go.name;
		}
		return "";
	}

	static float Number(string word)
	{
		// Invariant culture makes "0.5" parse the same on any host locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// The first active object of that name.
	public static GameObject Find(string name)
	{
		// Objects are searched in the order they were made. Of the two Restart buttons in
		// GamePlay, the one in PauseMenu wins whenever both are active.
		foreach (GameObject go in Engine.objects) {
			if (go.name == name && go.activeInHierarchy) {
				return go;
			}
		}
		return null;
	}

	// What the screen would show: each active object with its texts, bars, buttons and place.
	static string Show()
	{
		StringBuilder s = new StringBuilder();
		s.Append("scene " + Engine.scene + ", time scale " + Time.timeScale + "\n");
		foreach (GameObject go in Engine.objects) {
			// Only roots start a branch and children are printed by recursion, so each object
			// appears once.
			if (go.transform.parent == null) {
				Show(go, "", s);
			}
		}
		return s.ToString().TrimEnd();
	}

	static void Show(GameObject go, string indent, StringBuilder s)
	{
		// An inactive object ends its branch, so none of its children are printed.
		if (!go.activeSelf) {
			return;
		}
		s.Append(indent + go.name);
		if (go.GetComponent<Text>()) {
			s.Append(" \"" + go.GetComponent<Text>().text + "\"");
		}
		if (go.GetComponent<InputField>()) {
			s.Append(" field \"" + go.GetComponent<InputField>().text + "\"");
		}
		if (go.GetComponent<Slider>()) {
			s.Append(" slider " + Format(go.GetComponent<Slider>().value));
		}
		if (go.GetComponent<Scrollbar>()) {
			s.Append(" scrollbar " + Format(go.GetComponent<Scrollbar>().value));
		}
		if (go.GetComponent<Button>()) {
			s.Append(go.GetComponent<Button>().interactable ? " [button]" : " [locked]");
		}
		if (go.GetComponent<AudioSource>() && go.GetComponent<AudioSource>().isPlaying) {
			s.Append(" (playing)");
		}
		Vector3 scale = go.transform.localScale;
		// Only the x scale is printed, which is a bar's width: a PlayerBar at half width shows
		// "scale 0.5".
		if (scale.x != 1 || scale.y != 1 || scale.z != 1) {
			s.Append(" scale " + Format(go.transform.localScale.x));
		}
		// Positions are printed only for objects that take part in physics.
		if (go.GetComponent<Collider>() || go.GetComponent<Rigidbody>()) {
			s.Append(" at " + go.transform.position);
		}
		s.Append("\n");
		for (int i = 0; i < go.transform.childCount; i++) {
			Show(go.transform.GetChild(i).gameObject, indent + "  ", s);
		}
	}

	static string Format(float value)
	{
		// At most two decimals are printed, so 0.256 gives "0.26" and 1 gives "1".
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}
}
