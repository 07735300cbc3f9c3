// Stand-in for the car-controller asset's camera: only the distance and height it follows the car at.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
	public float distance;
	public float height;
}
