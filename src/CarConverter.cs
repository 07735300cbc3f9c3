/*
 * Swaps one set of scene objects for another behind a short blackout. ConvertCar shows the
 * blackout, and one second later ConvertingCar hides it, deactivates every inactiveObjects entry
 * and activates every activeObjects entry.
 */
using UnityEngine;

public class CarConverter : MonoBehaviour {
	public GameObject[] inactiveObjects;
	public GameObject[] activeObjects;

	public GameObject BlackOutController;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void ConvertCar()
	{
		BlackOutController.SetActive (true);
		Invoke ("ConvertingCar", 1f);
	}
	void ConvertingCar()
	{
		BlackOutController.SetActive (false);
		for (int i = 0; i < inactiveObjects.Length; i++)
		{
			inactiveObjects [i].SetActive (false);

		}
		for (int i = 0; i < activeObjects.Length; i++)
		{
			activeObjects [i].SetActive (true);

		}

	}
}
