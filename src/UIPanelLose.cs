/*
 * Controls the lose panel. Start shows the current constellation's name in capitals and finds the
 * analytics object. Exit returns to the Intro scene after showing an interstitial ad and logging
 * that request. Show and Hide play the panel's Animator states.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; //required for UI Text and build settings
using UnityEngine.Advertisements; //required for showing video ads

public class UIPanelLose : MonoBehaviour {

    public Text title;

    public GameObject GA;

    // Use this for initialization
    void Start () {

        if (title != null) {
            title.text = Common.constellationToStart.ToString().ToUpper();
        }

        var ga = FindObjectOfType<GoogleAnalyticsV3>();
        if (ga != null) {
            GA = FindObjectOfType<GoogleAnalyticsV3>().gameObject;
        }

    }

	public void Exit() {

        Common.LoadLevelMenu = true;

		// Time.timeScale carries over between scenes, so it is reset to 1 here and the next scene
		// runs at normal speed.
		Time.timeScale = 1;

		Common.ADS ad = AdMobManager.ShowInterstitial();

        //GA
        if (GA != null) {
            // The ad result from ShowInterstitial becomes the event label; nothing is logged
            // unless Start found an analytics object.
            GA.GetComponent<GoogleAnalyticsScript>().LogEvent(Common.GACategory.ADS.ToString(), Common.GAAction.REQUEST.ToString(), ad.ToString(), 1f);
        }

        Application.LoadLevel("Intro");
	}

	public void Hide() {
		GetComponent<Animator>().Play("UIPanelPinnedExit");
	}

	public void Show() {
		GetComponent<Animator>().Play("UIPanelPinnedEntrance");
	}

}
