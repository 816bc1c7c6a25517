/*
 * At Start, reads the positions of SunDestroyer objects placed under Universe, grouped by
 * LevelBuilderID 1 to 4, and turns them into C# source lines that rebuild that layout. All the
 * lines are logged as one Debug.Log block that can be copied into level code. In each group the
 * first sun found becomes an AddSolarSystem call, and every later one becomes an AddSun on that
 * system. Positions are snapped with round025. Nothing runs per frame.
 */
using System;
using System.Linq; //for extension Enumerable
using UnityEngine;

public class UILevelBuilder : MonoBehaviour {

	public GameObject Universe;

	// Use this for initialization
	void Start () {

		string logs = string.Empty;

		//Constellation 1

		bool first = true;

		// Suns are taken in the order GetComponentsInChildren returns them, so the first one with
		// this ID becomes the system's starting sun. A group with no suns adds no lines.
		foreach (SunDestroyer sun in Universe.GetComponentsInChildren<SunDestroyer>().Where(s => s.LevelBuilderID == 1))
		{

			string line = string.Empty;

			if(first) {
				// Only group 1 uses system index 0 and the flags true, false, false; groups 2 to 4
				// use indices 1 to 3 with false, true, false.
				line = string.Format("solarSystem = AddSolarSystem(0, new Vector2({0}f, {1}f), true, false, false);",
				                     round025(sun.transform.position.x), round025(sun.transform.position.y));
				first = false;
			}
			else {
				line = string.Format("solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2({0}f, {1}f));",
				                     round025(sun.transform.position.x), round025(sun.transform.position.y));
			}

			// Each statement ends with Environment.NewLine so the logged block pastes as separate
			// lines.
			logs += line + Environment.NewLine;
	    }

		//Constellation 2

		first = true;

		foreach (SunDestroyer sun in Universe.GetComponentsInChildren<SunDestroyer>().Where(s => s.LevelBuilderID == 2))
		{
			
			string line = string.Empty;
			
			if(first) {
				line = string.Format("solarSystem2 = AddSolarSystem(1, new Vector2({0}f, {1}f), false, true, false);",
				                     round025(sun.transform.position.x), round025(sun.transform.position.y));
				first = false;
			}
			else {
				line = string.Format("solarSystem2.GetComponent<SolarSystem>().AddSun(false, true, new Vector2({0}f, {1}f));",
				                     round025(sun.transform.position.x), round025(sun.transform.position.y));
			}

			logs += line + Environment.NewLine;
	    }

		//Constellation 3

		first = true;

		foreach (SunDestroyer sun in Universe.GetComponentsInChildren<SunDestroyer>().Where(s => s.LevelBuilderID == 3))
		{
			
			string line = string.Empty;
			
			if(first) {
				line = string.Format("solarSystem3 = AddSolarSystem(2, new Vector2({0}f, {1}f), false, true, false);",
				                     round025(sun.transform.position.x), round025(sun.transform.position.y));
				first = false;
			}
			else {
				line = string.Format("solarSystem3.GetComponent<SolarSystem>().AddSun(false, true, new Vector2({0}f, {1}f));",
				                     round025(sun.transform.position.x), round025(sun.transform.position.y));
			}

			logs += line + Environment.NewLine;
	    }

		//Constellation 4

		first = true;

		foreach (SunDestroyer sun in Universe.GetComponentsInChildren<SunDestroyer>().Where(s => s.LevelBuilderID == 4))
		{
			
			string line = string.Empty;
			
			if(first) {
				line = string.Format("solarSystem4 = AddSolarSystem(3, new Vector2({0}f, {1}f), false, true, false);",
				                     round025(sun.transform.position.x), round025(sun.transform.position.y));
				first = false;
			}
			else {
				line = string.Format("solarSystem4.GetComponent<SolarSystem>().AddSun(false, true, new Vector2({0}f, {1}f));",
				                     round025(sun.transform.position.x), round025(sun.transform.position.y));
			}

			logs += line + Environment.NewLine;
	    }

		Debug.Log(logs);
			
	}

	/// <summary>
	/// Snaps to a multiple of 0.25 by truncating toward zero: 1.37 times 4 is 5.48, cast to 5,
	/// divided by 4 gives 1.25; -1.37 gives -1.25.
	/// </summary>
	float round025(float value) {
		return (int)(value * 4) / 4f;
	}

	void Update () {
	    
	}
}
