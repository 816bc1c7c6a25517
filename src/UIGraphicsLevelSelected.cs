using UnityEngine;
using UnityEngine.UI;

public class UIGraphicsLevelSelected : UnityEngine.MonoBehaviour {

	int UpdateCounter;

	/// <summary>
	/// The label refreshes every tenth Update; each label keeps its own counter.
	/// </summary>
	void Update () {

		UpdateCounter++;
		if (UpdateCounter < 10)
			return;

		UpdateCounter = 0; 

		this.GetComponent<Text> ().text = "GRAPHICS\nLEVEL\n" + PlayerPrefsManager.GetGraphicsLevel ().ToString();

	}

}
