/*
 * Makes an agent chase the MyPlayer-tagged object. Every frame it feeds the agent's speed into the
 * Animator's Speed parameter. While the player is under 15 units away, it retags itself Enemy,
 * shows its health bar and re-targets the player's current position. Leaving that range keeps the
 * last destination and the new tag.
 */
using UnityEngine;

public class NavMeshController : MonoBehaviour
{
    public GameObject myPlayer;
    public UnityEngine.NavMeshAgent Agent;
    private Transform Target;
    PlayerHandler pHandler;

    public GameObject healthBar;

    // Use this for initialization
    void Start()
    {
        myPlayer = GameObject.FindGameObjectWithTag("MyPlayer");
        Target = myPlayer.gameObject.transform;
        pHandler = FindObjectOfType<PlayerHandler>();
        Agent = GetComponent<UnityEngine.NavMeshAgent>();
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "MyPlayer")
        {
            Debug.Log("player is in collision with enemy");
        }
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Animator>().SetFloat("Speed", Agent.velocity.magnitude);
        float dist = Vector3.Distance(Target.position, transform.position);
        if (dist < 15)
        {
        	gameObject.tag = "Enemy";
            healthBar.SetActive(true);
            // Set the agent to go to the currently selected destination.
            Agent.SetDestination(Target.transform.position);
        }

    }
}
