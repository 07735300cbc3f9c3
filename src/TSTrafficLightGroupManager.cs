/*
 * Holds configurable green and yellow light durations, with defaults of 25 and 5.
 */
using UnityEngine;

public class TSTrafficLightGroupManager : MonoBehaviour {
    public float greenLightTime = 25f;
    public float yellowLightTime = 5f;
}
