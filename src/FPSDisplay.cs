/*
 * Shows a smoothed frame time and frame rate, plus the quantum and sun totals read from the
 * Universe component on the assigned object, as three right-aligned labels near the top of the
 * screen. Update keeps the smoothed value and OnGUI formats and draws it.
 */
using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
	public GameObject universe;
	float deltaTime = 0.0f;
	static int OnGUICounter;

	void Update()
	{
		// Moving average: each frame pulls the estimate 10% toward the latest frame time, so 0.020
		// s followed by a 0.030 s frame becomes 0.021 s.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}

	void OnGUI()
	{
		// The counter is static, so every instance shares it, and the labels are drawn only on
		// every second OnGUI call.
		OnGUICounter++;
		if (OnGUICounter < 2)
			return;

		OnGUICounter = 0;

		int w = Screen.width, h = Screen.height;
		GUIStyle style = new GUIStyle();

		// The three rows start at 2%, 5% and 8% of screen height, and each is 2% of the height
		// tall.
		Rect rect1 = new Rect(0, h * 2 / 100, w, h * 2 / 100);
		Rect rect2 = new Rect(0, h * 5 / 100, w, h * 2 / 100);
		Rect rect3 = new Rect(0, h * 8 / 100, w, h * 2 / 100);
		style.alignment = TextAnchor.LowerRight;
		style.fontSize = h * 3 / 100;
		style.normal.textColor = new Color(1.0f, 1.0f, 11.0f, 1.0f);
		float msec = deltaTime * 1000.0f;
		float fps = 1.0f / (deltaTime);
		string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
		GUI.Label(rect1, text, style);

		int quantumsInCore = universe.GetComponent<Universe> ().GetTotalQuantumsInCore();
		string t2 = string.Format ("{0} Quantums", quantumsInCore);
		GUI.Label(rect2, t2, style);

		int totalSuns = universe.GetComponent<Universe> ().GetTotalSun ();
		string t3 = string.Format ("{0} Suns", totalSuns);
		GUI.Label(rect3, t3, style);


	}
}
