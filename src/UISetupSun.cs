/*
 * Ties four sun toggles to the player's saved sun color. Each SunN property stores its value and
 * saves N as the color index through PlayerPrefsManager. Start turns on the toggle that matches
 * the saved index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; //required for UI Text and build settings
using UnityEngine.Advertisements; //required for showing video ads

public class UISetupSun : MonoBehaviour {

	public Toggle Sun0Toggle;
	public Toggle Sun1Toggle;
	public Toggle Sun2Toggle;
	public Toggle Sun3Toggle;

	bool _Sun0 = false;
	bool _Sun1 = false;
	bool _Sun2 = false;
	bool _Sun3 = false;

	public bool Sun0 {
		get { return _Sun0; }
		// The index is saved whatever value is set, so the last property written decides the saved
		// color.
		set {   _Sun0 = value;  SelectSun(0); }
	}
	
	public bool Sun1 {
		get { return _Sun1; }
		set {   _Sun1 = value;  SelectSun(1); }
	}
	
	public bool Sun2 {
		get { return _Sun2; }
		set {   _Sun2 = value;  SelectSun(2); }
	}
	
	public bool Sun3 {
		get { return _Sun3; }
		set {   _Sun3 = value;  SelectSun(3); }
	}


	// Use this for initialization
	void Start () {
	    
		var colorSelected = PlayerPrefsManager.GetSunColor();

		switch (colorSelected)
		{
			case 0:
				Sun0Toggle.isOn = true;
				break;
			case 1:
				Sun1Toggle.isOn = true;
				break;
			case 2:
				Sun2Toggle.isOn = true;
				break;
			case 3:
				Sun3Toggle.isOn = true;
				break;
			// Any saved value outside 0 to 3 falls back to the first sun.
			default:
				Sun0Toggle.isOn = true;
				break;
		}
	}

	private void SelectSun(int sun) {
		PlayerPrefsManager.SetSunColor(sun);
	}
}
