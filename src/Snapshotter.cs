/*
 * Captures screenshots on timers, controlled by public toggles. One timer can save a single image
 * named after the constellation, and the other saves numbered time-lapse frames.
 */
using UnityEngine;
using System.IO;

public class Snapshotter : MonoBehaviour {

	bool firstSnapshot;
	int fileID;
	int timeLapseID;
	public bool SaveSnapshot;
	public bool SaveConstellationSnapshot;
	public bool SaveTimeLapse;
	public bool OverrideConstellation;
	public string OverrideConstellationName;

	void Start() {
		InvokeRepeating ("Snapshot", 5.0f, 5.0f);
		// The first capture is after 1 s, then every 0.1 s.
		InvokeRepeating ("TimeLapse", 1.0f, 0.1f);  // snapshot every 100 ms = 10 frame per sec
	}

	void TimeLapse() {

		if (!SaveTimeLapse)
			return;

		// Probes increasing numbers until a name is free. If TL1.png and TL2.png exist, it writes
		// TL3.png.
		do {
			timeLapseID++;
		}
		while (File.Exists("TL" + timeLapseID + ".png"));
		Application.CaptureScreenshot ("TL" + timeLapseID + ".png");
	}

	void Snapshot() {

		if (!SaveSnapshot) {
			return;
		}

		// Only one constellation image is taken. If SaveConstellationSnapshot is off,
		// firstSnapshot stays false and the check repeats every 5 s.
		if (!firstSnapshot) {

			if (SaveConstellationSnapshot) {
				if (!OverrideConstellation) {
					OverrideConstellationName = Common.constellationToStart.ToString ().ToLower ();
				}
				Application.CaptureScreenshot (OverrideConstellationName + ".png");

				firstSnapshot = true;
			} 
		}
	}

}
