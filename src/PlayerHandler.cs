/*
 * Runs an enemy's melee exchange with the MyPlayer-tagged character. While the enemy is within
 * mindistance, Update sets the enemy's animator flags from the player's ThirdPersonCharacter
 * action flags, drains the player's health bar during enemy punches and turns the enemy to face
 * the player. Start must find a MyPlayer object, since Update reads its transform and components
 * every frame. A player roll pauses the enemy's NavMeshAgent for three seconds through Invoke, and
 * flag blocks a second pause in the meantime.
 */
using UnityEngine;

public class PlayerHandler : MonoBehaviour
{
    public GameObject player1;
    public Animator playerAnim;
    public Animator MyPlayerAnim;
    public UnityStandardAssets.Characters.ThirdPerson.ThirdPersonCharacter tpc;
    public GameObject parentobj;
    public float mindistance;
    public float distt;
    int cont;
    public GameObject PlayerHealthBar;
    bool flag = true;
    private GameManager mGameManager;
    public float playerHealthScaleFactor=0.0006f;

    // Use this for initialization
    void Start()
    {
        Debug.Log("What is tpc");
        player1 = GameObject.FindGameObjectWithTag("MyPlayer");
        MyPlayerAnim = player1.GetComponent<Animator>();
        tpc = player1.GetComponent<UnityStandardAssets.Characters.ThirdPerson.ThirdPersonCharacter>();
        parentobj = GameObject.FindGameObjectWithTag("Check");
        mGameManager = FindObjectOfType<GameManager>();
        playerAnim = GetComponent<Animator>();
        Debug.Log("What is tpc" + tpc);
    }

    /// <summary>
    /// The health bar grows toward 2 rather than shrinking; at the default 0.0006 per call, going
    /// from 1 to 2 takes about 1667 calls, one per punching frame, and the level fails when it
    /// arrives.
    /// </summary>
    public void HealthDec()
    {
        Vector3 scaleChange = PlayerHealthBar.transform.localScale;

        var health = scaleChange.x + playerHealthScaleFactor;
        if(health > 2){
        	health = 2;
        }
        scaleChange = new Vector3 (health, scaleChange.y, scaleChange.z);
        PlayerHealthBar.transform.localScale = scaleChange;
        if (scaleChange.x >= 2) {
            Debug.Log ("player is killed");
            mGameManager.levelFailed ();
        }
    }
    

   	public void DramaKhatam(){
   		
   	}

   	public void DestroyPlayer(){
  		gameObject.SetActive(false);
   	}

    // Update is called once per frame
    void Update()
    {
        distt = Vector3.Distance(tpc.transform.position, transform.position);
        if (distt <=mindistance)
        {
            Debug.Log("Ready to fight check");
            UnityStandardAssets.Characters.ThirdPerson.ThirdPersonCharacter pc = player1.GetComponent<UnityStandardAssets.Characters.ThirdPerson.ThirdPersonCharacter>();
            // The enemy punches only while the player is idle in every listed action.
            if (!pc.isPunching && !pc.isRolling && !pc.isJumping && !pc.isKicking && !pc.isSwinging && !pc.isComboKicking)
            {
                playerAnim.SetBool("isPunching", true);
            }
            else
            {
                playerAnim.SetBool("isPunching", false);
            }
            playerAnim.SetBool("IsComboReaction", false);
            playerAnim.SetBool("isHit", false);
            Debug.Log("tpc punching "+tpc.isPunching);
            // Read back after being set above, so damage for this frame lands before the
            // player-attack check below cancels the punch.
            if (playerAnim.GetBool("isPunching"))
            {
                HealthDec();
	    		MyPlayerAnim.SetBool("playerReaction", true);
            }else{
				MyPlayerAnim.SetBool("playerReaction", false);
            }

            if(playerAnim.GetBool("isDead")){
	    		MyPlayerAnim.SetBool("playerReaction", false);

            }
            // A player attack overrides the flags set above, so the enemy shows a hit and stops
            // punching for the rest of the frame.
            if (tpc.isPunching || tpc.isKicking || tpc.isComboKicking)
            {
	    		MyPlayerAnim.SetBool("playerReaction", false);
                playerAnim.SetBool("isHit", true);
                playerAnim.SetBool("isPunching", false);
                playerAnim.SetBool("IsComboReaction", false);
            }
            if (tpc.isSwinging)
            {
	    		MyPlayerAnim.SetBool("playerReaction", false);
            }

            // flag stays false until enableNavMesh runs, so a roll lasting several frames
            // schedules the pause and the 2.5-second hit reaction only once.
            if (tpc.isRolling && flag)
            {
	    		MyPlayerAnim.SetBool("playerReaction", false);
                playerAnim.gameObject.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
                Invoke("enableNavMesh", 3);
                flag = false;
                Debug.Log("in the rolling function");
                Invoke("startRollReaction", 2.5f);
            }
            gameObject.transform.LookAt(player1.gameObject.transform);
        }
    }

	void startReaction()
	{
		playerAnim.SetBool ("isJumpReaction",true);
	}
	void startRollReaction()
	{
		playerAnim.SetBool ("isHit",true);
	}
	void enableNavMesh()
	{
		playerAnim.gameObject.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
		flag = true;
	
	}
}
