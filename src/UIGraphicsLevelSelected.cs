using UnityEngine;
using UnityEngine.UI;

public class UIGraphicsLevelSelected : UnityEngine.MonoBehaviour {

	static int UpdateCounter;

	/// <summary>
	/// The label refreshes every tenth Update; the counter is static and shared by all instances.
	/// </summary>
	void Update () {

		UpdateCounter++;
		if (UpdateCounter < 10)
			return;

		UpdateCounter = 0; 

		this.GetComponent<Text> ().text = "GRAPHICS\nLEVEL\n" + PlayerPrefsManager.GetGraphicsLevel ().ToString();

	}

}
