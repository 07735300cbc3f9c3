using UnityEngine;

public class collisionDetection : MonoBehaviour {

	public GameObject helpShow;
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Any collision shows helpShow, and it hides again two seconds later.
	/// </summary>
	void OnCollisionEnter(Collision c){

		helpShow.SetActive (true);
		Invoke ("EndCall", 2);
	}

	void EndCall(){
		helpShow.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
