using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; //required for UI Text and build settings
using UnityEngine.Advertisements; //required for showing video ads

public class UISplash : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Waits 0.3 seconds before loading the intro so the splash is visible briefly.
		Invoke("LoadIntro", 0.3f);

	}
	
	// Update is called once per frame
	void Update () {
	    
	}

	void LoadIntro() {
		Application.LoadLevel("Intro");
	}

}
