/*
 * Knocks this object away after the player punches it. While a PunchDetector collider stays in
 * this trigger and the static punch flag on ThirdPersonCharacter is set, the handler clears the
 * flag and schedules trafficPunchReaction for 0.9 seconds later. That method pushes this object's
 * Rigidbody along a random 0/1 direction with a large force and a tenth of that force as torque.
 */
using UnityEngine;

public class TrafficReaction : MonoBehaviour {
	
	UnityStandardAssets.Characters.ThirdPerson.ThirdPersonCharacter thirdpersonCh;

	int force = 1000000;
	// Use this for initialization
	

	void Start () {
		thirdpersonCh = GameObject.FindGameObjectWithTag ("MyPlayer").GetComponent<UnityStandardAssets.Characters.ThirdPerson.ThirdPersonCharacter> ();


	}
	



	void Update () {
	
	}

	void OnTriggerStay(Collider other){
		if (other.gameObject.CompareTag ("PunchDetector") &&  UnityStandardAssets.Characters.ThirdPerson.ThirdPersonCharacter.punch) {
		
			Invoke ("trafficPunchReaction", 0.9f);
			// Clearing the flag at once stops later trigger-stay frames from queuing more
			// reactions for the same punch.
			UnityStandardAssets.Characters.ThirdPerson.ThirdPersonCharacter.punch = false;
			
		}
	}

	public void trafficPunchReaction(){


		int x, y, z;
		Vector3 direction = new Vector3(); 

		// The integer Random.Range excludes its maximum, so each axis is 0 or 1.
		x = Random.Range (0, 2);
		y = Random.Range (0, 2);
		z = Random.Range (0, 2);

		// Forces an upward part when y and z are both 0 and x is 0 or 1; for example, (0,0,0)
		// becomes (0,1,0) and (1,0,0) becomes (1,1,0).
		if (x == 0 && y == 0 && z == 0) {

			y = 1;
				
			}else if(x==1 && y==0 && z==0){
				y = 1;
			}



		direction.x = x;
		direction.y = y;
		direction.z = z;


		gameObject.GetComponent<Rigidbody> ().AddForce (direction * force);
		gameObject.GetComponent<Rigidbody> ().AddTorque (direction * force/10);
	}

}
