/*
 * Drives a player-controlled fish with a Rigidbody. Update turns keyboard and button input into
 * held-key flags, rotates the body from them, and sets its velocity along its local right axis
 * from a swim speed and a boost multiplier, both ramped over time and clamped. A surface or
 * underwater state decides whether gravity applies, and it changes only through the
 * TestPlayerState methods. Eating is a timed sequence that attaches the prey to the mouth joint,
 * heals, plays the attack animation and destroys the prey two seconds later, while LateUpdate
 * drains health every frame.
 */
using UnityEngine;

public class FishSimulator : MonoBehaviour {

	int LevNO;
	int LockedFrom;
	public GameObject MouthJoint;
	public Animator AnimationController;
	public GameObject AttackedPrey;
	public GameObject BloodDefault;
	public GameObject ManualAttackButton;
	public float UnderRotationSpeed=0.01f;
	public float SwimMaxVelocity =5;
	public float SwimAcceleration=5;
	Rigidbody rigid;
	/// <summary>
	/// Latched by GetKeyDown and cleared by GetKeyUp in Update, so they stay true for as long as
	/// the key is held.
	/// </summary>
	bool keyPressedW;
	bool keyPressedA;
	bool keyPressedS;
	bool keyPressedD;
	bool keyPressedArrowForward;
	bool keyPressedBoost;
	float CurrentVelocity;
	/// <summary>
	/// Cannot go below 1 or above BoostMaxValue, since Update clamps it after each change. The
	/// clamped value multiplies the swim velocity, so 1 means no boost. With the defaults the top
	/// speed is 5 * 1.5 = 7.5.
	/// </summary>
	float BoostCurrentValue=1;
	public float BoostMaxValue=1.5f;
	public float BoostAcceleration=1;
	FishState CurrentState = FishState.WaterSurface;
	float TimeOnSurface;
	float TimeInWater;
	public float MaxHealth=100;
	public float CurrentHealth=100;
	public float HealthStarvingSpeed=0.1f; 
	/// <summary>
	/// These are set to plus or minus one while a key is held and back to zero when none is.
	/// </summary>
	float RotateUp;
	float RotateLeft;
	float Forward;
	bool WaterUpColliding=false;
	// Use this for initialization
	void Start () {
		LevNO = PlayerPrefs.GetInt ("LevNo");
		LockedFrom = PlayerPrefs.GetInt ("LockedFrom");

		rigid = GetComponent<Rigidbody>();
		if(AnimationController == null)
		{
			AnimationController = GetComponent<Animator> ();
		}
	}





	public void ForwardButtonDown()
	{
		keyPressedArrowForward=true;
	}

	/// <summary>
	/// Negative values lower health with no lower bound, while positive ones stop at MaxHealth, so
	/// 95 plus 10 gives 100, not 105.
	/// </summary>
	public void IncrementHealthBy(float value)
	{
		CurrentHealth += value;
		if(CurrentHealth>MaxHealth)
		{
			CurrentHealth=MaxHealth;
		}
	}

	/// <summary>
	/// Presses are ignored while Attack is already set, so timers never stack; the flag clears one
	/// second later unless EatPreyFinally cancels that timer.
	/// </summary>
	public void ManualAttackButtonPressed()
	{
		if (AnimationController.GetBool ("Attack") == true)
			return;
		
		AnimationController.SetBool ("Attack", true);
		Invoke ("DoneManualAttack",1);
	}
	public void DoneManualAttack()
	{
		AnimationController.SetBool ("Attack", false);
		if (AttackedPrey != null) {
		}
	}

	public void DisableManualAttack()
	{
		ManualAttackButton.SetActive (false);
	}

	public void EnableManualAttack()
	{
		ManualAttackButton.SetActive (true);
	}


	/// <summary>
	/// EatPrey calls this only when no prey is held; AttackedPrey stays set until DoneAttack
	/// destroys it.
	/// </summary>
	public void EatPreyFinally(GameObject P)
	{
		gameObject.SendMessage("DeathCall",P);
		Debug.Log("Eat prey Inside");
		DisableManualAttack ();
		// Cancelling the one-second manual timer keeps it from clearing Attack partway through the
		// two-second eating animation started below.
		if (IsInvoking ("DoneManualAttack")==true) {
			CancelInvoke ("DoneManualAttack");
		}

		IncrementHealthBy (10);
		// Once parented to the mouth joint, the prey moves with the jaw; the fixed local pose and
		// the 0.8 shrink on each axis apply after reparenting.
		P.transform.parent = MouthJoint.transform;
		P.transform.localEulerAngles = new Vector3 (0, 0, 90);
		P.transform.localPosition = new Vector3 (-0.0122f, 0.0143f, 0.0133f);
		P.transform.localScale = new Vector3 (P.transform.localScale.x*(.8f),P.transform.localScale.y*(.8f),P.transform.localScale.z*(.8f));

		AttackedPrey = P;
		if (BloodDefault != null) {
			
		}

		AnimationController.SetBool ("Attack", true);
		Invoke ("DoneAttack",2);
	}

	void AttackingFishLevController()
	{
	}

	public void EatPrey(GameObject P)
	{
		Debug.Log ("Eat prey");

		if (AttackedPrey == null) {
			EatPreyFinally (P);
		}
	}

	public void DoneAttack()
	{
		AnimationController.SetBool ("Attack", false);
		Destroy (AttackedPrey);
		AttackedPrey = null;
	}
	public void ForwardButtonUp()
	{
		keyPressedArrowForward=false;
	}



	void ChangeFishStateFromWaterSurfaceToUnderWater()
	{
		CurrentState=FishState.UnderWater;
		rigid.useGravity = false;
	}

	void TestPlayerStateOnWaterUpCollission()
	{
		WaterUpColliding = true;
	}
	void TestPlayerStateOnWaterUpNotColliding()
	{
		WaterUpColliding = false;
	}

	void ChangeFishStateFromUnderWaterToWaterSurface()
	{
		CurrentState=FishState.WaterSurface;
		rigid.useGravity = true;
	}

	/// <summary>
	/// A WaterUp contact wins over everything else here; otherwise the fish dives only from the
	/// surface while pitching down (S held, RotateUp -1) and swimming forward.
	/// </summary>
	void TestPlayerStateOnWaterTopNotColliding()
	{
	
		if (WaterUpColliding == true) {
			Debug.Log("Log 2.0");
			ChangeFishStateFromUnderWaterToWaterSurface ();
			return;
		}
			
		if (CurrentState == FishState.WaterSurface &&  RotateUp < 0 && keyPressedArrowForward)  {
			Debug.Log ("Log 2.1");
			ChangeFishStateFromWaterSurfaceToUnderWater ();
			return;
		}
	}
	void TestPlayerStateOnWaterTopCollission()
	{
		if (CurrentState == FishState.WaterSurface &&  RotateUp < 0 && keyPressedArrowForward) {
			ChangeFishStateFromWaterSurfaceToUnderWater ();
			return;
		}

		// Surfacing needs forward input with no downward pitch, so holding S while touching the
		// top keeps the fish underwater.
		if (CurrentState == FishState.UnderWater && RotateUp >= 0 && keyPressedArrowForward) {
			ChangeFishStateFromUnderWaterToWaterSurface ();
			return;
		}
	}











	public void ToggleBoost()
	{
		keyPressedBoost=!keyPressedBoost;
	}

	void LateUpdate()
	{
		// Runs after Update each frame; at 0.1 per second, a full 100 health drains in 1000
		// seconds without food.
		CurrentHealth -= HealthStarvingSpeed * Time.deltaTime;
	}

	// Update is called once per frame
	void Update () {
		if (CurrentState == FishState.WaterSurface) {
			TimeOnSurface += Time.deltaTime;
		} else {
			TimeOnSurface = 0;
		}
			
		if (CurrentState == FishState.UnderWater) {
			TimeInWater += Time.deltaTime;
		} else {
			TimeInWater =0;
		}
		if (Input.GetKeyDown(KeyCode.W)) {
			keyPressedW = true;
		}
		if(Input.GetKeyDown(KeyCode.A)) {
			keyPressedA = true;
		}
		if(Input.GetKeyDown(KeyCode.S)) {
			keyPressedS = true;
		}
		if(Input.GetKeyDown(KeyCode.D)) {
			keyPressedD = true;
		}
		if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			ForwardButtonDown ();
		}
		if(Input.GetKeyDown(KeyCode.Space))
		{
			keyPressedBoost=true;
		}
		if (Input.GetKeyUp(KeyCode.W)) {
			keyPressedW = false;
		}
		if(Input.GetKeyUp(KeyCode.A)) {
			keyPressedA = false;
		}
		if(Input.GetKeyUp(KeyCode.S)) {
			keyPressedS = false;
		}
		if(Input.GetKeyUp(KeyCode.D)) {
			keyPressedD = false;
		}
		if(Input.GetKeyUp(KeyCode.UpArrow))
		{
			ForwardButtonUp ();
		}
		if(Input.GetKeyUp(KeyCode.Space))
		{
			keyPressedBoost=false;
		}

		#region Rotation Calculator
		// When both keys of a pair are held, the later check wins, so S beats W and A beats D.
		if (keyPressedW) {
			RotateUp = 1;
		}
		if (keyPressedS) {
			RotateUp = -1;
		}
		if (keyPressedD) {
			RotateLeft = 1;
		}
		if (keyPressedA) {
			RotateLeft = -1;
		}

		if (keyPressedArrowForward) {
			Forward = 1;
		}

		Debug.Log ("Forward " + Forward);
		Debug.Log ("Input Vector " + RotateLeft);
		if(!keyPressedW && !keyPressedS){
			RotateUp = 0;
		}

		if(!keyPressedD && !keyPressedA){
			RotateLeft = 0;
		}

		// Turns one degree per frame about each axis, not scaled by frame time; RotateLeft yaws on
		// y and RotateUp pitches on z.
		transform.Rotate (new Vector3 (0,RotateLeft,RotateUp));
		#endregion

		#region Velocity
		// Speed ramps by SwimAcceleration per second and is clamped to 0..SwimMaxVelocity, so with
		// the defaults holding forward reaches 5 after one second and releasing stops within one
		// second.
		if (keyPressedArrowForward == true) {
			CurrentVelocity += Time.deltaTime * SwimAcceleration;
		} else {
			CurrentVelocity -= Time.deltaTime * SwimAcceleration;
		}

		if (CurrentVelocity < 0) {
			CurrentVelocity = 0;
		}
			
		if (CurrentVelocity > SwimMaxVelocity) {
			CurrentVelocity = SwimMaxVelocity;
		}

		if (keyPressedBoost == true) {
			BoostCurrentValue += Time.deltaTime * BoostAcceleration;
		} else {
			BoostCurrentValue -= Time.deltaTime * BoostAcceleration;
		}

		if (BoostCurrentValue < 1) {
			BoostCurrentValue = 1;
		}

		if (BoostCurrentValue > BoostMaxValue) {
			BoostCurrentValue = BoostMaxValue;
		}

		float TotalVelocity = CurrentVelocity * BoostCurrentValue;
		// Velocity is overwritten every frame along transform.right, so the local x axis is the
		// nose direction and any drift from collisions is discarded.
		rigid.velocity = transform.right * TotalVelocity;
		if (keyPressedArrowForward) {
			rigid.AddForce (transform.right * 10000);
		}


		// Underwater, any pitch beyond one degree about x is undone by rotating by its negative;
		// for example, 30 degrees gets a -30 degree turn.
		if (CurrentState == FishState.UnderWater) {
			if (transform.eulerAngles.x < -1 || transform.eulerAngles.x > 1) {
				transform.Rotate (new Vector3 ( transform.eulerAngles.x * -1 ,0, 0));
			}
		}
		#endregion
	}
}
