using UnityEngine;

public class SpawnGameObjectOnDeath : MonoBehaviour {

	public GameObject Prefab;
	public GameObject pwdText;
	// Use this for initialization
	void Start () {
		pwdText.SetActive (false);
	}

    /// <summary>
    /// Spawns the prefab in place and reveals the password text.
    /// </summary>
    void DeathHandler()
    {
        Instantiate(Prefab, transform.position, transform.rotation);
		pwdText.SetActive (true);

    }

	// Update is called once per frame
	void Update () {
		
	}
}
