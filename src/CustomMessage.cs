/*
 * Shows a one-time popup text fetched from MessageURL, for players whose last passed level is
 * above 5. Start downloads it, then three seconds later UpdateUI parses it into a title, a body,
 * two button labels and an action URL, and shows UI only if that message ID was never marked read.
 * DoAction and Close log an event through GA when it is set and then hide UI; DoAction opens the
 * stored URL first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using DoozyUI;
using System.Collections.Generic;

public class CustomMessage: MonoBehaviour {

    public GameObject GA;
    public GameObject UI;
    public Text Title;
    public Text Message;
    public Button Button1;
    public Button Button2;
    public string DoActionURL;

    public string MessageURL = "https://messages.example/sunwars/message.txt";
    private WWW www;

    // Use this for initialization
    IEnumerator Start () {
        if (PlayerPrefsManager.GetLastLevelPassed() > 5) {
            Debug.Log("SUNW querying server "+ MessageURL);
            www = new WWW(MessageURL);
            yield return www;
            Debug.Log("SUNW www arrived");
            Invoke("UpdateUI", 3f);
        } else {
            yield return null;
        }
	}

    void UpdateUI() {
        try {
            string txt = www.text;
            Debug.Log("SUNW received message " + txt);
            // Fields are split on '_', so "ID3_Hi_News_Go_Skip_target" gives id ID3, title Hi,
            // body News, labels Go and Skip, and action target. Fewer than six fields throws, and
            // the catch leaves UI hidden.
            string[] splittedTxt = txt.Split('_');
            string id = splittedTxt[0];

            if (id.StartsWith("ID")) {

                Title.text = splittedTxt[1];
                Message.text = splittedTxt[2];
                Button1.GetComponentInChildren<Text>(true).text = splittedTxt[3];
                Button2.GetComponentInChildren<Text>(true).text = splittedTxt[4];
                DoActionURL = splittedTxt[5];

                // The ID is marked read as soon as it is shown, so each ID appears at most once,
                // even if neither button is pressed.
                if (!PlayerPrefsManager.GetCustomMessageRead(id)) {
                    UI.SetActive(true);
                    PlayerPrefsManager.SetCustomMessageRead(id);
                }

            }

        } catch (System.Exception ex) {

        }
    }

    public void DoAction() {
        if (GA != null) {
            GA.GetComponent<GoogleAnalyticsScript>().LogEvent(
                      Common.GACategory.MESSAGE.ToString(),
                      Common.GAAction.BUTTON1.ToString(),
                      string.Empty,
                      1);
        }

        Application.OpenURL(DoActionURL);
        UI.SetActive(false);
    }

    public void Close() {
        if (GA != null) {
            GA.GetComponent<GoogleAnalyticsScript>().LogEvent(
                       Common.GACategory.MESSAGE.ToString(),
                       Common.GAAction.BUTTON2.ToString(),
                       string.Empty,
                       1);
        }

        UI.SetActive(false);
    }

    // Update is called once per frame
    void Update () {
	
	}
}
