/*
 * Button handlers for a graphics quality menu. Each one saves a level (low, medium, high or auto)
 * through PlayerPrefsManager, then tells the Universe component on the assigned universe object so
 * the running scene can apply it.
 */
using UnityEngine;

public class UIGraphicsSelector : MonoBehaviour {

	public GameObject universe;

	public void SetGraphicsLevelLow() {
		PlayerPrefsManager.SetGraphicsLevel(Common.GraphicsLevel.LOW);
		// Without an assigned universe the level is only saved.
		if(universe != null) {
			universe.GetComponent<Universe>().GraphicsLevelChanged();
		}
	}

	public void SetGraphicsLevelMed() {
		PlayerPrefsManager.SetGraphicsLevel(Common.GraphicsLevel.MEDIUM);
		if(universe != null) {
			universe.GetComponent<Universe>().GraphicsLevelChanged();
		}	
	}

	public void SetGraphicsLevelHigh() {
		PlayerPrefsManager.SetGraphicsLevel(Common.GraphicsLevel.HIGH);	
		if(universe != null) {
			universe.GetComponent<Universe>().GraphicsLevelChanged();
		}	
	}

	public void SetGraphicsLevelAuto() {
		PlayerPrefsManager.SetGraphicsLevel(Common.GraphicsLevel.AUTO);	
		if(universe != null) {
			universe.GetComponent<Universe>().GraphicsLevelChanged();
		}	
	}

}
