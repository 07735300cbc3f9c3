using UnityEngine;

/// <summary>
/// Pushes the body along its local right axis every frame and yaws it at RotateValue degrees per
/// second.
/// </summary>
public class ForceTest : MonoBehaviour {

	Rigidbody rb ;
	public float RotateValue;
	// Use this for initialization
	void Start () {
		rb=transform.GetComponent<Rigidbody> ();
		InvokeRepeating ("ChangeRotation", 5, 5);
	}

	void ChangeRotation()
	{
	}
	// Update is called once per frame
	void Update () {
		rb.AddForce (transform.right * 100);
		transform.Rotate (new Vector3 (0, RotateValue * Time.deltaTime, 0));
	}
}
