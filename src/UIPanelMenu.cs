/*
 * In-game menu panel opened and closed through Toggle. While the menu is open, Toggle also hides
 * the pinned power panel, and it brings it back on close. Exit, RestartLevel and CloseTutorial
 * load scenes. Pin and ZeroCamera do their work and then close the menu with Toggle. WinDebug
 * flags the Universe as won.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; //required for UI Text and build settings
using UnityEngine.Advertisements; //required for showing video ads

public class UIPanelMenu : MonoBehaviour 
{
	public Camera UniverseCamera;
	public GameObject PinnedPanel;

	/// <summary>
	/// Whether the menu is open; Toggle flips it before picking the animation.
	/// </summary>
	bool active = false;

    public GameObject GA;

    // Use this for initialization
	void Start () {
      
        var ga = FindObjectOfType<GoogleAnalyticsV3>();
        if (ga != null) {
            GA = FindObjectOfType<GoogleAnalyticsV3>().gameObject;
        }

    }

    public void Pin() {
        PinnedPanel.GetComponent<UIPowerShower>().Show(true);
        // Show(true) runs before Toggle so the pinned panel is already marked active, which lets
        // Toggle's TempShow play its entrance when the menu closes.
        PlayerPrefsManager.SetPinPowerFrame(true);
        Toggle();
    }

	public void CloseTutorial() {
		Application.LoadLevel("Intro");
	}

	public void Exit() {

        Common.LoadLevelMenu = true;

		// The tutorial skips both the interstitial and its analytics event.
		if(!Common.isTutorial) {

			Common.ADS ad = AdMobManager.ShowInterstitial();

            //GA
            if (GA != null) {
                GA.GetComponent<GoogleAnalyticsScript>().LogEvent(Common.GACategory.ADS.ToString(), Common.GAAction.REQUEST.ToString(), ad.ToString(), 1f);
            }

		}

		Time.timeScale = 1;
				
		Application.LoadLevel("Intro");
	}

	public void Toggle() {

		// In the tutorial the menu never opens or closes, so active stays false.
		if(Common.isTutorial) return;

		active = !active;

		if(active) {
			GetComponent<Animator>().Play("UIPanelEntrance");
			if(PinnedPanel != null) {
				PinnedPanel.GetComponent<UIPowerShower>().TempHide();
			}
		}
		else {
			GetComponent<Animator>().Play("UIPanelExit");
			if(PinnedPanel != null) {
				PinnedPanel.GetComponent<UIPowerShower>().TempShow();
			}
		}
	}

	public void RestartLevel() {
		Application.LoadLevel("Game");
	}
	
	public void ZeroCamera() {
		UniverseCamera.transform.eulerAngles = new Vector3(0,0,0);
		// Only x and y are reset; z is kept so the camera stays at its depth.
		UniverseCamera.transform.position = new Vector3(0, 0, UniverseCamera.transform.position.z);
		UniverseCamera.orthographicSize = Common.ORTO_SIZE_DEFAULT;
		Toggle();
	}

	public void WinDebug() {

		FindObjectOfType<Universe>().debugWinner = true;

	}
}
