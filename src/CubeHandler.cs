/*
 * Collectible that hides itself when an object tagged "MyPlayer" enters its trigger, raises the
 * shared GameManager score, refreshes the "current / max" label and finishes the level once the
 * score reaches MaxScore.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CubeHandler : MonoBehaviour
{
    private GameManager mGameManager;
    void Start()
    {
        mGameManager = FindObjectOfType<GameManager>();
        mGameManager.ScoreText.text = mGameManager.currentScore + " / " + mGameManager.MaxScore;
    }
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("MyPlayer"))
        {

            // Deactivating the object first stops it from counting again.
            gameObject.SetActive(false);
            mGameManager.currentScore ++;
            mGameManager.ScoreText.text = mGameManager.currentScore + " / " + mGameManager.MaxScore; ;
            // With MaxScore 5, the fifth pickup ends the level.
            if(mGameManager.currentScore >= mGameManager.MaxScore)
            {
                levelEnd();
            }
        }
    }
    public void levelEnd()
    {
        mGameManager.levelComplete();
        Debug.Log("function is calling levelend");
    }
    // Update is called once per frame
    void Update()
    {

    }
}
