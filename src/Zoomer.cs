using UnityEngine;

/* attach this script to your main camera: it allows
 * zooming with the scroll wheel */
public class Zoomer : MonoBehaviour {
    /// <summary>
    /// Step in orthographic size for each wheel event.
    /// </summary>
    float wheelZoom = .25f; // amount to zoom with scroll wheel
    float wheelSpeed = 3;
    public float xCenter, yCenter;
    public bool centerAcquired;
    public float actualZoom;
    const float MIN_ZOOM = 0.5f, MAX_ZOOM = 10f; // zoom range
    public float wheelX, wheelY;
    public Vector3 MousePosition;

	void Start () {
        // With amount 0 the camera does not move, but a starting size outside MIN_ZOOM..MAX_ZOOM
        // is clamped into range.
        ZoomOrthoCamera(Camera.main.ScreenToWorldPoint(Input.mousePosition), 0f);
	}
	
	void Update () {
        // zoom using scroll wheel
        if (Input.GetAxis("Mouse ScrollWheel") > 0)
            ZoomOrthoCamera(Camera.main.ScreenToWorldPoint(Input.mousePosition), wheelZoom); // zoom in
        if (Input.GetAxis("Mouse ScrollWheel") < 0)
            ZoomOrthoCamera(Camera.main.ScreenToWorldPoint(Input.mousePosition), -wheelZoom); // zoom out
	}

    /* increment (or decrement) the zoom level, for instance
     * by mouse wheel, retaining view of point of interest*/
    void ZoomOrthoCamera(Vector3 positionCenter, float amount)
    {
        // calculate fraction to adjust camera position to point of interest
        float poiAdjustment = 1 / GetComponent<Camera>().orthographicSize * amount;
        // calculate size of camera rectangle
        float zoom = GetComponent<Camera>().orthographicSize - amount;
        // restrict it to given range
        zoom = Mathf.Clamp(zoom, MIN_ZOOM, MAX_ZOOM);
        // save result
        actualZoom = zoom;
        // The shift is amount / size. At size 5 with a 0.25 step, the camera moves 5% of the way
        // toward the cursor point.
        if (zoom != GetComponent<Camera>().orthographicSize) // if it has changed
        {
            // shift camera toward or away from point of interest...
            transform.position += (positionCenter - transform.position) * poiAdjustment;
            // ...and change camera rectangle size
            GetComponent<Camera>().orthographicSize = zoom;
        }
    }
}
