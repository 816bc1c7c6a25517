/*
 * Drifts the object at a velocity that eases toward a random target. A new target is picked
 * whenever the next step would leave the PolygonCollider2D on the grandparent object, which Start
 * requires.
 */
using UnityEngine;

public class QuantumIntro : MonoBehaviour {

	public float speed; // velocity parameter
	
	private UnityEngine.Vector2 Speed;
	public float speedX;
	public float speedY;
	private float speedMult;
	private float radius = 0.2f;
	private PolygonCollider2D bounds;
	
	private UnityEngine.GameObject letter;
	private UnityEngine.Vector3 destination;
	private float startTime;
	
	private Vector2 speedNow;
	// Use this for initialization
	void Start ()
	{
		transform.localScale = Common.QUANTUM_INTRO_SIZE;
		speed = 20f;
		startTime = Time.time;
		magnitude = 999f;
		newSpeed();

		bounds = transform.parent.transform.parent.GetComponent<PolygonCollider2D>();



	}
	
	// Update is called once per frame
	void Update ()
	{
		int count = 0;
		float calcX = 0;
		float calcY = 0;

		// startTime begins at Time.time and gains 1/60 per second. As a Lerp fraction it is
		// clamped to 1, so an object started after one second snaps straight to its target speed.
		startTime +=  Time.deltaTime/60;
		speedNow = Vector2.Lerp(speedNow, Speed, startTime);

		while (true){
			count++;
			// After 99 failed tries, the last computed step is applied even though it lands
			// outside the bounds.
			if(count >= 100)
				break;
			
			calcX = Time.deltaTime    * speedNow.x;
			calcY = Time.deltaTime    * speedNow.y;
			
			if(bounds.OverlapPoint(new Vector2(transform.position.x +calcX + radius, transform.position.y + calcY)))
				break;
			else{
				newSpeed();
				speedNow = Vector2.Lerp(speedNow, Speed, startTime);
			}
				
		}
		transform.Translate(calcX, calcY, 0);
			
	}
	
	public float magnitude;
	
	void newSpeed()
	{
		// The integer Range gives -20 to 19; dividing by 20 gives -1 to 0.95 per axis.
		speedX = Random.Range(-20, 20)/speed;
		speedY = Random.Range(-20, 20)/speed;
		Speed = new Vector2(speedX, speedY);
	}

	
	
}
