/*
 * Turns the attack states of a ThirdPersonCharacter, read every frame, into damage on nearby
 * enemies. Update collects every PlayerHandler as the enemy list on its first pass. A punch, kick
 * or combo kick starts DamageEnemy, which calls Damage on each enemy closer than mindistance after
 * 0.7 seconds. A roll schedules RollHitOnEnemy two seconds later. The damaged and flag fields keep
 * one held attack from landing on every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Utility;
using UnityStandardAssets.Characters.ThirdPerson;

public class EnemyScriptController : MonoBehaviour {

	PlayerHandler pPlayerHandler;
	public GameObject Player;
	public PlayerHandler[] Enemy;
	public float mindistance;
	public GameObject GangsterHealthBar;
	public ThirdPersonCharacter thirdperson;
	public int killmannumber;
	GameObject tp;
	/// <summary>
	/// Set when a damage coroutine starts and cleared when it ends, so a held attack state lands
	/// one hit every 0.9 seconds: the 0.7 delay plus the 0.2 pause.
	/// </summary>
	bool damaged;
	/// <summary>
	/// Blocks a second roll hit from being scheduled while one is pending; RollHitOnEnemy and
	/// JumpHitOnEnemy set it back to true.
	/// </summary>
	bool flag=true;
	// Use this for initialization
	void Start () {
		

		// A null Enemy makes the first Update fill it with every PlayerHandler present at that
		// moment; enemies created later are not added.
		Enemy = null;
		tp = GameObject.FindGameObjectWithTag ("MyPlayer");


	}
	public void KiDramaAeYaar()
	{
		Debug.Log ("Ki drama ae yaaar :/ ");
		Vector3 barScale = GangsterHealthBar.transform.localScale;
		barScale = new Vector3 (barScale.x +.03f, barScale.y, barScale.z);
		GangsterHealthBar.transform.localScale = barScale;
		// Each call adds 0.03, so from 0 about 67 calls fill the bar to 2, after which the enemy
		// at index killmannumber plays its reaction and is hidden ten seconds later.
		if (barScale.x >= 2) {
			for (int i = 0; i < Enemy.Length; i++) {
				if (i == killmannumber) {
					Enemy[i].GetComponent<Animator>().SetBool ("IsComboReaction", true);
					Debug.Log ("reaction is true..........");
					Invoke ("EnemyEnd", 10f);

				}
			}
		}
	}
	public void EnemyEnd()
	{
		for (int i = 0; i < Enemy.Length; i++)
		{
			if (i == killmannumber)
			{
				Enemy[i].gameObject.SetActive (false);
				Debug.Log ("enemyy killed" + i);
			}
		}
	}
	void TestPunchHitOnEnemy() 
	{
		
        Debug.Log ("Test Distance From All Enemies And Decrement Health Accordingly");
		
        for (int i = 0; i < Enemy.Length; i++) 
		{
                if (Enemy[i] != null)
                {
                Debug.Log("TestPunchHitOnEnemy is called");
                    float D = Vector3.Distance(Player.transform.position, Enemy[i].gameObject.transform.position);
                    Debug.Log("What is D " + D);
                    Debug.Log("the minimum distance is : " + mindistance);

                    // The test is strictly less than, so an enemy exactly at mindistance is not
                    // hit.
                    if (D < mindistance)
                    {
                        Debug.Log("Try To Attack Enemy GO " + Enemy[i].gameObject.name);
                        Debug.Log("i m hereeeeeeeeeeee in TestPunchHitOnEnemy");
                        Enemy[i].gameObject.GetComponent<EnemyHealthManager>().Damage();
                    }

                }
		}
	}
	IEnumerator DamageEnemy(float delayTime)
	{
		yield return new WaitForSeconds (delayTime);

		TestPunchHitOnEnemy();
		yield return new WaitForSeconds (0.2f);
		damaged = false;

	}
    /// <summary>
    /// Unlike DamageEnemy, this damages one given enemy with no range check and clears damaged with
    /// no extra pause.
    /// </summary>
    IEnumerator damageEnemy(PlayerHandler enemy, float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        enemy.gameObject.GetComponent<EnemyHealthManager>().Damage();
        damaged = false;


    }

    void JumpHitOnEnemy()
    {

        Debug.Log("Test Distance From All Enemies And Decrement Health Accordingly");
       
        for (int i = 0; i < Enemy.Length; i++)
        {
            if (Enemy[i] != null)
            {
                Debug.Log("TestJumpHitOnEnemy is called");
                float D = Vector3.Distance(Player.transform.position, Enemy[i].gameObject.transform.position);
                Debug.Log("What is D " + D);
                Debug.Log("the minimum distance is : " + mindistance);

                // Jump hits reach 5 units farther than punches; with mindistance 2, any enemy
                // within 7 is hit.
                if (D < mindistance + 5f)
                {
                    Debug.Log("Try To Attack Enemy GO " + Enemy[i].gameObject.name);
                    Debug.Log("i m hereeeeeeeeeeee in TestPunchHitOnEnemy");
                    Enemy[i].gameObject.GetComponent<EnemyHealthManager>().JumpDamage();
                }

            }
        }
        ThirdPersonCharacter.HulkJumped = false;
        flag = true;

    }
    void RollHitOnEnemy()
    {
        for (int i = 0; i < Enemy.Length; i++)
        {
            if (Enemy[i] != null)
            {
                float D = Vector3.Distance(Player.transform.position, Enemy[i].gameObject.transform.position);
                Debug.Log("What is D " + D);
                Debug.Log("the minimum distance is : " + mindistance);

                if (D < mindistance)
                {
                    Debug.Log("Try To Attack Enemy GO " + Enemy[i].gameObject.name);
                    Debug.Log("i m hereeeeeeeeeeee in TestRollHItOnEnemy");
                    Enemy[i].gameObject.GetComponent<EnemyHealthManager>().rollDamage();
                }
            }
        }
        // Clearing isRolling takes Update out of the roll branch, and restoring flag lets the next
        // roll schedule a new hit.
        thirdperson.isRolling = false;
        flag = true;

    }

    void LookAtEnemy()
    {
        // Only the first object found with the Enemy tag is considered, and it is not necessarily
        // the closest one.
        GameObject enemy = GameObject.FindGameObjectWithTag("Enemy");
        if (enemy != null)
        {
        float D = Vector3.Distance(Player.transform.position, enemy.transform.position);
            if (D < mindistance)
            {
           
            transform.LookAt(enemy.transform);
               Debug.Log("enemy script controller update function");
            }

        }
    }
	// Update is called once per frame
	void Update () {
		
		if (Enemy==null) {
			Enemy = FindObjectsOfType<PlayerHandler> ();

		}
		// The branches are tested in the order punch, kick, combo kick, roll, so only the first
		// true state acts in a frame.
		if (thirdperson.isPunching) {
            Debug.Log("inside enemy script controller damage method calling");
            LookAtEnemy();
			if (!damaged) 
			{
				Debug.Log ("in the punching check");

			float delayTime = .7f;
			StartCoroutine (DamageEnemy (delayTime));
				damaged = true;
			}
		} 
		else if(thirdperson.isKicking){
            LookAtEnemy();
            if (!damaged)
            {
				float delayTime = .7f;
				StartCoroutine (DamageEnemy (delayTime));
				damaged = true;
            
            }
        }

        else if (thirdperson.isComboKicking)
        {
            LookAtEnemy();
            if (!damaged)
            {
                float delayTime = .7f;
				StartCoroutine (DamageEnemy (delayTime));
				damaged = true;
            }
        }
        else if (thirdperson.isRolling && flag )
        {
            LookAtEnemy();
            if (!damaged)
            {
                Debug.Log("in the rolling chekc ");

                // The roll uses Invoke instead of the coroutine and does not set damaged; flag
                // alone stops repeats.
                Invoke("RollHitOnEnemy", 2f);
                flag = false;
            }
        }

		else 
		{
			// This cancels only TestPunchHitOnEnemy calls scheduled with Invoke; coroutines
			// already started by DamageEnemy keep running.
			CancelInvoke ("TestPunchHitOnEnemy");
		}
		
		
		
	}
}
