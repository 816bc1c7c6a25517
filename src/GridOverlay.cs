/*
 * Copies a horizontal and a vertical line template at fixed spacings to build a grid when the
 * scene starts.
 */
using UnityEngine;

public class GridOverlay : MonoBehaviour {

	public GameObject LineH;
	public int SpaceH;
	public GameObject LineV;
	public int SpaceV;

	// Use this for initialization
	void Start () {

		// The index runs from -25 to 24 and skips 0, giving 49 copies per axis. With SpaceH = 2,
		// they sit at x = -50 … 48.
		for (int i = -25; i < 25; i++) {

			if (i != 0) {
				GameObject newLine = Instantiate (LineH, new Vector2 (i * SpaceH, 0), LineH.transform.rotation) as GameObject;
				newLine.transform.parent = LineH.transform.parent;
			}

		}

		for (int i = -25; i < 25; i++) {

			if (i != 0) {
				GameObject newLine = Instantiate (LineV, new Vector2 (0, i * SpaceV), LineV.transform.rotation) as GameObject;
				// Vertical copies are also placed under the horizontal template's parent.
				newLine.transform.parent = LineH.transform.parent;
			}

		}

	}
	
	// Update is called once per frame
	void Update () {

	}
}
