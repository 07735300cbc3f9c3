// Stand-in for the Unity engine (not the engine itself): animator parameters (no clips), sound
// state (nothing is heard) and cameras (nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}

		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Camera : Behaviour
	{
		// The active camera tagged MainCamera.
		public static Camera main {
			get {
				foreach (Camera c in Object.FindObjectsOfType<Camera>()) {
					if (c.enabled && c.CompareTag("MainCamera")) {
						return c;
					}
				}
				return null;
			}
		}
	}
}
