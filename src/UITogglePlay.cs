/*
 * Pause button. Toggle flips the icon, then either stops time while remembering the previous
 * timeScale, or restores that scale and calls Toggle on the menu panel.
 */
using UnityEngine;
using UnityEngine.UI; //required for UI Text and build settings

public class UITogglePlay : UIToggleStatus {

    public GameObject UIPanelMenu;
    float timeScaleBeforePause;

    new public void Toggle() {

        base.Toggle();
        
        if(Time.timeScale != 0) {
            timeScaleBeforePause = Time.timeScale;
            Time.timeScale = 0;
        }
        else {
            Time.timeScale = timeScaleBeforePause;
            this.UIPanelMenu.GetComponent<UIPanelMenu>().Toggle();
        }
       
        
    }
}
