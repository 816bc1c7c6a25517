/*
 * Shows the saved difficulty in a label, and offers one button handler per level that saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDifficultSelection : UnityEngine.MonoBehaviour {

	public Text SelectionText;

	/// <summary>
	/// The text is re-read from PlayerPrefs every frame, so a button press shows on the next frame.
	/// </summary>
	void Update () {
		UpdateText ();
	}

	public void SetDifficultSelectionEasy() {
		PlayerPrefsManager.SetDifficultSelection (Common.DifficultSelection.EASY);
	}

	public void SetDifficultSelectionNormal() {
		PlayerPrefsManager.SetDifficultSelection (Common.DifficultSelection.NORMAL);
	}

	public void SetDifficultSelectionHard() {
		PlayerPrefsManager.SetDifficultSelection (Common.DifficultSelection.HARD);
	}

	private void UpdateText() {
		// There is no default case, so a value outside these three leaves the text unchanged.
		switch (PlayerPrefsManager.GetDifficultSelection()) {
		case Common.DifficultSelection.NORMAL:
			SelectionText.text = "NORMAL";
			break;
		case Common.DifficultSelection.EASY:
			SelectionText.text = "EASY";
			break;
		case Common.DifficultSelection.HARD:
			SelectionText.text = "HARD";
			break;
		}
	}


}
