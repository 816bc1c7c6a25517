/*
 * Mute button built on UIToggleStatus. Start restores the saved mute state with the matching icon
 * and volume. Toggle flips the icon, switches AudioListener.volume between 0 and 1, and saves the
 * result.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIToggleAudio : UIToggleStatus {

    float lastVolume;

    void Start() {
        if(PlayerPrefsManager.GetMute()) {
            SetOff();
            NoAudio();
        }
        else {
            SetOn();
        }
        
        
    }

    /// <summary>
    /// new hides the base Toggle, so this version runs only when called through a UIToggleAudio
    /// reference.
    /// </summary>
    new public void Toggle() {

        base.Toggle();

        if(AudioListener.volume == 0) {
            // Unmuting always returns to full volume 1.
            AudioListener.volume = 1;
            PlayerPrefsManager.SetMute(false);
        }
        else {
            lastVolume = AudioListener.volume;
            AudioListener.volume = 0;
            PlayerPrefsManager.SetMute(true);
        }
    }

    public void NoAudio() {
        AudioListener.volume = 0;
    }


}
