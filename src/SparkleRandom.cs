/*
 * Repositions, rotates, rescales and replays the SparkleRandom animation on this object at random
 * intervals, rescheduling itself after each shine.
 */
using UnityEngine;

public class SparkleRandom : MonoBehaviour {

    private float sparkleRadius = 7;
    private Vector2 sparkleCenter = new Vector2(0, 0);
	// Use this for initialization
	void Start () {
        Invoke("SparkleShine", UnityEngine.Random.Range(5, 30));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void SparkleShine()
    {
        // Integer Range excludes its upper bound, so scale is 5..19 / 500, that is 0.01 to 0.038;
        // the next delay is 5 to 29 seconds, and the angle is 0 to 359 degrees.
        float scale = UnityEngine.Random.Range(5, 20) / 500f;
        int next = UnityEngine.Random.Range(5, 30);
        float angle = UnityEngine.Random.Range(0, 360);

        // Picks a point in a square of half-width 7 around sparkleCenter, keeping the current z.
        Vector3 newPosition = new Vector3(UnityEngine.Random.Range(sparkleCenter.x - sparkleRadius, sparkleCenter.x + sparkleRadius),
                                          UnityEngine.Random.Range(sparkleCenter.y - sparkleRadius, sparkleCenter.y + sparkleRadius),
                                          this.transform.position.z);

        this.transform.position = newPosition;
        this.transform.localEulerAngles = new Vector3(0, 0, angle);
        this.transform.localScale = new Vector3(scale, scale, scale);

        this.GetComponentInChildren<Animator>().Play("SparkleRandom");

        // Each call schedules the next, so the single Invoke in Start keeps sparkles repeating.
        Invoke("SparkleShine", next);
	}
}
