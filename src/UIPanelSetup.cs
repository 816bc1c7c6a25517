using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; //required for UI Text and build settings
using UnityEngine.Advertisements; //required for showing video ads

/// <summary>
/// Open/closed state is tracked locally and starts closed, so the first toggle plays the entrance
/// animation.
/// </summary>
public class UIPanelSetup : MonoBehaviour {

	bool active = false;

	public void Toggle() {
		
		active = !active;
		
		if(active) {
			GetComponent<Animator>().Play("UIPanelEntrance");
		}
		else {
			GetComponent<Animator>().Play("UIPanelExit");
		}
	}


}
