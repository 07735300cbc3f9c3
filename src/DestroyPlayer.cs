/*
 * Grows a health bar's x scale by 0.2 each time any collider enters this trigger, and deactivates
 * this object once the scale reaches 2. The bar therefore fills toward a kill rather than
 * draining.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Characters.ThirdPerson;
public class DestroyPlayer : MonoBehaviour {
    public GameObject imageBar;

    // Use this for initialization
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag("Fight");

    }
	void OnTriggerEnter (Collider col) {

        Vector3 v = imageBar.transform.localScale;

        v = new Vector3(v.x + 0.2f, v.y, v.z);
        Debug.Log("health of gangster scale is " + v.x);
        imageBar.transform.localScale = v;
        // The test reads the new scale, so the entry that first reaches 2 is the one that
        // deactivates the object.
        if (v.x >= 2)
        {
            Debug.Log("gangster is killed");

            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
