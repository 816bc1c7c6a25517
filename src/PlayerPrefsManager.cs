/*
 * Stores and reads player settings and progress through PlayerPrefs. Most flags are kept as 1 or
 * 0. A key that was never written reads as 0, so on a fresh install flags are false, counters are
 * 0 and enums fall to the member mapped from 0. Saving level progress also reports the level and
 * milestone achievements to GPGManager.
 */
using UnityEngine;

static class PlayerPrefsManager {

	private const string LASTLEVELPASSED = "LastLevelPassed";

	public static void DeletePlayerPrefs() {
		PlayerPrefs.DeleteAll ();
	}

	public static void SetSaveOff(bool value) {
		PlayerPrefs.SetInt("SaveOff", value ? 1 : 0);
	}

	public static bool GetSaveOff() {
		// A missing key reads 0, so this is false until SetSaveOff(true) is called.
		return (PlayerPrefs.GetInt("SaveOff") == 1) ? true : false;
	}

	public static void SetSaveCounter(int value) {
		PlayerPrefs.SetInt("SaveCounter", value);
	}

	public static int GetSaveCounter() {
		return PlayerPrefs.GetInt("SaveCounter");
	}

	public static void Set_Post_achievement_black_hole() {
		PlayerPrefs.SetInt("AchievementBlackHole", 1);
	}

	public static bool Get_Post_achievement_black_hole() {
		return (PlayerPrefs.GetInt("AchievementBlackHole") == 1) ? true : false;
	}
		
	public static void SetRateOff(bool value) {
		PlayerPrefs.SetInt("RateOff", value ? 1 : 0);
	}

	public static bool GetRateOff() {
		return (PlayerPrefs.GetInt("RateOff") == 1) ? true : false;
	}

	public static void SetRateCounter(int value) {
		PlayerPrefs.SetInt("RateCounter", value);
	}

	public static int GetRateCounter() {
		return PlayerPrefs.GetInt ("RateCounter");
	}
		
	public static void SetCycle(bool value) {
		PlayerPrefs.SetInt("Cycle", value ? 1 : 0);
	}

	public static bool GetCycle() {
		return (PlayerPrefs.GetInt("Cycle") == 1) ? true : false;
	}

	public static void SetMute(bool value) {
		PlayerPrefs.SetInt("Mute", value ? 1 : 0);
	}

	public static bool GetMute() {
		return (PlayerPrefs.GetInt("Mute") == 1) ? true : false;
	}

	/// <summary>
	/// Each message ID gets its own key, e.g. ID "7" uses "Message7".
	/// </summary>
	public static void SetCustomMessageRead(string ID) {
		PlayerPrefs.SetInt ("Message" + ID, 1);
	}

	public static bool GetCustomMessageRead(string ID) {
		return (PlayerPrefs.GetInt("Message" + ID) == 1) ? true : false;
	}

	public static void SetPinPowerFrame(bool value) {
		PlayerPrefs.SetInt("PinPowerFrame", value ? 1 : 0);
	}

	public static bool GetPinPowerFrame() {
		return (PlayerPrefs.GetInt("PinPowerFrame") == 1) ? true : false;
	}

	public static void SetGraphicsLevel(Common.GraphicsLevel level) {
		PlayerPrefs.SetInt ("GraphicsLevel", (int) level);
	}

	/// <summary>
	/// Maps the stored integer 0 to HIGH, 1 to MEDIUM, 2 to LOW and 3 to AUTO. Any other number,
	/// such as 9, gives AUTO. A missing key reads 0 and gives HIGH.
	/// </summary>
	public static Common.GraphicsLevel GetGraphicsLevel() {
		int value = PlayerPrefs.GetInt ("GraphicsLevel");

		if (value == 0) {
			return Common.GraphicsLevel.HIGH;
		} else if (value == 1) {
			return Common.GraphicsLevel.MEDIUM;
		} else if (value == 2) {
			return Common.GraphicsLevel.LOW;
		}
		else if (value == 3) {
			return Common.GraphicsLevel.AUTO;
		}
		return Common.GraphicsLevel.AUTO;
	}

	/// <summary>
	/// Checks the value decoded by GetSunSelection, so an unknown stored number counts as SINGLE
	/// here.
	/// </summary>
	public static bool IsSunSelectionMultiple() {
		return (GetSunSelection () == Common.SunSelection.MULTIPLE) ? true : false;
	}

	public static void SetSunSelection(Common.SunSelection selection) {
		PlayerPrefs.SetInt ("SunSelection", (int) selection);
	}

	/// <summary>
	/// Maps 0 to SINGLE and 1 to MULTIPLE. Any other stored number falls back to SINGLE.
	/// </summary>
	public static Common.SunSelection GetSunSelection() {
		int value = PlayerPrefs.GetInt ("SunSelection");

		if (value == 0) {
			return Common.SunSelection.SINGLE;
		} else if (value == 1) {
			return Common.SunSelection.MULTIPLE;
		} 
		return Common.SunSelection.SINGLE;
	}

	/// <summary>
	/// SEL is the member that counts as multiple selection here.
	/// </summary>
	public static bool IsQuantumSelectionMultiple() {
		return (GetQuantumSelection () == Common.QuantumSelection.SEL) ? true : false;
	}

	public static void SetQuantumSelection(Common.QuantumSelection selection) {
		PlayerPrefs.SetInt ("QuantumSelection", (int) selection);
	}

	public static Common.QuantumSelection GetQuantumSelection() {
		int value = PlayerPrefs.GetInt ("QuantumSelection");

		if (value == 0) {
			return Common.QuantumSelection.FIXED;
		} else if (value == 1) {
			return Common.QuantumSelection.SEL;
		}
		return Common.QuantumSelection.FIXED;
	}

	public static void SetDifficultSelection(Common.DifficultSelection selection) {
		PlayerPrefs.SetInt ("DifficultSelection", (int) selection);
	}

	/// <summary>
	/// Maps 0 to NORMAL, 1 to EASY and 2 to HARD. Any other number falls back to NORMAL.
	/// </summary>
	public static Common.DifficultSelection GetDifficultSelection() {
		int value = PlayerPrefs.GetInt ("DifficultSelection");

		if (value == 0) {
			return Common.DifficultSelection.NORMAL;
		} else if (value == 1) {
			return Common.DifficultSelection.EASY;
		} else if (value == 2) {
			return Common.DifficultSelection.HARD;
		} 
		return Common.DifficultSelection.NORMAL;
	}

	public static void IncreaseAttemptCounter(Common.Constellation level) {
		string attemptCounter = "AttemptCounter" + level.ToString ();

		// The read defaults to 1, so the first increase for a level stores 2.
		int counter = PlayerPrefsManager.GetAttemptCounter (level) + 1;
		PlayerPrefs.SetInt (attemptCounter, counter);
	}

	public static int GetAttemptCounter(Common.Constellation level) {
		string attemptCounter = "AttemptCounter" + level.ToString ();
		// A level with no stored count reports 1, not 0.
		return PlayerPrefs.GetInt (attemptCounter, 1);
	}

	/// <summary>
	/// Stored progress only ever rises. A value lower than the saved one is not written, and in
	/// that case GPGSetLevelReached is not called either.
	/// </summary>
	public static void SetLastLevelPassed(int value) {
		
		int lastLevelPassed = PlayerPrefs.GetInt (LASTLEVELPASSED);

		// Equal values are written again too. After the write, a read-back that differs raises an
		// exception before GPG is told.
		if (value >= lastLevelPassed) {

			PlayerPrefs.SetInt (LASTLEVELPASSED, value);

			// Check that registering was OK
			if (PlayerPrefs.GetInt (LASTLEVELPASSED) != value) {
				throw new System.Exception("Error during SetLastLevelPassed");
			} 
			GPGManager.Instance.GPGSetLevelReached (value);

		}

		// The achievement checks run even when the write was skipped. For example, value 30 with
		// 40 already saved still posts Zodiacus and Tolemaeus.
		if (value >= 11) {

			// Post achievement about Zodiacus
			GPGManager.Instance.Post_achievement_zodiacus();

		}

		if (value >= 23) {

			// Post achievement about Tolemaeus
			GPGManager.Instance.Post_achievement_tolemaeus();

		}

		if (value >= 35) {

			// Post achievement about Orbitus
			GPGManager.Instance.Post_achievement_orbitus();

		}

		if (value >= 47) {

			// Post achievement about Einstein-Rosen
			GPGManager.Instance.Post_achievement_einsteinrosen();

		}

		if (value >= 59) {

			// Post achievement about Magnetar
			GPGManager.Instance.Post_achievement_magnetar();

		}

	}

	public static int GetLastLevelPassed() {
		
		// 107 is the latest constellation currently saved
		int lastLevelPassed = PlayerPrefs.GetInt (LASTLEVELPASSED);
		// Reported progress is capped at 107, so a saved 120 returns 107 while the stored value
		// stays 120.
		return (lastLevelPassed > 107) ? 107 : lastLevelPassed;
	}

	public static void SetSunColor(int value) {
		PlayerPrefs.SetInt ("SunColor", value);
	}

	public static int GetSunColor() {
		return PlayerPrefs.GetInt ("SunColor");
	}

	public static void SetIsGPGSigned(bool value) {
		// Exceptions from PlayerPrefs are swallowed, so a failed write leaves the previous value
		// in place without notice.
		try {
			if (value) {
				PlayerPrefs.SetInt ("isGPGSigned", 1);
			} else {
				PlayerPrefs.SetInt ("isGPGSigned", 0);
			}
		}
		catch (System.Exception) {}
	}

	public static bool GetIsGPGSigned() {
		// Reads with an explicit default of 0, so this is false until a sign-in has been saved.
		return (PlayerPrefs.GetInt ("isGPGSigned", 0) == 1);
	}

	public static void SetGPGExit(bool value) {
		try {
			if (value) {
				PlayerPrefs.SetInt ("isGPGExit", 1);
			} else {
				PlayerPrefs.SetInt ("isGPGExit", 0);
			}
		}
		catch (System.Exception) {}
	}

	public static bool GetGPGExit() {
		return (PlayerPrefs.GetInt ("isGPGExit", 0) == 1);
	}
}
