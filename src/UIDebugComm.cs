/*
 * Debug buttons read slider values and pass them as solar-system, sun and swarm indices to the
 * Universe's RemoteMessage methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDebugComm : MonoBehaviour {

	public GameObject InputSolarSystem1;
	public GameObject InputSolarSystem2;
	public GameObject InputSun1;
	public GameObject InputSun2;
	public GameObject InputSwarm1;
	public GameObject universe;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Sun1ToSun2() {

		// Slider values are truncated to int, so 2.7 becomes 2.
		int ss1 = (int)InputSolarSystem1.GetComponent<Slider> ().value;
		int sun1 = (int)InputSun1.GetComponent<Slider> ().value;
		int sun2 = (int)InputSun2.GetComponent<Slider> ().value;

		// Passes the solar-system index first, then the source sun and the target sun.
		universe.GetComponent<Universe> ().RemoteMessageMoveFromSunToSun (ss1, sun1, sun2);

	}

	public void Sun1ToSunRnd() {
		
		int ss1 = (int)InputSolarSystem1.GetComponent<Slider> ().value;
		int sun1 = (int)InputSun1.GetComponent<Slider> ().value;

		// The target is a random point within 5 units of the world origin, not a sun index.
		Vector2 position = Random.insideUnitCircle * 5f;

		// Uses the overload that takes a position instead of a second sun index.
		universe.GetComponent<Universe> ().RemoteMessageMoveFromSunToSun (ss1, sun1, position);

	}

	public void AttackSun1ToSun2() {

		int ss1 = (int)InputSolarSystem1.GetComponent<Slider> ().value;
		int ss2 = (int)InputSolarSystem2.GetComponent<Slider> ().value;
		int sun1 = (int)InputSun1.GetComponent<Slider> ().value;
		int sun2 = (int)InputSun2.GetComponent<Slider> ().value;

		// Two solar-system indices come first, then the attacking and the target sun.
		universe.GetComponent<Universe> ().RemoteMessageAttackFromSunToSun (ss1, ss2, sun1, sun2);

	}

	public void Swarm1ToSun1() {

		int ss1 = (int)InputSolarSystem1.GetComponent<Slider> ().value;
		int swarm1 = (int)InputSwarm1.GetComponent<Slider> ().value;
		int sun1 = (int)InputSun1.GetComponent<Slider> ().value;

		// Both the swarm and the target sun are looked up in the first solar system.
		universe.GetComponent<Universe> ().RemoteMessageMoveSwarmToSun (ss1, swarm1, sun1);

	}

	public void Swarm1ToSun2() {

		int ss1 = (int)InputSolarSystem1.GetComponent<Slider> ().value;
		int ss2 = (int)InputSolarSystem2.GetComponent<Slider> ().value;
		int swarm1 = (int)InputSwarm1.GetComponent<Slider> ().value;
		int sun2 = (int)InputSun2.GetComponent<Slider> ().value;

		// The swarm comes from the first solar system and the target sun from the second.
		universe.GetComponent<Universe> ().RemoteMessageMoveSwarmToEnemySun (ss1, ss2, swarm1, sun2);

	}

}
