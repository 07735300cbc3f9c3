using UnityEngine;

public class Test : MonoBehaviour {

	// Use this for initialization
	void Start () {
		 
		// Builds a 5 by 5 wall of 25 physics cubes one unit apart at z = 0.
		for(int i=0; i<5;i++){
			for(int j= 0; j<5; j ++){
				GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
				cube.AddComponent<Rigidbody>();
				cube.transform.position = new Vector3(j,i,0);
			}
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
