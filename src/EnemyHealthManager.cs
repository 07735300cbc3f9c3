/*
 * Tracks an enemy's defeat with a gangster health bar whose x scale fills toward 2. Damage adds
 * healthScaleFactor, while JumpDamage and rollDamage add 0.7, each capped at 2. Any call that
 * leaves the scale at 2 on a living enemy runs Dead once. Dead plays the death animation and
 * lowers PlayerPositionManager's shared enemy count. When that count reaches zero, it schedules
 * levelComplete one second later.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;
using UnityStandardAssets.Characters.ThirdPerson;
using DG.Tweening;

public class EnemyHealthManager : MonoBehaviour {
    
	public float MaxHealth = 100f;
	/// <summary>
	/// Lowered by 20 per hit; death is decided by the bar scale, not by this value.
	/// </summary>
	public float CurrentHealth;

	/// <summary>
	/// With the default of 2, one Damage call from a scale of 0 gives exactly 2 and kills at once.
	/// </summary>
	public float healthScaleFactor = 2f;

	public bool isDead;
	public Animator Anim;
	public Animator PlayerAnim;
	public bool isfinal;
	public GameManager gm;
	public GameObject BlackOutHandler;
	public GameObject GangsterHealthBar;
	public GameObject healthBar;
	public GameObject LevelCompleteAnim;
	public GameObject[] inactiveObjects;
    /// <summary>
    /// isDeadCharacter stops further bar growth, and isDead keeps Dead from running twice; Dead
    /// sets both.
    /// </summary>
    public bool isDeadCharacter;
   
    public GameObject carConverter;
   // Use this for initialization
    void Start ()
	{
		CurrentHealth = MaxHealth;
		Anim = GetComponent<Animator> ();
		gm = FindObjectOfType<GameManager> ();
		PlayerAnim = GameObject.FindGameObjectWithTag ("MyPlayer").GetComponent<Animator> ();
	}

	public void PerformDamageReaction()
	{
		Debug.Log ("Perform animation reaction here enemy health manager");


		Vector3 barScale = GangsterHealthBar.transform.localScale;
		barScale = new Vector3 (barScale.x + 0.2f, barScale.y, barScale.z);

		GangsterHealthBar.transform.localScale = barScale;

	}
	public void Damage()
	{

		CurrentHealth -= 20f;
		if (!isDeadCharacter) {
			Vector3 barScale = GangsterHealthBar.transform.localScale;
			float incrementsc = barScale.x + healthScaleFactor;
			// Clamping keeps the bar at full width at most; for example, 1.5 plus 2 gives 3.5,
			// which is stored as 2.
			if (incrementsc > 2) {
				incrementsc = 2;
			}
			barScale = new Vector3 (incrementsc, barScale.y, barScale.z);

			GangsterHealthBar.transform.localScale = barScale;
			Debug.Log ("in enemy health manager damage function" + incrementsc);
		}

        if (GangsterHealthBar.transform.localScale.x >= 2 && !isDead) {
			
			Dead ();
		}
	}
    public void JumpDamage()
    {

        CurrentHealth -= 20f;
        Debug.Log("in enemy health manager damage function");
        if (!isDeadCharacter)
        {
            Vector3 barScale = GangsterHealthBar.transform.localScale;
            // Jump and roll hits add 0.7 each, so from 0 it takes three hits: 0.7, 1.4, then 2.1
            // clamped to 2.
            float incrementsc = barScale.x + .7f;
            if (incrementsc > 2)
            {
                incrementsc = 2;
            }
            barScale = new Vector3(incrementsc, barScale.y, barScale.z);

            GangsterHealthBar.transform.localScale = barScale;
        }

        if (GangsterHealthBar.transform.localScale.x >= 2 && !isDead)
        {

            Dead();
        }
    }
    public void rollDamage()
    {

        CurrentHealth -= 20f;
        Debug.Log("in enemy health manager damage function");
        if (!isDeadCharacter)
        {
            Vector3 barScale = GangsterHealthBar.transform.localScale;
            float incrementsc = barScale.x + .7f;
            if (incrementsc > 2)
            {
                incrementsc = 2;
            }
            barScale = new Vector3(incrementsc, barScale.y, barScale.z);

            GangsterHealthBar.transform.localScale = barScale;
           
        }

        if (GangsterHealthBar.transform.localScale.x >= 2 && !isDead)
        {

            Dead();
        }
    }
    void Dead()
    {
        isDeadCharacter = true;
        Debug.Log("Gangster health bar: " + GangsterHealthBar.transform.localScale.x);
        healthBar.SetActive(false);
		isDead = true;
		// Lets other components on this object react to death; nothing fails if none has a
		// DeathHandler method.
		SendMessage ("DeathHandler", SendMessageOptions.DontRequireReceiver);
		Anim.SetBool ("isDead", true);
		Anim.SetBool ("isPunching", false);
		Invoke ("DestroyCharacter",4f);
        // The count is static and shared by all enemies, so each death lowers it by one, and the
        // <= test also covers values below zero.
        PlayerPositionManager.enemiesCount--;
        if (PlayerPositionManager.enemiesCount <= 0)
        {
            
            Debug.Log("Showing game complete wndow");
            GameCompleteCalling();

        }

    }
      void convertCar()
    {
        carConverter.SendMessage("ConvertCar");
    }

	void DestroyCharacter ()
	{
		gameObject.SetActive (false);
        // Resets the bar to zero width four seconds after death, so the next fill starts from
        // empty.
        GangsterHealthBar.transform.localScale = new Vector3(0, 1, 1);
    }

    void GameCompleteCalling()
    {
        Invoke("GameCompleteMenu", 1f);

    }
    /// <summary>
    /// Chains a blackout, then after 0.5 seconds deactivates inactiveObjects in GameComplete, then
    /// after another 0.5 seconds calls levelComplete.
    /// </summary>
    void BlackOutController()
    {
        BlackOutHandler.SetActive (true);
		Invoke ("GameComplete", .5f);
	}
	void GameComplete()
	{  Debug.Log("Game Complete method calling");
		for (int i = 0; i < inactiveObjects.Length; i++) {
			inactiveObjects [i].SetActive (false);
			
		}
      
        Invoke("GameCompleteMenu", .5f);
       

    }
    void GameCompleteMenu() // Calling after blackout handler comptes..
    {
        Debug.Log("level complete");
        gm.levelComplete();
    }
	void DeletingTheEnemy ()
	{
		
	}
	void Update ()
	{
    }
}
