using UnityEngine;
using UnityEngine.UI; //required for UI Text and build settings

public class UIQuantumSelection : MonoBehaviour {

	public Text SelectionText;
	
	// Update is called once per frame
	void Update () {
		UpdateText();
	}

	/// <summary>
	/// FIXED forces single-sun selection, keeping the two settings consistent;
	/// UISunSelectionSelector enforces the reverse.
	/// </summary>
	public void SetQuantumSelectionFixed() {
		PlayerPrefsManager.SetQuantumSelection(Common.QuantumSelection.FIXED);
		//can not be multiple sun bcos SEL may selects multiple suns
		PlayerPrefsManager.SetSunSelection(Common.SunSelection.SINGLE); 
	}

	public void SetQuantumSelectionSel() {
		PlayerPrefsManager.SetQuantumSelection(Common.QuantumSelection.SEL);
	}

	/// <summary>
	/// Any value other than FIXED displays as SELECT.
	/// </summary>
	private void UpdateText() {

		var selectedOption = PlayerPrefsManager.GetQuantumSelection();

		if(selectedOption == Common.QuantumSelection.FIXED) {
			SelectionText.text = "FIXED";
		}
		else
		{
			SelectionText.text = "SELECT";
		}
		
	}
}
