/*
 * Plays a scripted tutorial demo. Start picks one of seven chains by ID. Each chain builds solar
 * systems through universe and then steps itself forward with timed Invoke calls: it feeds suns
 * quanta, fakes mouse presses, drags and releases, taps suns, and finally loads a scene by name.
 * Each step schedules the next one by its method name as a string, so renaming a step silently
 * breaks its chain. The chains share solarSystem, the Item fields and both counters, and the Item
 * fields play different roles in different chains.
 */
using UnityEngine;
using UnityEngine.UI;


public class UITutorialID : MonoBehaviour
{
	/// <summary>
	/// Start calls the method named "Start" followed by this value, so it must match one of Start1
	/// to Start7.
	/// </summary>
	public int ID;
	/// <summary>
	/// Every step reads this without a null check, so it must be set in the inspector or through
	/// LoadUniverse before a chain's first step runs.
	/// </summary>
	public Universe universe = null;
	public SolarSystem solarSystem = null;
	
	/// <summary>
	/// The role of each field depends on the chain. Start4 and Start7 store spawned systems and a
	/// sun in Item1, Item2 and Item4. Item3 to Item7 are shown, hidden and slid as UI objects, so
	/// they must be assigned in the inspector for the chains that use them.
	/// </summary>
	public GameObject Item1 = null, Item2 = null, Item3 = null, Item4 = null, Item5 = null, Item6 = null , Item7 = null;
	
	/// <summary>
	/// Step index of whichever drag loop is running; each loop resets it to 0 before its first
	/// tick.
	/// </summary>
	private int counter1;
	/// <summary>
	/// Holds the camera size during Start7's zoom, then the tick count of its pan.
	/// </summary>
	private float counter2;

	/// <summary>
	/// Starts the demo that ID names, Start1 to Start7, as part of the tutorial: its AI stays still
	/// and it posts no achievements.
	/// </summary>
	void Start()
	{
		Common.isTutorial = true;
		Invoke("Start" + ID, 0f);
	}

	public void LoadUniverse(Universe universe)
	{
		this.universe = universe;
	}
	
	public void CloseTutorial()
	{
		Application.LoadLevel("Tutorial00");
	}
	
	void Start1()
	{
		GameObject go = universe.AddSolarSystem(0, new Vector2(0.0f, 0.0f), true, false, false, true, false, false);	
		solarSystem = go.GetComponentInChildren<SolarSystem>();
		Invoke("Start1_0", 1.0f);		
	}
	
	void Start1_0()
	{
		SunCore sun = solarSystem.GetFirstSun().GetComponentInChildren<SunCore>();
		// Stops the core's own growth first, then adds quanta 20 times; later chains do the same
		// with 45 or 20 per sun.
		sun.StopIncreaseCoreQuantum();
		for (int ii = 0; ii < 20; ++ii)
			sun.AddQuantumToCore();
		Invoke("Start1_1", 3.0f);			
	}
	
	void Start1_1()
	{
		SunCore sun = solarSystem.GetFirstSun().GetComponentInChildren<SunCore>();
		// Sends a swarm from this sun to a new sun at (0, 2), then waits 12 seconds before leaving
		// the scene.
		universe.CreateSwarmFromSunToNewSun(sun, new Vector2(0.0f, 2.0f));	
		Invoke("Start1_2", 12.0f);			
	}
	
	void Start1_2()
	{
		Application.LoadLevel("Tutorial01");
	}
	
	void Start2()
	{
		GameObject go = universe.AddSolarSystem(0, new Vector2(0.0f, 0.0f), true, false, false, true, false, false);	
		solarSystem = go.GetComponentInChildren<SolarSystem>();
		Invoke("Start2_0", 1.0f);		
	}
	
	void Start2_0()
	{
		SunCore sun = solarSystem.GetFirstSun().GetComponentInChildren<SunCore>();
		sun.StopIncreaseCoreQuantum();
		for (int ii = 0; ii < 45; ++ii)
			sun.AddQuantumToCore();
		Invoke("Start2_1", 3.0f);					
	}
	
	void Start2_1()
	{
		// Fakes a drag as MouseDown, then MouseDrag calls 0.1 seconds apart, then MouseUp; the
		// later chains follow the same press, drag, release pattern.
		universe.MouseDown(new Vector2(-1.0f, -1.0f));
		counter1 = 0;
		Invoke("Start2_1_1", 0.1f);				
	}
	
	void Start2_1_1()
	{		
		++counter1;
		// The strict test gives 12 drags: counter1 = 1 yields (-0.9, -0.8) and counter1 = 12
		// yields (0.2, 1.4). Dividing by 10.0f keeps the int counter from truncating.
		if (counter1 < 13)
		{
			float xx = -1.0f + counter1/10.0f;
			float yy = -1.0f + (counter1 * 2.0f)/10.0f;
			universe.MouseDrag(new Vector2(xx, yy));
			Invoke("Start2_1_1", 0.1f);				
		}
		else
			Invoke("Start2_2", 1.0f);											
	}
	
	void Start2_2()
	{
		universe.MouseUp(new Vector2(0.0f, 1.0f));
		Invoke("Start2_3", 1.0f);	
	}
	
	void Start2_3()
	{
		// A press and a release at the same point 0.05 seconds apart act as a single tap.
		universe.MouseDown(new Vector2(0.0f, 3.0f));
		Invoke("Start2_3_1", 0.05f);			
	}
	
	void Start2_3_1()
	{
		universe.MouseUp(new Vector2(0.0f, 3.0f));
		Invoke("Start2_4", 12.0f);								
	}
	
	void Start2_4()
	{
		Application.LoadLevel("Tutorial02");
	}

	void Start3()
	{
		GameObject go = universe.AddSolarSystem(0, new Vector2(-2.0f, 0.0f), true, false, false, true, false, false);	
		solarSystem = go.GetComponentInChildren<SolarSystem>();
		// Adds a second sun at (2, 0) to the same system, so Start3_0 feeds both suns through
		// ListOfSuns.
		solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(2.0f, 0.0f), false);
		Invoke("Start3_0", 1.0f);		
	}
	
	void Start3_0()
	{
		foreach(GameObject sunGO1 in solarSystem.ListOfSuns)
		{
			SunCore sun = sunGO1.GetComponentInChildren<SunCore>();
			sun.StopIncreaseCoreQuantum();
			for (int ii = 0; ii < 45; ++ii)
				sun.AddQuantumToCore();			
		}		
		Invoke("Start3_1", 4.0f);					
	}
	
	void Start3_1()
	{
		universe.MouseDown(new Vector2(3.0f, 1.0f));
		counter1 = 0;
		Invoke("Start3_1_1", 0.1f);				
	}
	
	void Start3_1_1()
	{		
		++counter1;
		// Here counter1 runs to 10 inclusive, with x = 3 - 3c/5 and y = 1 - c/5. The last drag
		// therefore lands on (-3, -1), the point Start3_2 releases at.
		if (counter1 <= 10)
		{
			float xx = 3.0f - (counter1 * 3)/5.0f;
			float yy = 1.0f - counter1/5.0f;
			universe.MouseDrag(new Vector2(xx, yy));
			Invoke("Start3_1_1", 0.1f);				
		}
		else
			Invoke("Start3_2", 1.0f);											
	}
	
	void Start3_2()
	{
		universe.MouseUp(new Vector2(-3.0f, -1.0f));
		Invoke("Start3_3", 1.0f);	
	}
	
	void Start3_3()
	{
		universe.MouseDown(new Vector2(0.0f, 3.0f));
		Invoke("Start3_3_1", 0.05f);			
	}
	
	void Start3_3_1()
	{
		universe.MouseUp(new Vector2(0.0f, 3.0f));
		Invoke("Start3_4", 12.0f);								
	}
	
	void Start3_4()
	{
		Application.LoadLevel("Tutorial03");
	}

	void Start4()
	{
		GameObject go = universe.AddSolarSystem(0, new Vector2(-1.0f, 0.0f), true, false, false, true, false, false);	
		solarSystem = go.GetComponentInChildren<SolarSystem>();
		solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.0f, 0.0f), false);

		// Item2 keeps the first sun of the system at (1, 3) for Start4_3 to tap, and Item4 takes
		// the system at (1, -3).
		Item1 = universe.AddSolarSystem(1, new Vector2(1.0f, 3.0f), false, true, false, false, false, false);
		Item2 = Item1.GetComponentInChildren<SolarSystem>().ListOfSuns[0];
		
		Item4 = universe.AddSolarSystem(2, new Vector2(1.0f, -3.0f), false, true, false, false, false, false);
		
		Invoke("Start4_0", 1.0f);		
	}
	
	void Start4_0()
	{
		foreach(GameObject sunGO1 in solarSystem.ListOfSuns)
		{
			SunCore sun = sunGO1.GetComponentInChildren<SunCore>();
			sun.StopIncreaseCoreQuantum();
			for (int ii = 0; ii < 45; ++ii)
				sun.AddQuantumToCore();			
		}		
		Invoke("Start4_1", 3.0f);					
	}
	
	void Start4_1()
	{
		universe.MouseDown(new Vector2(-2.0f, -1.0f));
		counter1 = 0;
		Invoke("Start4_1_1", 0.1f);				
	}
	
	void Start4_1_1()
	{		
		++counter1;
		if (counter1 <= 10)
		{
			// For c = 1 to 10 this walks from (-1.4, -0.8) to (4, 1), the release point in
			// Start4_2.
			float xx = -2.0f + (counter1 * 3)/5.0f;
			float yy = -1.0f + counter1/5.0f;
			universe.MouseDrag(new Vector2(xx, yy));
			Invoke("Start4_1_1", 0.1f);				
		}
		else
			Invoke("Start4_2", 1.0f);											
	}
	
	void Start4_2()
	{
		universe.MouseUp(new Vector2(4.0f, 1.0f));
		Invoke("Start4_3", 1.0f);	
	}

	void Start4_3()
	{
		Item2.GetComponentInChildren<SunCore>().SunTapped();
		Invoke("Start4_4", 15.0f);	
	}
	
	
	void Start4_4()
	{
		// Nothing in this class sets Item3, so it must be assigned in the inspector for this step.
		Item3.SetActive(true);
		universe.MouseDown(new Vector2(-2.0f, -1.0f));
		counter1 = 0;
		Invoke("Start4_4_1", 0.1f);				
	}
	
	void Start4_4_1()
	{		
		++counter1;
		if (counter1 <= 10)
		{
			// x = -2 + 2c/5 and y = -1 + 3c/5 reach (2, 5) at c = 10, matching the release in
			// Start4_5.
			float xx = -2.0f + (counter1 * 2)/5.0f;
			float yy = -1.0f + (counter1 * 3)/5.0f;
			universe.MouseDrag(new Vector2(xx, yy));
			Invoke("Start4_4_1", 0.1f);				
		}
		else
			Invoke("Start4_5", 1.0f);											
	}
	
	void Start4_5()
	{
		universe.MouseUp(new Vector2(2.0f, 5.0f));
		Invoke("Start4_6", 1.0f);
	}
	
	void Start4_6()
	{
		universe.MouseDown(new Vector2(1.0f, 5.0f));
		Invoke("Start4_6_1", 0.1f);			
	}
	
	void Start4_6_1()
	{
		universe.MouseUp(new Vector2(1.0f, 5.0f));
		Invoke("Start4_7", 15.0f);								
	}
	
	void Start4_7()
	{
		Application.LoadLevel("Tutorial04");
	}
	
	void Start5()
	{
		GameObject go = universe.AddSolarSystem(0, new Vector2(0.0f, 0.0f), true, false, false, true, false, false);	
		solarSystem = go.GetComponentInChildren<SolarSystem>();
		
		Item1 = universe.AddSolarSystem(1, new Vector2(-2.0f, 2.0f), false, true, false, false, false, false);

		Invoke("Start5_0", 1.0f);		
	}
	
	void Start5_0()
	{
		foreach(GameObject sunGO1 in solarSystem.ListOfSuns)
		{
			SunCore sun = sunGO1.GetComponentInChildren<SunCore>();
			sun.StopIncreaseCoreQuantum();
			for (int ii = 0; ii < 45; ++ii)
				sun.AddQuantumToCore();			
		}		
		Invoke("Start5_1", 3.0f);					
	}
	
	void Start5_1()
	{
		universe.MouseDown(new Vector2(-1.0f, -1.0f));
		counter1 = 0;
		Invoke("Start5_1_1", 0.1f);				
	}
	
	void Start5_1_1()
	{		
		++counter1;
		// The strict test gives 9 drags ending at (0.8, 0.8); Start5_2 then releases at (3, 3).
		if (counter1 < 10)
		{
			float xx = -1.0f + counter1/5.0f;
			float yy = -1.0f + counter1/5.0f;
			universe.MouseDrag(new Vector2(xx, yy));
			Invoke("Start5_1_1", 0.1f);				
		}
		else
			Invoke("Start5_2", 1.0f);											
	}
	
	void Start5_2()
	{
		universe.MouseUp(new Vector2(3.0f, 3.0f));
		Invoke("Start5_3", 1.0f);	
	}
	
	void Start5_3()
	{
		universe.MouseDown(new Vector2(0.0f, 4.0f));
		Invoke("Start5_3_1", 0.05f);			
	}
	
	void Start5_3_1()
	{
		universe.MouseUp(new Vector2(0.0f, 4.0f));
		Invoke("Start5_4", 5.0f);	
	}
	
	void Start5_4()
	{
		universe.MouseDown(new Vector2(-1.0f, -1.0f));
		counter1 = 0;
		Invoke("Start5_4_1", 0.1f);				
	}
	
	void Start5_4_1()
	{		
		++counter1;
		if (counter1 < 10)
		{
			float xx = -1.0f + counter1/5.0f;
			float yy = -1.0f + (counter1 * 2)/5.0f;
			universe.MouseDrag(new Vector2(xx, yy));
			Invoke("Start5_4_1", 0.1f);				
		}
		else
			Invoke("Start5_5", 1.0f);											
	}
	
	void Start5_5()
	{
		universe.MouseUp(new Vector2(1.0f, 3.0f));
		Invoke("Start5_6", 1.0f);	
	}

	void Start5_6()
	{
		var ss = Item1.GetComponentInChildren<SolarSystem>();
		ss.GetFirstSun().GetComponentInChildren<SunCore>().SunTapped();
		Invoke("Start5_7", 12.0f);	
	}

	void Start5_7()
	{
		Application.LoadLevel("Tutorial05");
	}
	
	
	void Start6()
	{
		GameObject go = universe.AddSolarSystem(0, new Vector2(0.0f, -2.0f), true, false, false, true, false, false);	
		solarSystem = go.GetComponentInChildren<SolarSystem>();
		solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0.0f, 2.0f), false);

		Invoke("Start6_0", 1.0f);		
	}
	
	void Start6_0()
	{
		foreach(GameObject sunGO1 in solarSystem.ListOfSuns)
		{
			SunCore sun = sunGO1.GetComponentInChildren<SunCore>();
			sun.StopIncreaseCoreQuantum();
			for (int ii = 0; ii < 20; ++ii)
				sun.AddQuantumToCore();			
		}		
		Invoke("Start6_1", 3.0f);					
	}
	
	void Start6_1()
	{
		universe.MouseDown(new Vector2(-1.0f, -3.0f));
		counter1 = 0;
		Invoke("Start6_1_1", 0.1f);				
	}
	
	void Start6_1_1()
	{		
		++counter1;
		if (counter1 < 10)
		{
			float xx = -1.0f + counter1/5.0f;
			float yy = -3.0f + counter1/5.0f;
			universe.MouseDrag(new Vector2(xx, yy));
			Invoke("Start6_1_1", 0.1f);				
		}
		else
			Invoke("Start6_2", 1.0f);											
	}
	
	void Start6_2()
	{
		universe.MouseUp(new Vector2(1.0f, 1.0f));
		Invoke("Start6_3", 1.0f);	
	}
	
	void Start6_3()
	{
		SunCore sun = null;
		// The loop leaves sun holding the SunCore of the last entry in ListOfSuns, so the list
		// must not be empty or sun stays null.
		foreach(GameObject sunGO1 in solarSystem.ListOfSuns)
		{
			sun = sunGO1.GetComponentInChildren<SunCore>();
		}					
		sun.SunTapped();
		
		Invoke("Start6_4", 15.0f);	
	}
	
	void Start6_4()
	{
		Application.LoadLevel("Tutorial06");
	}
	

	void Start7()
	{
		// Item3, Item4, Item6 and Item7 start hidden until their steps show them; Item5 is hidden
		// later, in Start7_3.
		Item3.SetActive(false);
		Item4.SetActive(false);
		Item6.SetActive(false);
		Item7.SetActive(false);
		
		GameObject go = universe.AddSolarSystem(0, new Vector2(-1.0f, 0.0f), true, false, false, true, false, false);	
		solarSystem = go.GetComponentInChildren<SolarSystem>();
		solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(3.0f, 0.0f), false);

		Item1 = universe.AddSolarSystem(1, new Vector2(1.0f, 3.0f), false, true, false, false, false, false);
		Item2 = Item1.GetComponentInChildren<SolarSystem>().ListOfSuns[0];
		
		// Unlike Start4, this system overwrites Item1 rather than Item4, because Item4 is a UI
		// object in this chain. Item2 still holds the sun from the system at (1, 3).
		Item1 = universe.AddSolarSystem(2, new Vector2(1.0f, -3.0f), false, true, false, false, false, false);		
		
		Invoke("Start7_0", 1.0f);		
	}
	
	void Start7_0()
	{
		foreach(GameObject sunGO1 in solarSystem.ListOfSuns)
		{
			SunCore sun = sunGO1.GetComponentInChildren<SunCore>();
			sun.StopIncreaseCoreQuantum();
			for (int ii = 0; ii < 45; ++ii)
				sun.AddQuantumToCore();			
		}		
		Invoke("Start7_1", 2.0f);	
	}

	void Start7_1()
	{
		Item3.SetActive(true);
		Item4.SetActive(true);
		
		// The camera size starts at its default, 6. Each tick subtracts 0.1 and slides Item3 and Item4
		// 5 px apart diagonally until the size drops below 4; Start7_2 then runs it back up past 6.
		counter2 = Common.ORTO_SIZE_DEFAULT;
		Invoke("Start7_1_1", 0.1f);		
	}
	
	void Start7_1_1()
	{
		counter2 -= 0.1f;
		Vector2 deltaPosition = new Vector2(5, -5);
		Item3.GetComponent<RectTransform>().anchoredPosition -= deltaPosition;
		Item4.GetComponent<RectTransform>().anchoredPosition += deltaPosition;
		// The slide runs before this test, so the tick that takes counter2 below 4 still moves
		// both items but leaves the camera size unchanged.
		if (counter2 >= 4.0f)
		{
			Camera cam = FindObjectOfType<Camera>();
			cam.orthographicSize = counter2;
			Invoke("Start7_1_1", 0.1f);	
		}
		else
			Invoke("Start7_2", 1.0f);	
	}
	
	void Start7_2()
	{
		counter2 += 0.1f;
		Vector2 deltaPosition = new Vector2(-5, 5);
		Item3.GetComponent<RectTransform>().anchoredPosition -= deltaPosition;
		Item4.GetComponent<RectTransform>().anchoredPosition += deltaPosition;
		// Each tick reverses one tick of Start7_1_1's slide. The loop stops once counter2 passes
		// the default size, after moving the items one last time.
		if (counter2 <= Common.ORTO_SIZE_DEFAULT)
		{
			Camera cam = FindObjectOfType<Camera>();
			cam.orthographicSize = counter2;
			Invoke("Start7_2", 0.1f);	
		}
		else
			Invoke("Start7_3", 1.0f);	
	}

	void Start7_3()
	{
        Item3.SetActive(false);
        Item4.SetActive(false);
        Item5.SetActive(false);
		Item6.SetActive(true);
		Invoke("Start7_4", 1.0f);			
	}
	
	void Start7_4()
	{
        Item7.GetComponent<RectTransform>().anchoredPosition = new Vector2(100f, -100f);
		Item7.SetActive(true);
		counter2 = 0;
		Invoke("Start7_5", 1.0f);			
	}

	void Start7_5()
	{
        Invoke("Start7_6", 1.0f);			
	}

	void Start7_6()
	{
		++counter2;
		Vector2 delta = new Vector2(5, 0);
		Item7.GetComponent<RectTransform>().anchoredPosition += delta;
								
		// For counter2 = 1 to 30 the camera moves 0.1 left per tick, 3 units in all. Item7 moves 5
		// px right on every tick, including the 31st, which ends the loop.
		if (counter2 <= 30)
		{
			Camera cam = FindObjectOfType<Camera>();
			cam.transform.Translate(new Vector2(-0.1f, 0.0f));
			Invoke("Start7_6", 0.1f);	
		}
		else
			Invoke("Start7_7", 1.0f);	
	}

	void Start7_7()
	{
		--counter2;
		Vector2 delta = new Vector2(-5, 0);
		Item7.GetComponent<RectTransform>().anchoredPosition += delta;
								
		// counter2 arrives at 31, so the camera moves 0.1 right on the ticks that leave counter2
		// at 30 down to 0, and the loop ends at -1.
		if (counter2 >= 0)
		{
			Camera cam = FindObjectOfType<Camera>();
			cam.transform.Translate(new Vector2(0.1f, 0.0f));
			Invoke("Start7_7", 0.1f);	
		}
		else
			Invoke("Start7_end", 1.0f);	
	}

	void Start7_end()
	{
		Application.LoadLevel("Tutorial07");
	}


}
