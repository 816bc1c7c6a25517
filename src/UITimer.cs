using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI; //required for UI Text and build settings

public class UITimer : MonoBehaviour {

    /// <summary>
    /// Static, so the counter is shared by every UITimer instance.
    /// </summary>
    static int UpdateCounter = 0;
    Text textTimer;

    void Start()
	{
		Common.GameTime = 0;
		textTimer = GetComponentInChildren<Text>();
	}

	void Update()
	{

        if(textTimer == null) {
            return;
        }

	    UpdateCounter++;
		Common.GameTime += Time.deltaTime;

		// Time accumulates every frame, but the text is rebuilt only every fifth frame.
		if(UpdateCounter < 5) return;

		UpdateCounter = 0;
		
		int minutes = (int)(Mathf.Round(Common.GameTime) / 60);
		float seconds = (Mathf.Round(Common.GameTime) % 60);

        // The time is rounded to whole seconds first, so 59.6 seconds shows as 01 : 00.
        textTimer.text = string.Format("{0:00} : {1:00}", minutes, seconds);

	}

}
