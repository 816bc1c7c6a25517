using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems; //required when Using UI elements.

public class UITutorialFunctions : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}	

	/// <summary>
	/// Reloads the tutorial scene, restarting it from the beginning.
	/// </summary>
	public void BackToTutorial00() {
		Application.LoadLevel("Tutorial00");
	}

	public void CloseTutorial() {
		Application.LoadLevel("Intro");
	}

}
