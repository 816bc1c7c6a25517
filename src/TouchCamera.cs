/*
 * Turns touch input into camera and selection actions. A two-finger pinch pans and zooms the
 * orthographic camera around the fingers. A single finger either taps the Universe or drags out a
 * selection rectangle. Update records the touch-down and drag points in world space, and OnGUI
 * reads them to draw the rectangle while a touch is active. The touch ends when no single finger
 * remains, and Update then decides between click and region select before resetting the shared
 * flags.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TouchCamera : MonoBehaviour {

	public VJHandler jsMovement;
	public Vector3 direction;
	public float MIN_ZOOM = 0.5f;
	public float MAX_ZOOM = 10f;

	public Texture OneTapSelectorTexture;
	public bool avoidDrawRect;

	public GameObject mover;
	public GameObject panelControls;
	public GameObject timeSpeed;
	public GameObject overGO;

	public GameObject universe;
	private Universe universeScript;

	private Vector2 oldTouchVector;
	private Vector2 oldTouchPosition;
	private float oldTouchDistance;
	private Vector2?[] oldTouchPositions = {
		null,
		null
	};

	/// <summary>
	/// World-space points written by Update and read by OnGUI. guiMouseDownDone stays true from the
	/// first frame of a one-finger touch until its release is handled.
	/// </summary>
	public Vector2 guiMouseDownPosition;
	public Vector2 guiMouseDragPosition;
	public bool guiMouseDownDone;

	void Start() {
		
		if (universe != null) {
			universeScript = universe.GetComponentInChildren<Universe> ();
		}

	}

	public void OnGUI() {

		if (!guiMouseDownDone) {
			return;
		}

		if (avoidDrawRect) {
			return;
		}

		Vector3 m_GUIScreenDown = guiMouseDownPosition;
		Vector3 m_GUIScreenDrag = guiMouseDragPosition;

		// Perspective correct stuff!
		Vector3 m_GUIScreenDownPersp = GetComponent<Camera>().WorldToScreenPoint(m_GUIScreenDown);
		// The stored positions are world points, so they go back to screen pixels here. GUI y
		// grows downward, hence Screen.height minus y.
		Vector3 m_GUIScreenDragPersp = GetComponent<Camera>().WorldToScreenPoint(m_GUIScreenDrag);
		float m_PerpScaleX = m_GUIScreenDownPersp.x - m_GUIScreenDragPersp.x;
		float m_PerpScaleY = m_GUIScreenDownPersp.y - m_GUIScreenDragPersp.y;

		// Draw a nice lil box
		Rect m_Selection = new Rect(m_GUIScreenDownPersp.x
			, Screen.height-m_GUIScreenDownPersp.y
			,-m_PerpScaleX
			, m_PerpScaleY);

		// The box is drawn only when the drag spans at least 2 pixels on some axis, so a still tap
		// shows nothing.
		if (Mathf.Abs(m_PerpScaleX) >= 2f || Mathf.Abs(m_PerpScaleY) >= 2f) {
			GUI.DrawTexture(m_Selection, OneTapSelectorTexture);
		}
	}

	void Update() {

		bool hasTouches = false;
		Vector2 touchPosition = Vector2.zero;

		// if two fingers are touching the screen at the same time ...
		switch (Input.touchCount) {
		case 0:
			hasTouches = false;
			break;
		case 1:
			hasTouches = true;
			touchPosition = Input.GetTouch (0).position;
			break;
		// Pinching ends a running one-finger touch through the release branch below, because
		// hasTouches stays false. The same holds for three or more fingers, except after an early
		// return.
		case 2:

			if (universeScript == null) {
				return;
			}

			if (universeScript.GetIsSomethingSelected ())
				return;

			Touch[] touches = Input.touches;
			Vector2 screenDimensions = new Vector2(this.GetComponent<Camera>().pixelWidth, this.GetComponent<Camera>().pixelHeight);

			Touch touchZero = touches [0];
			Touch touchOne = touches [1];

			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

			// translate camera scale according to fingers

			GetComponent<Camera>().transform.position += GetComponent<Camera>().transform.TransformDirection(
				(touchZeroPrevPos + touchOnePrevPos - screenDimensions) * GetComponent<Camera>().orthographicSize / screenDimensions.y);

			// Spreading the fingers from 200 to 220 pixels gives -20 and shrinks the size by 1.0,
			// which zooms in.
			GetComponent<Camera> ().orthographicSize += deltaMagnitudeDiff * 0.05f;
			// The final size lies between MIN_ZOOM-0.001 and MAX_ZOOM-0.001.
			GetComponent<Camera> ().orthographicSize = Mathf.Clamp (
				GetComponent<Camera> ().orthographicSize, MIN_ZOOM, MAX_ZOOM) - 0.001f; // small hack to trigger Zoomer

			GetComponent<Camera>().transform.position -= GetComponent<Camera>().transform.TransformDirection(
				(touchZero.position + touchOne.position - screenDimensions) * GetComponent<Camera>().orthographicSize / screenDimensions.y);
			break;
		default:
			// nothing happens
			break;
		}

		if (hasTouches) {
			if (!guiMouseDownDone) {

				// A touch that starts over the mover, time-speed or controls panel suppresses the
				// rectangle and the region select for this whole touch.
				overGO = Common.GetPointerOverUIObject ();
				if (overGO != null) {
					if (overGO == mover || overGO == timeSpeed || overGO == panelControls) {
						Debug.Log ("SUNW mouseDown over mover");
						avoidDrawRect = true;
					}
				}

				guiMouseDownDone = true;
				// Down and drag start equal, so a touch released without moving has distance 0 and
				// counts as a click.
				guiMouseDownPosition = universeScript.universeCamera.ScreenToWorldPoint (touchPosition);
				guiMouseDragPosition = guiMouseDownPosition;
			}

			else {
				guiMouseDragPosition = universeScript.universeCamera.ScreenToWorldPoint (touchPosition);
				universeScript.mousDragPosition = guiMouseDragPosition;
			}

		} else if (guiMouseDownDone) {
			
			// Movement under 0.1 world units is a click on the Universe, unless the finger is
			// currently over one of the three controls. Larger movement is a region select.
			if ((guiMouseDownPosition - guiMouseDragPosition).magnitude < 0.1f) {
				Debug.Log ("SUNW distance = " + (guiMouseDownPosition - guiMouseDragPosition).magnitude.ToString ());
				overGO = Common.GetPointerOverUIObject ();
				bool avoid = false;
				if (overGO != null) {
					if (overGO == mover || overGO == timeSpeed || overGO == panelControls) {
						avoid = true;
					}
				}
				if (!avoid) {
					universeScript.MouseClickOnUniverse (guiMouseDownPosition);
				}
			} else {

				if (!avoidDrawRect) {
					// Drag !
					Debug.Log ("SUNW MouseSelectedRegion");
					universeScript.MouseSelectedRegion (guiMouseDownPosition, guiMouseDragPosition);
				}
			}

			// Both flags are cleared so the next touch starts fresh.
			guiMouseDownDone = false;
			avoidDrawRect = false;
		}

	}

}
