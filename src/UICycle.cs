/*
 * Mirrors the saved cycle flag in a UI toggle and saves it when the Cycle property changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICycle : UnityEngine.MonoBehaviour {

	private bool _Cycle;
	
	public bool Cycle {

		get { return _Cycle; }

		set { 
			// Writes only on change, so the self-assignment in Start never touches PlayerPrefs.
			if (_Cycle != value) {

				_Cycle = value;

				PlayerPrefsManager.SetCycle(value);
			}
		}
	}

	void Start () {
		this.GetComponentInChildren<Toggle> ().isOn = PlayerPrefsManager.GetCycle ();
		Cycle = _Cycle;
	}

}
