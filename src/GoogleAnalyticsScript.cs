/*
 * Sends analytics for the scene this component sits in. On Start it names the screen after the
 * loaded scene and the starting constellation. LogEvent reports each event to the
 * GoogleAnalyticsV3 tracker when one is set, and always to Unity Analytics.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class GoogleAnalyticsScript : MonoBehaviour {

    public GoogleAnalyticsV3 ga;

    void Start() {
        if (ga != null) {
                     
            ga.bundleVersion = Application.version.ToString();
            string screenLevelLabel = Application.loadedLevelName + " " + Common.constellationToStart.ToString();
            ga.LogScreen(screenLevelLabel);
        }
    }
    public void LogEvent(string eventCategory, string eventAction, string eventLabel, float value) {
        if (ga != null) {
            // The float value is cast to long, which drops the fraction (1.9 becomes 1); the Unity
            // Analytics event below keeps the float.
            ga.LogEvent(eventCategory, eventAction, eventLabel, (long)value);
        }

        // Unity Analytics
        // Events logged without a label are named after their action.
        string eventName = string.IsNullOrEmpty(eventLabel) ? eventAction : eventLabel;
        Dictionary<string, object> dict = new Dictionary<string, object>();
        dict.Add("category", eventCategory);
        dict.Add("action", eventAction);
        dict.Add("label", eventLabel);
        dict.Add("value", value);
        Analytics.CustomEvent(eventName, dict);
    }
}
