/*
 * Keeps a list of quantum GameObjects moving and selected as one group. InitWithValue moves
 * quantums into the list, parents them under the swarm and subscribes to their destroy and
 * owner-change events, so RemoveQuantumFromList drops them. The SwarmTo overloads record a target
 * sun for ADDSUN or ATTACK swarms and give each quantum its own scattered point around the
 * destination. While selected, Update caches the first live quantum's position. Once the list is
 * empty, the swarm is returned to the solar system's pool and disposed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class Swarm : MonoBehaviour, IDisposedProperty, IEventHandlerRemover, System.IDisposable
{
	#region Variables and Properties

	public System.Collections.Generic.List<GameObject> quantumsSwarm;
	public string SwarmQuantumsOwner;

	private Common.TypeOfSwarm typeOfSwarm;
	private Universe universe;
	private SolarSystem solarSystem;
	
	private Vector2 currentPosition { get; set; }
	
	public GameObject destinationSun;

	/// <summary>
	/// Makes an empty swarm's Update request destruction once rather than every frame.
	/// </summary>
	private bool destroyAreadyRequested = false;
	public bool isSelected = false;
	private bool disposed = false;
	private int ID;

	private float SUN_ATMOSPHERE_RADIUS_WORLD_COORDINATES;

	public bool IsGeneratedAsReward = false;
	public bool isPlayerOwner { get; set; }

	/// <summary>
	/// Counts BackToNearestSun calls. The fallback there fires only after more than five calls, and
	/// backRequested limits it to one firing.
	/// </summary>
	private int backRequestCounter = 0;
	private bool backRequested;

	public bool Disposed
	{
		get { return disposed; }
	}

	/// <summary>
	/// Overwritten for each quantum in the private SwarmTo, so it ends up holding the last
	/// quantum's scattered point, or the unscattered destination if no quantum is live.
	/// </summary>
	public Vector2 Destination
	{
		get;
		set;
	}

	#endregion

	#region Unity physics and manually started methods

	void Start()
	{
		SUN_ATMOSPHERE_RADIUS_WORLD_COORDINATES = Common.SUN_ATMOSPHERE_RADIUS_WORLD_COORDINATES;
	}

	void Update()
	{
		// The position is cached only while selected. Unselected swarms refresh it through
		// GetPosition.
		if (quantumsSwarm.Count > 0)
		{
			if (this.GetIsSelected())
			{
				GameObject obj;
				if (
					(
						// ON FIRST FRAME AFTER DEST RESOLVING, A SINGLE QUANTUM CAN BE NULL
						obj = quantumsSwarm.Where(go => go != null).FirstOrDefault()) != null
				)
				{
					this.currentPosition = obj.transform.position;	
				}
			}
		}
		else
		{
			if (!this.destroyAreadyRequested)
			{
				this.ResetSelector();
				this.DestroySwarm();
				this.destroyAreadyRequested = true;
			}
		}
	}
	#endregion

	#region Private methods

	 /// <summary>
	 /// Each live quantum gets its own random offset inside a circle a quarter of the sun
	 /// atmosphere radius. For example, a radius of 4 gives offsets up to 1 unit. The unscattered
	 /// point and the offset are passed along as well.
	 /// </summary>
	 void SwarmTo(Vector2 destination)
	 {
		Destination = destination;

		foreach (var quantum in quantumsSwarm.Where(go => go != null))
		{
			var distance = UnityEngine.Random.insideUnitCircle * Common.SUN_ATMOSPHERE_RADIUS_WORLD_COORDINATES / 4f;
			Destination = destination + distance;

			quantum.GetComponent<Quantum>().SwarmTo(destination + distance,
			                                        destination, this.typeOfSwarm, this.destinationSun, distance);
		}
	 }
#endregion

	public void RemoveHandler()
	{
	}

	#region IDisposable implementation

	public void Dispose()
	{
		this.disposed = true;
		this.CancelInvoke();
		ResetSelector();
		destinationSun = null;
	}

	#endregion


	public int GetID()
	{
		return ID;
	}

	public void SetID(int ID)
	{
		this.ID = ID;
	}
	
	public bool GetIsSelected()
	{
		return isSelected;
	}

	public Vector3 GetPosition()
	{
		// When every entry is null, the last cached position is returned. The Vector2 widens to a
		// Vector3 with z set to 0.
		GameObject obj;
		if (
			(
				// ON FIRST FRAME AFTER DEST RESOLVING, A SINGLE QUANTUM CAN BE NULL
				obj = quantumsSwarm.Where(go => go != null).FirstOrDefault()) != null
		)
		{
			this.currentPosition = obj.transform.position;
		}

		return currentPosition;
	}
	
	public Common.TypeOfSwarm GetTypeOfSwarm()
	{
		return typeOfSwarm;
	}

	public int GetTotalQuantums()
	{
		return quantumsSwarm.Count;
	}

	public GameObject GetDestinationSun()
	{
		return destinationSun;
	}

	public SolarSystem GetSolarSystem()
	{
		return solarSystem;
	}

	/// <summary>
	/// Toggles selection. A selected swarm is cleared, and an unselected one is selected.
	/// </summary>
	public void SetPositionAndActivateSelector(Vector2 position)
	{
		this.currentPosition = position;
		if (isSelected)
		{
			ResetSelector();
		}
		else
		{
			ActivateSelector();
		}
	}
	
	public void ActivateSelector()
	{
		isSelected = true;
		// Clears the solar system's swarm and sun core selectors before the quantums are marked.
		solarSystem.ResetSwarmSelectors();
		solarSystem.ResetSunCoreSelectors();
		
		foreach (var quantum in quantumsSwarm.Where(go => go != null))
		{
			quantum.GetComponent<Quantum>().ActivateSelector();
		}
	}
	
	public void ResetSelector()
	{
		isSelected = false;
		foreach (var quantum in quantumsSwarm.Where(go => go != null))
		{
			quantum.gameObject.GetComponent<Quantum>().ResetSelector();
		}
	}

	public void SetSunForAddOrAttack(GameObject sun)
	{
		destinationSun = sun;
	}

	public void DestroySwarm()
	{
		// Without a solar system, only Dispose runs and the GameObject is not handed to the pool.
		if (solarSystem != null) 
		{
			solarSystem.SwarmPool.DestroyLike(this.gameObject, false);
		}

		this.Dispose();
	}

	#region Public methods
	public void InitWithValue(System.Collections.Generic.List<GameObject> quantumList, 
	                          Common.TypeOfSwarm type, Universe universe, 
	                          SolarSystem solarSystem, bool isPlayerOwner, int numberOfQuantums)
	{
		this.solarSystem = solarSystem; 
		this.isPlayerOwner = isPlayerOwner;
		
		this.transform.parent = universe.gameObject.transform;
		
		try
		{
			if (quantumList != null)
			{
				// Moves at most numberOfQuantums entries. For example, 30 available with a limit
				// of 20 transfers 20.
				Common.TransferQuantumsToSwarm(ref quantumList, ref quantumsSwarm, 
				                               Mathf.Clamp(quantumList.Count, 0, numberOfQuantums));
			}
		}
		catch (System.Exception)
		{
			throw;
		}
		
		foreach (var quantum in quantumsSwarm.Where(go => go != null))
		{
			Quantum q = quantum.GetComponent<Quantum>();
			q.swarm = this;
			quantum.transform.parent = this.transform;
			quantum.transform.localScale = Common.QUANTUM_SIZE;
			q.typeOfSwarm = type;
			
			// A quantum that is destroyed or changes owner leaves the list by the same handler.
			// The last one to leave destroys the swarm.
			q.OnQuantumDestroy += RemoveQuantumFromList;
			q.OnQuantumChangedOwner += RemoveQuantumFromList;
		}
		
		this.typeOfSwarm = type;
		
		// Re-initialising a pooled swarm re-enables the one-shot fallback in BackToNearestSun and
		// the empty swarm's one destroy request.
		this.backRequested = false;
		this.destroyAreadyRequested = false;
		backRequestCounter = 0;

		this.ResetSelector();
	}
	
	
	public void Init(List<GameObject> quantumList, Common.TypeOfSwarm type, 
	                 Universe universe, SolarSystem solarSystem, bool isPlayerOwner)
	{
		InitWithValue(quantumList, type, universe, solarSystem, isPlayerOwner, (int)Common.MAXIMUM_QUANTUM_PER_SWARM);
	}
	
	public void SwarmTo(GameObject destination)
	{
		if (destination == null) 
			return;

		// Other swarm types move without changing destinationSun.
		if(typeOfSwarm == Common.TypeOfSwarm.ADDSUN || typeOfSwarm == Common.TypeOfSwarm.ATTACK)
		{
			this.SetSunForAddOrAttack(destination);
		}

		this.SwarmTo(destination.transform.position);
	}

	public void SwarmTo(GameObject destination, Common.TypeOfSwarm type)
	{
		typeOfSwarm = type;
		this.SwarmTo(destination);
	}
	
	public void StopSwarm()
	{
		typeOfSwarm = Common.TypeOfSwarm.ORPHAN;
		// The two-argument SwarmTo overwrites ORPHAN with ADDSUN before its null check, even if no
		// nearest sun is found. This needs solarSystem to be set.
		this.SwarmTo(solarSystem.GetNearestSun(this.GetPosition()), Common.TypeOfSwarm.ADDSUN);
	}

	public void BackToNearestSun()
	{
		backRequestCounter++;

		// With a counter starting at 0, the sixth call is the first to pass this test.
		if (!backRequested && backRequestCounter > 5)
		{
			if (quantumsSwarm.Count > 0 && quantumsSwarm[0].GetComponentInChildren<Quantum>() != null
			    && quantumsSwarm[0].GetComponentInChildren<Quantum>().SunOwner != null)
			{
				var quantum = quantumsSwarm[0].GetComponentInChildren<Quantum>();
				var sun = quantumsSwarm[0].GetComponentInChildren<Quantum>().SunOwner;

				if (sun.GetComponentInChildren<SunCore>() != null)
				{
					// Before retreating, the first quantum's destination is added to its owner sun
					// core's avoid list.
					sun.GetComponentInChildren<SunCore>().AddItemToAvoidBlackHoleList(quantum.destinationObjectForTheSwarm);
				}
			}

			backRequested = true;
			this.StopSwarm();
		}
	}
	#endregion
	
	public void RemoveQuantumFromList(GameObject quantum)
	{
		// Only the removal is locked. The empty check below reads the count afterwards.
		lock (quantumsSwarm)
		{
			quantumsSwarm.Remove(quantum);
		}
		

		if (quantumsSwarm.Count == 0 )
		{
			destinationSun = null;
			this.DestroySwarm();
		}
	}
	
	public void TransferQuantumFromSwarmToSwarm(GameObject quantum, Swarm originalSwarm)
	{
		// The quantum is added here before it is removed from the original swarm, which may
		// destroy that swarm if it becomes empty.
		quantumsSwarm.Add(quantum);
		quantum.GetComponent<Quantum>().quantumStatus = Quantum.MovementType.SWARMING;
		quantum.GetComponent<Quantum>().IsInTransfer = false;

		if (quantum.GetComponent<IEventHandlerRemover> () != null) 
		{
			quantum.GetComponent<IEventHandlerRemover> ().RemoveHandler ();
		}

		originalSwarm.RemoveQuantumFromList(quantum);
	}

	/// <summary>
	/// Dispose sets this flag, and InitWithValue does not clear it, so only this setter resets it.
	/// </summary>
	public void SetDisposed(bool value)
	{
		this.disposed = value;
	}
}
