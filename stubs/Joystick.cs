// Stand-in for the on-screen car joystick of Standard Assets' CrossPlatformInput: its vertical axis
// and its button.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public class Joystick : MonoBehaviour
	{
		public float vertical;
		public bool buttonDown;

		public void speedupPointer()
		{
			vertical = 1;
		}

		public void speeddownPointer()
		{
			vertical = -1;
		}

		public void ButtonRealDownClick()
		{
			buttonDown = true;
		}

		public void ButtonRealDownLiftClick()
		{
			buttonDown = false;
		}
	}
}
