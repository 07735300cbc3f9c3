// Stand-in for the Unity engine (not the engine itself): objects, components and scripts, with the
// life cycle that Engine.cs drives. Only what src/ and the host (example/) call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's objects, game objects, components and scripts over shared static Engine
	/// lists: a new GameObject registers itself, Destroy queues the object, and the finders walk
	/// the registered objects in order, skipping inactive ones.
	/// </summary>
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum PrimitiveType { Cube }

	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object equals null and is false.
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b) {
				return !a && !b;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			// This is reference equality only, so a destroyed object's Equals(null) gives false
			// here, unlike Unity, whose Equals treats a destroyed object as equal to null, as its
			// == does.
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			// Gives the bare name, unlike Unity, which adds the type in parentheses.
			return name;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).persistent = true;
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Copy(original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeSelf) {
				Engine.Activate(copy, true);
			}
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components) {
				if (!(c is Transform)) {
					// This is a shallow copy, so fields that point at other objects still point at
					// the originals. Unity's Instantiate instead points references inside the
					// copied hierarchy at the copies.
					Component k = c.Clone();
					k.gameObject = copy;
					copy.components.Add(k);
				}
			}
			foreach (Transform child in original.transform.children) {
				Copy(child.gameObject, copy.transform);
			}
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			T[] all = FindObjectsOfType<T>();
			return all.Length > 0 ? all[0] : null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.objects) {
				if (go.activeInHierarchy) {
					found.AddRange(go.GetComponents<T>());
				}
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool persistent;

		public bool activeSelf { get; internal set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) {
				return;
			}
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) {
				Engine.Activate(this, value);
			}
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) {
				if (c is T t) {
					return t;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components) {
				if (c is T t) {
					found.Add(t);
				}
			}
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour && activeInHierarchy && !Engine.building) {
				Engine.Wake((MonoBehaviour)(object)c);
			}
			return c;
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		// Calls the method on every script of this object, as Unity does.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour && ((MonoBehaviour)c).Call(methodName, value)) {
					received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.objects) {
				if (go.tag == tag && go.activeInHierarchy) {
					return go;
				}
			}
			return null;
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			// Only a plain collider is added, unlike Unity, whose cube also gets a mesh filter and
			// a mesh renderer.
			go.AddComponent<Collider>();
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public bool CompareTag(string tag)
		{
			return gameObject.CompareTag(tag);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			gameObject.SendMessage(methodName, null, options);
		}

		internal Component Clone()
		{
			Component copy = (Component)MemberwiseClone();
			if (copy is MonoBehaviour) {
				((MonoBehaviour)copy).awoken = false;
				((MonoBehaviour)copy).started = false;
			}
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		public bool isActiveAndEnabled {
			get { return enabled && gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		// Calls a method of this script by name, private ones too; false when it has none.
		// An exception in the script is logged and the frame goes on, as in Unity.
		internal bool Call(string methodName, object value = null)
		{
			string key = GetType().FullName + "." + methodName;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = m;
			}
			if (m == null) {
				return false;
			}
			try {
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
			} catch (Exception e) {
				Debug.LogError(e.InnerException ?? e);
			}
			return true;
		}

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		// As in Unity, an object that is inactive when it asks is not called; one asked before goes on.
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			if (!gameObject.activeInHierarchy) {
				return;
			}
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.timers.RemoveAll(t => ReferenceEquals(t.owner, this) && t.method == methodName);
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.timers.Exists(t => ReferenceEquals(t.owner, this) && t.method == methodName);
		}

		// Runs to the first yield at once.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// Nothing checks that the object is active, unlike Unity, which refuses to start a
			// coroutine on an inactive object.
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
			return new Coroutine();
		}
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
