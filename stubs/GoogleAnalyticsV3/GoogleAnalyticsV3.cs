// Stand-in for the Google Analytics V3 plug-in component: screens and events are written to the
// log instead of being sent.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
    public string bundleVersion;

    public void LogScreen(string title)
    {
        Debug.Log("GA LogScreen " + title + " (version " + bundleVersion + ")");
    }

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
    {
        Debug.Log("GA LogEvent " + eventCategory + " / " + eventAction + " / " + eventLabel + " = " + value);
    }
}
