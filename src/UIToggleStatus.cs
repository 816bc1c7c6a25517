using UnityEngine;
using UnityEngine.UI; //required for UI Text and build settings

/// <summary>
/// Shows exactly one of the On and Off objects; On's active state is the toggle state.
/// </summary>
public class UIToggleStatus : MonoBehaviour {
    
    public GameObject On;
    public GameObject Off;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    public void Toggle() {
        if(On.activeSelf) {
            SetOff();
        }
        else {
            SetOn();
        }
    }

    public void SetOff() {
        On.SetActive(false);
        Off.SetActive(true);
    }

    public void SetOn() {
        // Off is deactivated before On is activated, so both are never shown together.
        Off.SetActive(false);
        On.SetActive(true);
    }

}
