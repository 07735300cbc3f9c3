// Stand-in for Unity's UI (not the engine itself): what the widgets hold; the host (example/) shows
// them, gives the clicks and types the text.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class Scrollbar : Behaviour
	{
		float position;

		// Kept within 0..1.
		public float value {
			get { return position; }
			set { position = Math.Max(0, Math.Min(1, value)); }
		}
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public Action onClick;

		// A click does nothing on a button that is not interactable or not shown.
		public void Click()
		{
			if (interactable && isActiveAndEnabled) {
				onClick();
			}
		}
	}

	public class InputField : Behaviour
	{
		public string text = "";
		public bool isFocused;

		public void ActivateInputField()
		{
			isFocused = true;
		}

		public void DeactivateInputField()
		{
			isFocused = false;
		}
	}
}
