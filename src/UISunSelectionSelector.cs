using UnityEngine;
using UnityEngine.UI; //required for UI Text and build settings

class UISunSelectionSelector : MonoBehaviour {

	public Text SelectionText;
	
	// Update is called once per frame
	void Update () {
		UpdateText();
	}

	public void SetSunSelectionSingle() {
		PlayerPrefsManager.SetSunSelection(Common.SunSelection.SINGLE);
	}

	/// <summary>
	/// Multiple-sun selection forces SEL quantum selection, the counterpart of the rule in
	/// UIQuantumSelection.
	/// </summary>
	public void SetSunSelectionMultiple() {
		PlayerPrefsManager.SetSunSelection(Common.SunSelection.MULTIPLE);
		//can not be FIXED bcos FIXED may have multiple suns
		PlayerPrefsManager.SetQuantumSelection(Common.QuantumSelection.SEL); 
	}

	private void UpdateText() {
	
		var selectedOption = PlayerPrefsManager.GetSunSelection();

		if(selectedOption == Common.SunSelection.SINGLE) {
			SelectionText.text = "SINGLE";
		} else 
		{
			SelectionText.text = "MULTIPLE";
		}
	
	}
}
