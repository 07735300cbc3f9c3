// Stand-in for Standard Assets' ThirdPersonCharacter, the robot's own controller: a punch, kick or
// combo keeps its flag on for 0.8 s, as its animation would; roll and jump are set from outside.
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
	public class ThirdPersonCharacter : MonoBehaviour
	{
		public static bool HulkJumped;
		public static bool punch;
		public bool isPunching;
		public bool isRolling;
		public bool isJumping;
		public bool isKicking;
		public bool isSwinging;
		public bool isComboKicking;
		float moveEnd;

		public void Punching()
		{
			isPunching = true;
			punch = true;
			GetComponent<Animator>().SetBool("isPunchLF", true);
			moveEnd = Time.time + 0.8f;
		}

		public void Kicking()
		{
			isKicking = true;
			moveEnd = Time.time + 0.8f;
		}

		public void ComboAction()
		{
			isComboKicking = true;
			moveEnd = Time.time + 0.8f;
		}

		void Update()
		{
			if (Time.time >= moveEnd) {
				isPunching = false;
				isKicking = false;
				isComboKicking = false;
				punch = false;
				GetComponent<Animator>().SetBool("isPunchLF", false);
			}
		}
	}
}
