/*
 * Moves one quantum particle through a small state machine keyed by quantumStatus, and Update runs
 * one movement routine per frame for it. At Start the quantum heads to a random point on its owner
 * sun's outer shield circle. On arrival it orbits with a timer-chosen random velocity and is later
 * kept inside the shield band. SwarmTo sends it to a target sun, where it feeds that core, joins
 * its orbit or attacks it; CollapseToAndDie and DisperdQuantum send it to a dying point.
 * DestroyQuantum raises OnQuantumDestroy, resets state through Dispose and hands the object to the
 * solar system's QuantumPool, so SetSolarSystem must be called before any destruction.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Quantum : MonoBehaviour, IDisposedProperty, IEventHandlerRemover, IDisposable
{
	/// <summary>
	/// Update has a branch only for ORBITING, GOINGTOORBIT, SWARMING and DYING, so a FROZEN or VOID
	/// quantum does not move.
	/// </summary>
	public enum MovementType{
		FROZEN =0,
		ORBITING =1,
		GOINGTOORBIT =2,
		SWARMING =3,
		DYING =4,
		VOID =5
	}	
	

	public event OnQuantumDestroyHandler OnQuantumDestroy;
	public delegate void OnQuantumDestroyHandler(GameObject quantum);
	
	public event OnQuantumChangedOwnerHandler OnQuantumChangedOwner;
	public delegate void OnQuantumChangedOwnerHandler(GameObject quantum);

	/// <summary>
	/// Raised when a quantum feeds a core, when a dying quantum that is not Disposed reaches its
	/// destination, and by DestroyQuantum(bool).
	/// </summary>
	public event OnSparkleRequestHandler OnSparkleRequest;
	public delegate void OnSparkleRequestHandler(Quantum quantum);



	
	/// <summary>
	/// Set true once UpdateOrbiting sees the quantum beyond the mid shield radius, and from then on
	/// the quantum is held between the inner and outer radii; a new orbit, swarming or Dispose
	/// clears it.
	/// </summary>
	public bool isInOrbit;
	public GameObject Selector;
	public MovementType quantumStatus;
	public Vector2 randomDisplacementVector; // velocidad
	public Vector2 orbitingDestinationPoint;
	public GameObject sunWhereCollapseTo;

	public Common.TypeOfSwarm typeOfSwarm;

	public Swarm swarm;
	
	public GameObject destinationObjectForTheSwarm ;
	public Vector2 swarmDestionationPosition;
	private Vector2 centerOfDestinationWhenSwarmed;
	private Vector3 DieDestinationWhenDisperd;
	
	private GameObject DieDestinationObject;
	private SolarSystem solarSystem;
	//fix some update rate.
	private int toggleUpdateStationary = 0;
	/// <summary>
	/// Incremented each swarm frame and, with a threshold of 1, reset on every frame that has a
	/// destination object, so the target is refreshed every frame.
	/// </summary>
	private int updateSwarmDestinationCounter = 0;
	private Vector2 randomVectorForSwarmDestinationPosition;
	public GameObject SunOwner;

	public bool IsInitialShield;
	public string DebugLastSunBeforeSwarm;
	public float orbitingMagnitude;
	private Transform cacheTransform;

	/// <summary>
	/// Velocity multiplier used only by UpdateOrbiting: 1 on entering orbit, 0.3 once past the mid
	/// radius. UpdateGoingToOrbit and UpdateSwarm use their own local speed.
	/// </summary>
	private float speed = 0.5f;

	private float randomSpeed;
	#region OPTIMIZATION
	/// <summary>
	/// Static, so all quanta share one counter, and only the quantum whose Update pushes it past
	/// Common.UPDATE_OPTIMIZATION runs the bounds check in that round.
	/// </summary>
	private static int updateCount = 0;
	#endregion
	/// <summary>
	/// Copied from Common by SetOrbits, scaled by 1.5 while the owner sun's core is expanded.
	/// </summary>
	private float SUN_ATMOSPHERE_RADIUS;
	private float SUN_SHIELD_INNER_RADIUS;
	private float SUN_SHIELD_MID_RADIUS;
	private float SUN_SHIELD_OUTER_RADIUS;

	#region EinsteinRosenTransfer
	bool einstenRosenSuspended =false;

	public bool Disposed {get;set;}
	public bool StopMoveQuantumInvoke{get;set;}
	public bool IsInTransfer {get;set; }
	
	public bool EinstenRosenSuspended{
		get{
			return einstenRosenSuspended;
		}	
		set{
			einstenRosenSuspended = value;
			// Every assignment, even of false, schedules a reset to false 5 seconds later, in
			// place of any reset still pending.
			CancelInvoke("EinsteinRosenSuspendedReset");
			Invoke("EinsteinRosenSuspendedReset",5);
		}}

	void EinsteinRosenSuspendedReset(){
		einstenRosenSuspended = false;
	}

	#endregion
	


	/// <summary>
	/// justBorn is true here, so the swarm and death fields are not reset for a new quantum.
	/// </summary>
	void Start(){
		ActivateGoingToOrbitQuantum(true);
	}


	void Awake()
	{
		cacheTransform = transform;
	}

	void Update()
	{
		// A quantum in transfer skips everything, including the bounds check, and does not advance
		// the shared counter.
		if (IsInTransfer)
		{
			return;
		}
		updateCount++;
		if (updateCount > Common.UPDATE_OPTIMIZATION)
		{
			var p = this.transform.position;
			//if the distance is in 900 and move to -900 the quantum lost.
			//thats a bug. and need to draw bigger
			if ((Math.Abs(p.x) > 999) || (Math.Abs(p.y) > 999))
			{
				// A FROZEN quantum outside the ±999 box is left alone.
				if (quantumStatus!=MovementType.FROZEN)
				{
					DestroyQuantum();
				}

			}
			updateCount = 0;
		}
		//FIXING bug En modo desconectado el portal intentaba seguir siendo (24/03/2016
		if (!this.gameObject.activeSelf)
		{
			return;
		}

		#region MOVE QUANTUM DEPENDS OF THE STATUS
		if (quantumStatus == MovementType.ORBITING)
		{
			UpdateOrbiting();
			return;
		}


		//go to its orbit.
		if (quantumStatus ==  MovementType.GOINGTOORBIT)
		{
			UpdateGoingToOrbit();
			return;
		}



		if (quantumStatus == MovementType.SWARMING )
		{
			UpdateSwarm();
			return;
		}


		if (quantumStatus == MovementType.DYING)
		{
			// Always quadratic here: 50·dt² per frame, for example dt 0.02 gives 0.02 units and dt
			// 0.04 gives 0.08 units, so the step grows faster than frame time.
			MoveToDying(DieDestinationObject, true);
			return;
		}
		#endregion
	}

	/// <summary>
	/// Without a SunOwner, or with an unexpanded core, the base radii are used. With an expanded
	/// core a base radius r becomes 1.5r.
	/// </summary>
	public void SetOrbits()
	{
		var zoomMultiplier = 1.5f;

		if (
			(SunOwner!=null)
			&&(SunOwner.GetComponentInChildren<SunCore>()!=null)
			&& (SunOwner.GetComponentInChildren<SunCore>().isExpanded)
			)
		{

			SUN_ATMOSPHERE_RADIUS =  Common.SUN_ATMOSPHERE_RADIUS * zoomMultiplier;
			SUN_SHIELD_OUTER_RADIUS=  Common.SUN_SHIELD_OUTER_RADIUS * zoomMultiplier;
			SUN_SHIELD_MID_RADIUS =    Common.SUN_SHIELD_MID_RADIUS * zoomMultiplier;
			SUN_SHIELD_INNER_RADIUS =  Common.SUN_SHIELD_INNER_RADIUS * zoomMultiplier;
		}
		else
		{
			SUN_ATMOSPHERE_RADIUS =  Common.SUN_ATMOSPHERE_RADIUS;
			SUN_SHIELD_OUTER_RADIUS=  Common.SUN_SHIELD_OUTER_RADIUS;
			SUN_SHIELD_MID_RADIUS =    Common.SUN_SHIELD_MID_RADIUS;
			SUN_SHIELD_INNER_RADIUS =  Common.SUN_SHIELD_INNER_RADIUS;
		}
	}

	private void ActivateGoingToOrbitQuantum(bool justBorn)
	{
		//SWARM ADDED AT 24/3/2016
		SetOrbits();
		// The point is computed from the outer radius and a whole-degree angle from 0 to 359. It
		// is reached in localPosition, so it is relative to the parent sun.
		orbitingDestinationPoint = Common.PointOnCircle(SUN_SHIELD_OUTER_RADIUS, UnityEngine.Random.Range(0, 360));

		// A reused quantum clears its swarm and death targets first.
		if (!justBorn)
		{
			ResetStatusToOrbit();
		}

		quantumStatus = MovementType.GOINGTOORBIT;
		isInOrbit = false;
	}


	/// <summary>
	/// isInOrbit starts false, so band confinement stays off until the quantum first passes the mid
	/// radius. The initial velocity can be as long as the outer radius.
	/// </summary>
	private void ActivateOrbitingQuantum()
	{
		quantumStatus = MovementType.ORBITING;
		isInOrbit = false;

		randomDisplacementVector = UnityEngine.Random.insideUnitCircle * (UnityEngine.Random.Range(SUN_SHIELD_INNER_RADIUS, SUN_SHIELD_OUTER_RADIUS));

		speed = 1;
		// A new random velocity is chosen every interval, except while StopMoveQuantumInvoke is
		// true. The earlier orbit's timer is cancelled first.
		CancelInvoke("MoveQuantumInOrbit");
		// The repeating call has no initial delay, so it soon overwrites the vector drawn above
		// unless StopMoveQuantumInvoke is true.
		InvokeRepeating("MoveQuantumInOrbit",0,Common.SECONDS_FOR_NEW_POSITION_FOR_QUANTUM_IN_ORBIT);
	}

	/// <summary>
	/// The new velocity is up to 0.7 of the base Common atmosphere radius, never the 1.5-scaled
	/// one. It is skipped while StopMoveQuantumInvoke is set, which a transfer into a core sets and
	/// UpdateOrbiting clears past the mid radius.
	/// </summary>
	private void MoveQuantumInOrbit()
	{
		if (StopMoveQuantumInvoke)
		{
			return;
		}
		randomDisplacementVector = UnityEngine.Random.insideUnitCircle * ((Common.SUN_ATMOSPHERE_RADIUS)*0.7f);
	}

	private void UpdateGoingToOrbit()
	{
		// 0.1 local units per second. The exact equality below works because MoveTowards returns
		// the target once it is within one step.
		float speed = 0.1f * UnityEngine.Time.deltaTime;


		this.cacheTransform.localPosition = Vector2.MoveTowards(this.cacheTransform.localPosition, orbitingDestinationPoint, speed);

		orbitingMagnitude = cacheTransform.localPosition.magnitude;
		if ((Vector2)this.cacheTransform.localPosition == orbitingDestinationPoint)
		{
			ActivateOrbitingQuantum();
		}
	}

	private void UpdateOrbiting(){
		var previousPosition= cacheTransform.position;
		
		
		// The move is applied in world space, but the radius checks read localPosition, so
		// distances are measured from the parent sun.
		cacheTransform.position = (Vector2)cacheTransform.position + randomDisplacementVector * UnityEngine.Time.deltaTime * speed ;

		orbitingMagnitude = cacheTransform.localPosition.magnitude;
		
		if ( orbitingMagnitude > SUN_SHIELD_MID_RADIUS)
			{
				this.isInOrbit = true;
				speed = 0.3f;
				//changed for the bug of the spin not changing direction.
				StopMoveQuantumInvoke = false;
			}
		
		
			if (this.isInOrbit)
			{
				orbitingMagnitude = cacheTransform.localPosition.magnitude;
				// Leaving the band undoes this frame's step and reverses the velocity, so the
				// quantum bounces; for example (1,0) becomes (-1,0).
				if ( orbitingMagnitude < SUN_SHIELD_INNER_RADIUS
					|| orbitingMagnitude> SUN_SHIELD_OUTER_RADIUS
					)
				{
					cacheTransform.position=previousPosition;
					randomDisplacementVector= -randomDisplacementVector;

				}
			}
	}

	/// <summary>
	/// Reparents the quantum to the core, registers it there and restarts the go-to-orbit cycle.
	/// The swarm argument is evaluated before ResetStatusToOrbit nulls the field, so the right
	/// swarm still drops the quantum.
	/// </summary>
	private void TransferQuantumToSunCoreFromSwarm(SunCore destination, Swarm swarm)
	{
	
		this.gameObject.transform.parent = destination.gameObject.transform;
		this.gameObject.transform.localScale =   Common.QUANTUM_SIZE;

		destination.AddQuantumToCore(this);
		
		this.ActivateGoingToOrbitQuantum(false);

		StopMoveQuantumInvoke = true;
		if (swarm!=null)
		{
			swarm.RemoveQuantumFromList(this.gameObject);
		}


	}
	/// <summary>
	/// If the core takes the energy, the quantum is consumed; otherwise it joins the core's orbit.
	/// If the quantum or the core is disposed, or there is no core, nothing happens, and
	/// UpdateSwarm retries on each frame at the destination.
	/// </summary>
	private void AddQuantumToCoreOrToOrbit(GameObject sunWhereCollapse)
	{
		if(sunWhereCollapse==null)
			return;
		var SunCore=sunWhereCollapse.GetComponentInChildren<SunCore> ();


		if (!this.Disposed) {
			if (SunCore!=null && !SunCore.Disposed)
			{
				if (SunCore.IncreaseCoreEnergy())
				{
					// Destruction comes before the sparkle, so OnQuantumDestroy fires first and
					// sparkle handlers get a quantum already reset by Dispose.
					DestroyQuantum();
					if (this.OnSparkleRequest!=null)
					{
						this.OnSparkleRequest(this);
					}

					if (solarSystem==null)
					{
						throw new Exception("SUNW solarSystemt null "+this.gameObject.name);

					}
				}
				else
				{
					TransferQuantumToSunCoreFromSwarm(SunCore, swarm);
				}
			}
		}
	}

	/// <summary>
	/// If destinationObject is non-null, the next UpdateSwarm replaces destination with the
	/// object's position plus randomVector.
	/// </summary>
	public void SwarmTo(Vector2 destination, Vector2 centerOfDestination, Common.TypeOfSwarm typeOfSwarm, GameObject destinationObject, Vector2 randomVector)
	{
		this.typeOfSwarm = typeOfSwarm;
		this.randomVectorForSwarmDestinationPosition = randomVector;
		this.destinationObjectForTheSwarm = destinationObject;
		// The integer range gives -9..9, so for example 5 gives 0.01·5/100 = 0.0005 added to each
		// frame's step.
		randomSpeed = 0.01f *  (UnityEngine.Random.Range(-9,10))/100;
		this.swarmDestionationPosition = destination;
		this.centerOfDestinationWhenSwarmed = centerOfDestination;

		
		this.quantumStatus = MovementType.SWARMING;
	}
	public  void AttackSun(GameObject sun)
	{
		if(sun==null)
			return;
		// Requires a SunCore under sun and, through DestroyQuantum, a set solarSystem.
		sun.GetComponentInChildren<SunCore>().SufferQuantumAttack(solarSystem);
		DestroyQuantum();
	}
	private void UpdateSwarm()
	{
		float speed =Common.QUANTUM_SPEED * UnityEngine.Time.deltaTime + randomSpeed;
		
		isInOrbit = false;
		updateSwarmDestinationCounter++;
		
		// The counter check is always true after the increment. If the object disappears, the last
		// computed position stays the target.
		if (updateSwarmDestinationCounter>=1 && this.destinationObjectForTheSwarm!=null)
		{
			this.swarmDestionationPosition = (Vector2)this.destinationObjectForTheSwarm.transform.position + randomVectorForSwarmDestinationPosition;
			updateSwarmDestinationCounter =0;
		}
		
		
		cacheTransform.position = Vector2.MoveTowards(cacheTransform.position, this.swarmDestionationPosition, speed);

		//The principal thing 
		if ((Vector2)cacheTransform.position == this.swarmDestionationPosition)
		{
			
			speed =0; //(do not move any more)
			// Other swarm types stop at the destination and stay SWARMING with no further action.
			switch(typeOfSwarm)
			{
			case Common.TypeOfSwarm.ADDSUN:
				ResetSelector();
				AddQuantumToCoreOrToOrbit(destinationObjectForTheSwarm);
				
				break;
			case Common.TypeOfSwarm.ATTACK:
				ResetSelector();
				AttackSun(destinationObjectForTheSwarm);
				break;
			default:
				break;
				
			}
		}
		
	}
	private void MoveToDying(GameObject destinationGO, bool quadraticSpeed)
	{
		// With no destination object, the quantum heads for the point set by DisperdQuantum. That
		// point is zero if the field was never set.
		Vector3 destination = this.DieDestinationWhenDisperd;
		if (destinationGO !=null)
		{
			destination = destinationGO.transform.position;

		}
		quantumStatus = MovementType.DYING;

		float speed = 50 * Time.deltaTime * Time.deltaTime;
		if (!quadraticSpeed)
		{
			speed = Common.QUANTUM_SPEED * Time.deltaTime;
		}

		
		this.transform.position = Vector2.MoveTowards(this.transform.position, destination, speed);

		// Only x and y are compared, so z is ignored.
		if((Vector2)this.transform.position == (Vector2)destination)
		{
			if ( this.OnSparkleRequest !=null && !Disposed)
			{
				this.OnSparkleRequest(this);
			}
			 //imprecise arrived!!!
			DestroyQuantum();
		}
		
	}
	/// <summary>
	/// GetInvocationList returns an array, so removing delegates while looping over it is fine; all
	/// three events end up empty.
	/// </summary>
	public void RemoveHandler()
	{
		if (OnSparkleRequest!=null)
		{
			var Invocation =OnSparkleRequest.GetInvocationList();
			foreach (var item in Invocation)
			{
				OnSparkleRequest -= (OnSparkleRequestHandler)item ;
			}

		}

		if (OnQuantumChangedOwner!=null)
		{
			var Invocation =OnQuantumChangedOwner.GetInvocationList();
			foreach (var item in Invocation)
			{
				OnQuantumChangedOwner -= (OnQuantumChangedOwnerHandler)item ;
			}
			
		}


		if (OnQuantumDestroy!=null)
		{
			var Invocation =OnQuantumDestroy.GetInvocationList();
			foreach (var item in Invocation)
			{
				OnQuantumDestroy -= (OnQuantumDestroyHandler)item ;
			}
			
		}
	}


	public void SetSolarSystem(SolarSystem solarSystem)
	{
		this.solarSystem = solarSystem;
	}

	public SolarSystem GetSolarSystem()
	{
		return solarSystem;
	}

	public void ActivateSelector()
	{
		if (Selector!=null)
		{
			Selector.SetActive(true);
		}
	}

	public bool IsSelectorActive()
	{
		// Requires Selector to be assigned.
		return Selector.activeSelf;
	}

	public void ResetSelector()
	{
		if (Selector!=null)
		{
			Selector.SetActive(false);
		}
	}
	public Vector2 GetPosition()
	{
		return this.transform.position;
	}

	/// <summary>
	/// CollapseToAndDieLocal makes the quantum its own death target. On its first dying frame it is
	/// already there, so it sparkles and is destroyed.
	/// </summary>
	public void SetDestroyTimer(float delay)
	{
		this.Invoke("CollapseToAndDieLocal",delay);
	}


	public void CollapseToAndDieLocal()
	{

		CollapseToAndDie(this.gameObject);
	}


	/// <summary>
	/// Listeners are notified before Dispose resets the fields to FROZEN, then the object goes to
	/// the pool. The Disposed flag is set only through SetDisposed.
	/// </summary>
	public void DestroyQuantum()
	{
		if (this.OnQuantumDestroy !=null)
		{
		
			this.OnQuantumDestroy(this.gameObject);
		}
		
		this.Dispose();
		solarSystem.QuantumPool.DestroyLike(this.gameObject, true);
	}

	public void DestroyQuantum(bool forceSparkle)
	{
		// The sparkle is raised first, then the quantum is destroyed the same way.
		if (this.OnSparkleRequest !=null)
		{
			this.OnSparkleRequest(this);
		}

		this.DestroyQuantum();
	}


	public void DisperdQuantum()
	{
		//ok this need to be big explosion
		//specially in the NOVA
		DieDestinationWhenDisperd =  UnityEngine.Random.insideUnitCircle * 20 ;

		quantumStatus = MovementType.DYING;
	}

	public void CollapseToAndDie(GameObject destination)
	{
		this.DieDestinationObject = destination;
		quantumStatus = MovementType.DYING;
	}

	public void Dispose()
	{
		this.isInOrbit = false;
		// FROZEN stops all movement and makes the bounds check ignore this quantum.
		this.quantumStatus = MovementType.FROZEN;
		this.typeOfSwarm = Common.TypeOfSwarm.VOID;
		this.swarm = null;
		
		this.swarmDestionationPosition=Vector2.zero;
		this.randomDisplacementVector = Vector2.zero;
		
		this.destinationObjectForTheSwarm = null;
		this.DieDestinationObject = null;
		
		this.sunWhereCollapseTo =null;
		
		this.SunOwner = null;
		this.IsInitialShield = false;
		ResetSelector();
	}
	/// <summary>
	/// Resets the status to orbit.
	/// </summary>
	private void ResetStatusToOrbit()
	{
		// Unlike Dispose, this keeps status, SunOwner and isInOrbit; ActivateGoingToOrbitQuantum
		// sets the status afterwards.
		this.typeOfSwarm=Common.TypeOfSwarm.VOID;
		this.swarm=null ;
		
		this.swarmDestionationPosition=Vector2.zero;
		this.randomDisplacementVector=Vector2.zero;
		
		this.destinationObjectForTheSwarm=null ;
		this.DieDestinationObject=null ;
		
		this.sunWhereCollapseTo=null ;
		
		//RESET ALL THE NON SUN POSITION RELATED VARIABLES.
		this.IsInitialShield = false;
		this.ResetSelector();
	}
	/// <summary>
	/// Sets the disposed.
	/// </summary>
	/// <param name="value">If set to <c>true</c> value.</param>
	public void SetDisposed (bool value){
		this.Disposed = value;
	}
}
