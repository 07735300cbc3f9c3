/*
 * Turns a pressed/released button flag and a forward/backward gear flag into two 0-or-1 input
 * values, recomputed every frame in Update. ToggleGear flips the gear and shows exactly one of the
 * two gear objects. When enabled, it copies its distance and height onto the main camera's
 * RCCCarCamera if both exist.
 */
using UnityEngine;
using UnityEngine.UI;

public class RCCCarCameraConfig : MonoBehaviour
{
    public int raceInputValue;
    public int BrakeInputValue;
    public bool isFwdDrive;
    public GameObject FwdDrive;
    public GameObject BwdDrive;
    public bool RacePressed;
    private void Start()
    {
        BwdDrive.SetActive(false);
    }
    /// <summary>
    /// These only reach the camera in OnEnable, so changing them later has no effect until the
    /// component is re-enabled.
    /// </summary>
    public float distance = 10.0f;public float height = 5.0f;

    private void OnEnable()
    {
        // Returns without doing anything when there is no main camera.
        if (!Camera.main)
        {
            return;
        }
        if (Camera.main.GetComponent<RCCCarCamera>())
        {
            Camera.main.GetComponent<RCCCarCamera>().distance = distance;
            Camera.main.GetComponent<RCCCarCamera>().height = height;
        }
    }

    public void ToggleGear()
    {
        isFwdDrive = !isFwdDrive;

        FwdDrive.SetActive(isFwdDrive);
        BwdDrive.SetActive(!isFwdDrive);
    }

    public void RaceDidPressed()
    {
        RacePressed = true;
    }
    public void RaceDidUnPressed()
    {
        RacePressed = false;
    }

    // Update is called once per frame
    public void Update()
    {
        TestIsFwdDrive();
    }
    /// <summary>
    /// At most one value is 1. In forward gear with the button held, race is 1 and brake is 0. In
    /// backward gear, race is 0 and brake is 1. When the button is released, both are 0.
    /// </summary>
    public void TestIsFwdDrive()
    {
        if (isFwdDrive)
        {
            BrakeInputValue = 0;
            if (RacePressed)
            {
                raceInputValue = 1;
            }
            else
            {
                raceInputValue = 0;
            }
        }
        else
        {
            raceInputValue = 0;
            if (RacePressed)
            {
                BrakeInputValue = 1;
            }
            else
            {
                BrakeInputValue = 0;
            }

        }
    }
    
}
