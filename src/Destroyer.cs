/*
 * Fails the level two seconds after any collision with this object, through the GameManager found
 * at Start.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour {
    GameManager mGameManager;
	// Use this for initialization
	void Start () {
        mGameManager = FindObjectOfType<GameManager>();
    }
    void levelFaild()
    {
        mGameManager.levelFailed();
    }
	void OnCollisionEnter(Collision col)
    {
         Invoke("levelFaild", 2f);
         Debug.Log("Collision Enter in Destroyer under city");
    }
}
