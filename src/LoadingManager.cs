/*
 * Loads the scene named LevelName in the background with activation held back. Update copies the
 * load progress to loadingSlider each frame and allows activation once progress passes 0.8.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LoadingManager : MonoBehaviour {

	public string LevelName;
	public Slider loadingSlider;
	private AsyncOperation asyncOper;
	private float num;

	// Use this for initialization
	void Start () {
	
		startLoading ();
	}


	public void startLoading(){
		StartCoroutine (load ());
	}

	IEnumerator load(){
		asyncOper = Application.LoadLevelAsync (LevelName);
		asyncOper.allowSceneActivation = false;
		yield return asyncOper;
		
	}

	public void ActivateScene(){
		asyncOper.allowSceneActivation = true;
	}

	void Update () {

		loadingSlider.value = asyncOper.progress;
		// While activation is held, Unity stops reporting progress at 0.9, so a threshold at or
		// above 0.9 would never be crossed.
		if (asyncOper.progress > 0.8f) {
			ActivateScene();
			
		}
	}

}
