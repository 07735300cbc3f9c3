using UnityEngine;


public class CarManager : MonoBehaviour
{
    /// <summary>
    /// Static flag shared by all instances, set by SwitchingManager on entering and leaving the car
    /// and cleared in Awake; Update mirrors it on the exit button each frame.
    /// </summary>
    public static bool isDriving = false;
    public GameObject carEnterBTN;
    public GameObject carExitBTN;

    /// <summary>
    /// Both buttons start hidden in Awake, so they are hidden before any Start or Update runs.
    /// </summary>
    void Awake()
    {
        isDriving = false;
        carEnterBTN.SetActive(false);
        carExitBTN.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (isDriving)
        {
            carExitBTN.SetActive(true);
        }
        else
        {
            carExitBTN.SetActive(false);
        }
    }

    /// <summary>
    /// The enter button is shown only while a collider tagged MyPlayer is inside this trigger.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("MyPlayer"))
        {
           carEnterBTN.SetActive(true);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag("MyPlayer"))
        {
            carEnterBTN.SetActive(false);
        }
    }
}
