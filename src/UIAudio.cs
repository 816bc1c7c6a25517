/*
 * Keeps the saved mute setting, the global audio volume and the sound label in step through the
 * NoAudio property.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIAudio : UnityEngine.MonoBehaviour {

	public Text Mute;
	private bool _NoAudio;
	
	public bool NoAudio {
		get { return _NoAudio; }
		// Each assignment saves the flag, sets volume to 0 or 1, and updates the label text.
		set { 
			_NoAudio = value;
			Debug.Log ("SUNW NoAudio set to " + _NoAudio.ToString());
			PlayerPrefsManager.SetMute(value);
			if (_NoAudio) {
				AudioListener.volume = 0;
				Mute.text = "SOUND OFF";
			}
			else {
				AudioListener.volume = 1;
				Mute.text = "SOUND ON";
			}
		}
	}

	void Start () {
		this.GetComponentInChildren<Toggle> ().isOn = PlayerPrefsManager.GetMute ();
		// Re-runs the setter with the current field, so the label, volume and saved flag match it
		// after the toggle is set.
		NoAudio = _NoAudio;
	}
}
