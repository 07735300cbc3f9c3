// Stand-in for the Unity engine (not the engine itself): the scenes and the frame loop, which the host
// (example/) drives, and the engine's static services that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
			public float rate;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public float until;
			public int frame;
		}

		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> scenes = new List<string>();
		public static string scene;
		public static bool quit;
		internal static bool building;
		internal static List<Object> doomed = new List<Object>();
		internal static List<Timer> timers = new List<Timer>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static string nextScene;
		static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static int frame;

		// Scenes are registered in build order.
		public static void AddScene(string name, Action build)
		{
			if (!builders.ContainsKey(name)) {
				scenes.Add(name);
			}
			builders[name] = build;
		}

		// Clears the running game, for a fresh start.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) {
				Kill(go);
			}
			doomed.Clear();
			timers.Clear();
			routines.Clear();
			loads.Clear();
			contacts.Clear();
			nextScene = null;
			quit = false;
			Time.time = 0;
			Time.timeScale = 1;
			Debug.logs.Clear();
		}

		// Unloads all but the DontDestroyOnLoad objects and builds the scene; its objects wake once it
		// is wired, and start, so that its first frame is ready to be seen.
		public static void Load(string name)
		{
			foreach (GameObject go in objects.ToArray()) {
				if (!Root(go).persistent) {
					Kill(go);
				}
			}
			scene = name;
			int first = objects.Count;
			building = true;
			builders[name]();
			building = false;
			foreach (GameObject go in objects.GetRange(first, objects.Count - first)) {
				if (go.transform.parent == null && go.activeSelf) {
					Activate(go, true);
				}
			}
			Begin(Scripts());
			Flush();
		}

		// A prefab: kept out of the scene until Instantiate copies it.
		public static void KeepOut(GameObject prefab)
		{
			objects.Remove(prefab);
			foreach (Transform child in prefab.transform.children) {
				KeepOut(child.gameObject);
			}
		}

		// One frame: Start, physics (held while time stands), Update, Invoke and coroutines,
		// LateUpdate, then what waits for the end of the frame.
		public static void Step(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = Scripts();
			Begin(scripts);
			if (Time.deltaTime > 0) {
				Physics();
			}
			Each(scripts, "Update");
			foreach (Timer t in timers.ToArray()) {
				if (timers.Contains(t) && t.due <= Time.time) {
					if (t.rate > 0 && t.owner) {
						t.due += t.rate;
					} else {
						timers.Remove(t);
					}
					if (t.owner) {
						t.owner.Call(t.method);
					}
				}
			}
			foreach (Routine r in routines.ToArray()) {
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) {
					routines.Remove(r);
				} else if (r.frame < frame && (r.wait == null || r.until <= Time.time && r.wait is WaitForSeconds
					|| r.wait is AsyncOperation && ((AsyncOperation)r.wait).isDone)) {
					Resume(r);
				}
			}
			Each(scripts, "LateUpdate");
			EndOfFrame();
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) {
				scripts.AddRange(go.GetComponents<MonoBehaviour>());
			}
			return scripts;
		}

		// Start, before the first Update.
		static void Begin(List<MonoBehaviour> scripts)
		{
			foreach (MonoBehaviour s in scripts) {
				if (!s.started && Running(s)) {
					s.started = true;
					s.Call("Start");
				}
			}
		}

		static void Each(List<MonoBehaviour> scripts, string message)
		{
			foreach (MonoBehaviour s in scripts) {
				if (s.started && Running(s)) {
					s.Call(message);
				}
			}
		}

		static bool Running(MonoBehaviour s)
		{
			return s && s.enabled && s.gameObject.activeInHierarchy;
		}

		static void Flush()
		{
			foreach (Object o in doomed.ToArray()) {
				Kill(o);
			}
			doomed.Clear();
		}

		static void EndOfFrame()
		{
			Flush();
			Input.down.Clear();
			Input.up.Clear();
			foreach (AsyncOperation op in loads.ToArray()) {
				if (op.progress < 0.9f) {
					op.progress = Math.Min(0.9f, op.progress + 0.1f);
				} else if (op.allowSceneActivation) {
					loads.Remove(op);
					op.progress = 1;
					op.isDone = true;
					nextScene = op.scene;
				}
			}
			if (nextScene != null) {
				string name = nextScene;
				nextScene = null;
				Load(name);
			}
		}

		internal static void Resume(Routine r)
		{
			r.frame = frame;
			if (!r.body.MoveNext()) {
				routines.Remove(r);
				return;
			}
			r.wait = r.body.Current;
			if (r.wait is WaitForSeconds) {
				r.until = Time.time + ((WaitForSeconds)r.wait).seconds;
			}
			if (!routines.Contains(r)) {
				routines.Add(r);
			}
		}

		// Awake once and OnEnable on the scripts of an object that becomes active, OnDisable when it
		// goes inactive; then its active children.
		internal static void Activate(GameObject go, bool on)
		{
			if (building) {
				return;
			}
			foreach (Component c in go.components.ToArray()) {
				if (c is MonoBehaviour && go.activeInHierarchy == on) {
					if (on) {
						Wake((MonoBehaviour)c);
					} else if (((MonoBehaviour)c).enabled) {
						((MonoBehaviour)c).Call("OnDisable");
					}
				}
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				if (child.gameObject.activeSelf) {
					Activate(child.gameObject, on);
				}
			}
		}

		internal static void Wake(MonoBehaviour s)
		{
			if (!s.awoken) {
				s.awoken = true;
				s.Call("Awake");
			}
			if (s.enabled) {
				s.Call("OnEnable");
			}
		}

		static GameObject Root(GameObject go)
		{
			return go.transform.parent == null ? go : Root(go.transform.parent.gameObject);
		}

		static void Kill(Object o)
		{
			if (!o) {
				return;
			}
			o.destroyed = true;
			if (o is Component) {
				((Component)o).gameObject.components.Remove((Component)o);
				return;
			}
			GameObject go = (GameObject)o;
			foreach (Component c in go.components) {
				c.destroyed = true;
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				Kill(child.gameObject);
			}
			go.transform.parent?.children.Remove(go.transform);
			objects.Remove(go);
		}

		// Bodies and agents move, then overlapping colliders, where one side has a Rigidbody, get their
		// trigger or collision messages.
		static void Physics()
		{
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject go in objects.ToArray()) {
				if (go.activeInHierarchy) {
					foreach (Component c in go.components.ToArray()) {
						if (c is Rigidbody) {
							((Rigidbody)c).Move(Time.deltaTime);
						} else if (c is NavMeshAgent) {
							((NavMeshAgent)c).Move(Time.deltaTime);
						} else if (c is Collider) {
							colliders.Add((Collider)c);
						}
					}
				}
			}
			HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i];
					Collider b = colliders[j];
					Rigidbody ra = a.attachedRigidbody;
					Rigidbody rb = b.attachedRigidbody;
					if ((ra || rb) && !ReferenceEquals(ra, rb) && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy
						&& a.Overlaps(b)) {
						touching.Add((a, b));
						bool entered = !contacts.Contains((a, b));
						if (a.isTrigger || b.isTrigger) {
							Tell(a, b, entered ? "OnTriggerEnter" : "OnTriggerStay", b, a);
						} else if (entered) {
							// Only OnCollisionEnter is sent here. Unity also sends OnCollisionStay
							// and OnCollisionExit.
							Tell(a, b, "OnCollisionEnter", new Collision(b), new Collision(a));
						}
					}
				}
			}
			foreach ((Collider, Collider) pair in contacts) {
				Collider a = pair.Item1;
				Collider b = pair.Item2;
				if (!touching.Contains(pair) && (a.isTrigger || b.isTrigger) && a && b
					&& a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy) {
					Tell(a, b, "OnTriggerExit", b, a);
				}
			}
			contacts = touching;
		}

		static void Tell(Collider a, Collider b, string message, object forA, object forB)
		{
			a.gameObject.SendMessage(message, forA, SendMessageOptions.DontRequireReceiver);
			b.gameObject.SendMessage(message, forB, SendMessageOptions.DontRequireReceiver);
		}
	}

	public static class Application
	{
		public static int loadedLevel {
			get { return Engine.scenes.IndexOf(Engine.scene); }
		}

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			Engine.nextScene = name;
		}

		public static void LoadLevel(int index)
		{
			Engine.nextScene = Engine.scenes[index];
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			op.scene = name;
			Engine.loads.Add(op);
			return op;
		}

		public static void OpenURL(string url)
		{
			// Here the address is only logged. Unity opens it in the system's browser.
			Debug.Log("OpenURL " + url);
		}

		public static void Quit()
		{
			Debug.Log("Quit");
			// Here quitting only logs and sets the flag that ends the host's loop. Unity closes
			// the running player.
			Engine.quit = true;
		}
	}

	// Its progress climbs a tenth a frame and holds at 0.9 until the scene may be activated.
	public class AsyncOperation
	{
		internal string scene;
		public float progress;
		public bool isDone;
		public bool allowSceneActivation = true;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time;
	}

	/// <summary>
	/// Only these six keys exist here, so the host refuses any other key name. Unity's KeyCode
	/// names every key.
	/// </summary>
	public enum KeyCode { W, A, S, D, UpArrow, Space }

	public static class Input
	{
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> up = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return up.Contains(key);
		}

		// The host's keyboard.
		public static void Press(KeyCode key)
		{
			down.Add(key);
		}

		public static void Release(KeyCode key)
		{
			up.Add(key);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Debug
	{
		public static List<string> logs = new List<string>();

		public static void Log(object message)
		{
			logs.Add("" + message);
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Log("Error: " + message);
		}
	}

	// Kept in the file the host names, or in memory when it names none.
	public static class PlayerPrefs
	{
		/// <summary>
		/// Only integers are kept here. Unity's PlayerPrefs also holds floats and strings.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		public static void Open(string path)
		{
			file = path;
			values.Clear();
			if (path != null && File.Exists(path)) {
				foreach (string line in File.ReadAllLines(path)) {
					string[] pair = line.Split('=');
					values[pair[0]] = int.Parse(pair[1]);
				}
			}
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			if (file != null) {
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, int> pair in values) {
					lines.Add(pair.Key + "=" + pair.Value);
				}
				// Every SetInt rewrites the whole file here. Unity keeps changes in memory until
				// PlayerPrefs.Save or the application quits.
				File.WriteAllLines(file, lines);
			}
		}
	}
}
