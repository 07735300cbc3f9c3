// Stand-in for the on-screen car joystick of Standard Assets' CrossPlatformInput: its vertical axis
// and its button. As speedhandler calls them, speeddownPointer is the pointer going down on the speed
// pedal (vertical 1) and speedupPointer the pointer going up from it (vertical 0).
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public class Joystick : MonoBehaviour
	{
		public float vertical;
		public bool buttonDown;

		public void speedupPointer()
		{
			vertical = 0;
		}

		public void speeddownPointer()
		{
			vertical = 1;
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
