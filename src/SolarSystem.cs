/*
 * Manages one owner's group of suns. Init pulls the model's sprites and effects from the Universe,
 * builds quantum and swarm pools, adds a first shielded sun and starts once-a-second timers. Each
 * sun's SunCore events are relayed through this object's own events, and the object destroys
 * itself once its last sun is removed. CheckWaitingSwarmAndBringToSun sends this system's orphaned
 * swarms to the nearest living sun. CheckSolarSystem runs only for AI owners and decides, sun by
 * sun, whether to defend, refill a weak sun, attack another system or found a new sun, all through
 * Universe remote messages.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class SolarSystem : MonoBehaviour, IDisposable, IDisposedProperty
{
    public delegate void OnSunBoomHandler(SolarSystem solarSystem, Vector2 position);
    /// <summary>
    /// Raised from SunBoom whenever any sun of this system reports a boom, with this system passed
    /// in place of the SunCore.
    /// </summary>
    public event OnSunBoomHandler OnSunBoom;

    public delegate void OnSunDestroyedHandler(SolarSystem solarSystem, GameObject sun);
    /// <summary>
    /// Raised by SunDestroyed before the sun leaves ListOfSuns, so handlers can still find it in
    /// the list.
    /// </summary>
    public event OnSunDestroyedHandler OnSunDestroyed;    

    public bool IsDebugging = false;
    public Sprite quantumTexture { get; set; }
    public Sprite sunTexture { get; set; }
    public Sprite sunAuraTextures { get; set; }
    public Color sunCoronaColors { get; set; }
    public bool IsPlayerOwner { get; set; }
    public bool IsAIOwner { get; set; }
    public List<GameObject> ListOfSuns { get; set; }
    public GameObjectPool QuantumPool { get; set; }
    public GameObjectPool SwarmPool { get; set; }
    public GameObject sunBoom { get; set; }
    public GameObject sunDestroy { get; set; }
    public bool Disposed { get { return disposed; } }
    private float optimize;
    private Universe universe;
    private int model;
    /// <summary>
    /// Flipped on each CheckNewAttack call, so successive attacks alternate between the weakest and
    /// the strongest eligible target.
    /// </summary>
    private bool flagLastWeakOrStrong = false;

    private float SUN_SHIELD_INNER_RADIUS;

    #region start and initializations

    private void Start()
    {
        SUN_SHIELD_INNER_RADIUS = Common.SUN_SHIELD_INNER_RADIUS;
        // Scales the counter-attack factor by constellationToStart * 2 / 107. For example, a value
        // of 10 gives about 0.187, turning the initial 1.5 into about 0.28. A lower factor makes
        // CheckNewAttack skip already-attacked target systems sooner.
        float multiplier = (int)Common.constellationToStart * 2f / 107f;        

        multiplierFactorCounterAttack = multiplierFactorCounterAttack * multiplier;        
    }

    public void Dispose ()
    {
        disposed = true;

        // Stops the InvokeRepeating timers started in Init, so neither periodic check runs on a
        // disposed system.
        CancelInvoke();

        quantumTexture = null;
        sunTexture = null;

        Common.DisposeCollection<SunCore>(ListOfSuns);
    }

    public Universe GetUniverse()
    {
        return universe;
    }

    public int GetID()
    {
        return model;
    }

    /// <summary>
    /// Returns the first entry that is non-null and has a SunCore child, or null when none does;
    /// whether that sun is destroyed is not checked.
    /// </summary>
    public GameObject GetFirstSun()
    {
        foreach (GameObject sun in ListOfSuns)
        {
            if ((sun != null) && (sun.GetComponentInChildren<SunCore>() != null))
            {
                return sun;
            }
        }

        return null;
    }

    /// <summary>
    /// Linear search on the SunCore ID assigned by AddSun; returns the first match, or null.
    /// </summary>
    public GameObject GetSunByID(int ID)
    {
        foreach (GameObject sun in ListOfSuns)
        {
            if ((sun != null) && (sun.GetComponentInChildren<SunCore>() != null))
            {
                if (sun.GetComponentInChildren<SunCore>().GetID() == ID)
                {
                    return sun;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Calls GetNewQuantum amount times. Entries may be null when no living sun exists or the pool
    /// yields nothing, and an amount of zero or less gives an empty list.
    /// </summary>
    public List<GameObject> GetListOfNewQuantum(int amount)
    {
        List<GameObject> newQuantums = new List<GameObject>();

        for (int index = 0; index < amount; index++)
        {
            newQuantums.Add(GetNewQuantum());
        }

        return newQuantums;
    }

    public int GetTotalQuantumsInCore()
    {
        int result = 0;

        if (ListOfSuns != null)
        {
            foreach (GameObject sun in ListOfSuns)
            {
                if (sun != null)
                {
                    SunCore sunCore = sun.GetComponentInChildren<SunCore>();

                    if (sunCore != null)
                    {
                        result += sunCore.GetTotalQuantumsInCore();
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Sums over whatever universe.GetSwarms returns for this system, so Init must have set
    /// universe first.
    /// </summary>
    public int GetTotalQuantumsInSwarm()
    {
        int result = 0;
        var listOfSwarms = universe.GetSwarms(this);

        foreach (Swarm swarm in listOfSwarms)
        {
            result += swarm.GetTotalQuantums();
        }

        return result;
    }

    /// <summary>
    /// Counts only sun cores; quantums travelling in swarms are not included.
    /// </summary>
    public int GetTotalQuantumsInSolarSystem()
    {
        return GetTotalQuantumsInCore();
    }

    /// <summary>
    /// Counts every entry, null ones included, and returns 0 until the first AddSun creates the
    /// list.
    /// </summary>
    public int GetNumberOfSuns()
    {
        if (ListOfSuns != null)
        {
            int counter = 0;

            foreach (GameObject sun in ListOfSuns)
            {
                counter++;
            }

            return counter;
        }

        return 0;
    }

    public int GetNumberOfSunsActive()
    {
        int counter = 0;

        foreach (GameObject sun in ListOfSuns)
        {
            counter += sun.GetComponentInChildren<SunCore>().SunIsActive ? 1 : 0; 
        }

        return counter;
    }

    public int GetNumberOfAttackableSuns()
    {
        int result = 0;

        if (ListOfSuns != null)
        {
            foreach (GameObject sun in ListOfSuns)
            {
                result += sun.GetComponentInChildren<SunCore>().IsAttackable ? 1 : 0;
            }
        }

        return result;
    }

    public GameObject AddSun(bool initialShield, bool initialCore, Vector2 position, bool forTutorial = false)
    {
        if (ListOfSuns == null)
        {
            ListOfSuns = new List<GameObject>();
        }

        Vector2 sunPosition = position;

        // create a sun at a position inside the solar system
        GameObject newSun = Common.CreateGameObject(Common.GameObjectType.SUN, this.universe, sunPosition);
        // Copies the rotatingSun field, which Init sets before its own AddSun call.
        newSun.GetComponentInChildren<SunCore>().IsRotatingSun = rotatingSun;
        newSun.transform.parent = transform;

        // The next ID is one above the highest existing ID, found before the new sun joins the
        // list. With an empty list it is -1 + 1 = 0, and with IDs 0 and 2 it is 3. Gaps below the
        // maximum are not refilled.
        int newSunId = -1;

        // search a new id
        foreach (GameObject sun in this.ListOfSuns)
        {
            int sunId = sun.GetComponentInChildren<SunCore>().GetID();

            if (sunId > newSunId)
            {
                newSunId = sunId;
            }
        }

        newSunId++;

        ListOfSuns.Add(newSun);

        // initialized the sun core
        if (initialShield)
        {
            newSun.GetComponentInChildren<SunCore>().InitWithShield(universe, this, newSunId, forTutorial);
        }
        else if (initialCore)
        {
            newSun.GetComponentInChildren<SunCore>().InitWithCore(universe, this, newSunId);
        }
        else
        {
            newSun.GetComponentInChildren<SunCore>().Init(universe, this, newSunId);
        }
        
        // Subscribing after initialisation routes this sun's destruction and boom through
        // SunDestroyed and SunBoom.
        newSun.GetComponentInChildren<SunCore>().OnSunDestroyed += SunDestroyed;
        newSun.GetComponentInChildren<SunCore>().OnSunBoom += SunBoom;

        return newSun;
    }
    
    /// <summary>
    /// model indexes the Universe's per-model texture, color and effect arrays, so it must lie
    /// within their bounds.
    /// </summary>
    public void Init(Universe universe, int model, Vector2 position, bool isPlayerOwner, bool isAIOwner, bool forTutorial = false, bool rotatingSun = false, bool expandableSun = false)
    {
        // initialize variables
        this.universe = universe;
        this.IsPlayerOwner = isPlayerOwner;
        this.IsAIOwner = isAIOwner;
        this.model = model;
        this.sunTexture = universe.sunTextures[model];
        this.sunAuraTextures = universe.sunAuraTextures[model];
        this.sunCoronaColors = universe.sunCoronaColors[model];
        this.quantumTexture = universe.quantumTextures[model];
        this.sunBoom = universe.SunBooms[model];
        this.sunDestroy = universe.SunDestroys[model];
        // Must be set before the AddSun call below, which copies it into the new SunCore.
        this.rotatingSun = rotatingSun;
        this.expandableSun = expandableSun;

        // create pools
        this.QuantumPool = new GameObjectPool();
        this.SwarmPool = new GameObjectPool();

        // The pools hold 200 quantums and 10 swarms, created with this system and its player
        // ownership.
        this.QuantumPool.Init(this.universe, this, isPlayerOwner, Common.GameObjectType.QUANTUM, 200);
        this.SwarmPool.Init(this.universe, this, isPlayerOwner, Common.GameObjectType.SWARM, 10);
                              
        // create sun
        AddSun(true, false, position, forTutorial);

        // Both timers start immediately and repeat every second until Dispose cancels them; only
        // AI-owned systems run the decision logic in CheckSolarSystem.
        InvokeRepeating("CheckWaitingSwarmAndBringToSun", 0f, 1f);

        if (this.IsAIOwner)
        {
            InvokeRepeating("CheckSolarSystem", 0f, 1f);
        }
    }

    /// <summary>
    /// Distances are measured from each live sun's current position. Suns 1000 units or farther
    /// away are never chosen, and null comes back when no live sun qualifies.
    /// </summary>
    public GameObject GetNearestSun(Vector2 position)
    {
        float nearestDistance = 1000f;
        GameObject nearestSun = null;

        foreach (GameObject sun in ListOfSuns)
        {
            if (sun != null)
            {
                SunCore sunCore = sun.GetComponentInChildren<SunCore>();

                if (sunCore.GetIsDestroyed() == false)
                {
                    float sunDistance = ((Vector2)sunCore.GetCurrentPosition() - position).magnitude;

                    if (sunDistance < nearestDistance)
                    {
                        nearestSun = sun;
                        nearestDistance = sunDistance;
                    }
                }
            }
        }

        return nearestSun;
    }

    /// <summary>
    /// The cast to Vector2 drops the transform's z.
    /// </summary>
    public Vector2 GetPosition()
    {
        return transform.position;
    }

    public void SetDisposed(bool value)
    {
        disposed = value;
    }

    public void ResetSunCoreSelectors()
    {
        foreach (GameObject sun in ListOfSuns)
        {
            if (sun != null)
            {
                sun.GetComponentInChildren<SunCore>().ResetSelector();
            }
        }
    }

    /// <summary>
    /// Searches swarms parented under this system and resets the first Quantum under each; any
    /// exception is logged and ends the loop.
    /// </summary>
    public void ResetSwarmSelectors()
    {
        try
        {
            Swarm[] allChildren = this.GetComponentsInChildren<Swarm>();

            foreach (Swarm child in allChildren)
            {
                if (child != null)
                {
                    child.GetComponentInChildren<Quantum>().ResetSelector();
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log(("SUNW Exception: " + e.Message));
        }
    }

    #endregion

    #region solar system logics

    #region variables
    /// <summary>
    /// Read by other systems' CheckNewAttack, which skips this system as a target once the counter
    /// exceeds the universe's medium attack counter times their factor. This class never changes
    /// it.
    /// </summary>
    public int attackCounter = 0;
    private bool disposed = false;
    public bool rotatingSun = false;
    public bool expandableSun = false;
    /// <summary>
    /// Starts at 1.5 and is scaled once in Start.
    /// </summary>
    private float multiplierFactorCounterAttack = 1.5f;
    #endregion

    /// <summary>
    /// Needs only one living sun: the first one found triggers a single spawn. Null is returned
    /// when every sun is missing or destroyed.
    /// </summary>
    private GameObject GetNewQuantum()
    {
        // find a sun inside this solar system
        foreach (GameObject sun in ListOfSuns)
        {
            if (sun != null)
            {
                SunCore sunCore = sun.GetComponentInChildren<SunCore>();

                if (sunCore != null && sunCore.GetIsDestroyed() == false)
                {
                    GameObject quantum = QuantumPool.Spawn();

                    // start core behavior of new quantum
                    if (quantum != null)
                    {
                        quantum.SetActive(true);

                        quantum.transform.localScale = Common.QUANTUM_SIZE;

                        Quantum quantumController = quantum.GetComponentInChildren<Quantum>();

                        if (quantumController != null)
                        {                  
                            // Pooled quantums may carry state from earlier use, so the old handler
                            // is removed and the orbit and movement flags are reset.
                            quantumController.RemoveHandler();

                            quantumController.isInOrbit = false;
                            quantumController.StopMoveQuantumInvoke = true;
                        }

                        // Adds a random offset of up to half the shield inner radius to the
                        // spawned local position, so new quantums do not stack on one point.
                        quantum.transform.localPosition += ((Vector3)UnityEngine.Random.insideUnitCircle * Common.SUN_SHIELD_INNER_RADIUS * 0.5f);
                    }

                    return quantum;
                }
            }
        }

        return null;
    }    

    private void SunDestroyed(GameObject sun)
    {
        if (OnSunDestroyed != null)
        {
            OnSunDestroyed(this, sun);
        }
        
        // Removal comes after the event, so handlers still see the sun listed; then its
        // SunDestroyer child is told to destroy it.
        ListOfSuns.Remove(sun);

        sun.GetComponentInChildren<SunDestroyer>().DestroySun();

        // check if all suns have been already removed from the solarsytem
        if (GetNumberOfSuns() == 0)
        {
            Destroy(gameObject);
        }
    }

    private void SunBoom(SunCore sunCore, Vector2 position)
    {
        if (OnSunBoom != null)
        {
            OnSunBoom(this, position);
        }
    }

    /// <summary>
    /// Runs every second over every swarm in the universe, sending this system's orphaned swarms to
    /// the nearest live sun as ADDSUN swarms.
    /// </summary>
    private void CheckWaitingSwarmAndBringToSun()
    {
        Swarm[] allSwarms = universe.GetComponentsInChildren<Swarm>();

        foreach (Swarm swarm in allSwarms)
        {
            if (swarm != null && swarm.GetSolarSystem() == this)
            {
                if (swarm.GetTypeOfSwarm() == Common.TypeOfSwarm.ORPHAN)
                {
                    BringSwarmToNearestSun(swarm);
                }
            }
        }
    }

    private void BringSwarmToNearestSun(Swarm swarm)
    {
        // targetSun is whatever GetNearestSun returns, including null when no live sun is in
        // range.
        GameObject targetSun = GetNearestSun(swarm.GetPosition());
        swarm.SwarmTo(targetSun, Common.TypeOfSwarm.ADDSUN);                   
    }

    private void CheckSolarSystem()
    {
        if (Common.isTutorial)
            return;

        if (this.universe == null) return;

        try
        {
            // A single magnetar near explosion skips the whole pass for this tick.
            IEnumerable<Magnetar> listOfMagnetars = universe.GetMagnetars();

            foreach (Magnetar magnetar in listOfMagnetars)
            {
                if (magnetar != null)
                {
                    if (magnetar.isMagnetarNearToExplode())
                    {
                        return;
                    }
                }
            }

            // A copy is iterated, so changes made to ListOfSuns during the pass do not invalidate
            // the enumeration.
            IList<GameObject> listOfSuns = Common.Clone(this.ListOfSuns);

            foreach (GameObject sun in listOfSuns)
            {
                if (sun != null)
                {
                    SunCore sunCore = sun.GetComponentInChildren<SunCore>();

                    if (sunCore != null)
                    {
                        Vector2 enemySwarmPosition;
                        int swarmPower;

                        bool underAttack = CheckIfSunIsUnderAttack(sunCore, out enemySwarmPosition, out swarmPower);

                        // Defence is chosen only when the attacking swarm outnumbers this sun's
                        // core. The first own swarm at least as close to the sun as the attacker
                        // is sent, and the search stops. For example, with an attacker 8 units
                        // away and own swarms in list order at 10 and 6 units, the one at 6 is
                        // sent.
                        if (underAttack && swarmPower > sunCore.GetTotalQuantumsInCore())
                        {
                            var listSwarms = universe.GetSwarms(this);

                            foreach (Swarm swarm in listSwarms)
                            {
                                Vector2 sunPosition = sunCore.GetCurrentPosition();
                                float distanceFromSun = (sunPosition - enemySwarmPosition).magnitude;
                                float distanceFromSwarm = (sunPosition - ((Vector2)swarm.GetComponent<Swarm>().GetPosition())).magnitude;

                                if (distanceFromSwarm <= distanceFromSun)
                                {
                                    universe.RemoteMessageMoveSwarmToSun(GetID(), swarm.GetID(), sunCore.GetID());

                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Otherwise the same sun may do up to three things in one tick: feed
                            // the lowest under-minimum sun, attack, and found a new sun.
                            int core = sunCore.GetTotalQuantumsInCore();

                            GameObject underMiminumSun = GetLowestCoreEnergyUnderMinimum();

                            // A sun never feeds itself.
                            if (underMiminumSun != null && underMiminumSun != sun)
                            {
                                universe.RemoteMessageMoveFromSunToSun(GetID(), sunCore.GetID(), underMiminumSun.GetComponentInChildren<SunCore>().GetID());
                            }

                            if (core > Common.MINIMUM_QUANTUM_FOR_SUN_INT)
                            {
                                CheckNewAttack(sunCore);
                            }

                            int totalInSolarSystem = GetTotalQuantumsInCore();
                            int numberOfSuns = GetNumberOfSuns();

                            // Expansion happens in any of three cases. The first is a sun above
                            // minimum whose system's integer average per sun is below half the
                            // universe-wide average per active sun. The other two are a system
                            // with fewer than two suns, or a system total at the per-sun maximum.
                            // For example, 61 quantums over 2 suns averages 30, while 400 over 5
                            // active suns gives 400 * 0.5 / 5 = 40, so 30 < 40 triggers
                            // CheckNewSun.
                            if ((core > Common.MINIMUM_QUANTUM_FOR_SUN_INT && totalInSolarSystem / numberOfSuns < universe.GetTotalQuantumsInCore() * 0.5f / universe.GetNumberOfActiveSuns())
                                                    || (numberOfSuns < 2 || totalInSolarSystem >= Common.MAXIMUM_QUANTUMS_PER_SUN))
                            {
                                CheckNewSun(sunCore);
                            }
                        } // end else
                    }
                }
            } // end foreach sun
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Finds the sun with the lowest core energy under the minimum that no own swarm is already
    /// heading to. A candidate with an incoming swarm is reverted to the previous best. With
    /// energies 3 and 5 below a minimum of 10 and a swarm bound for the sun at 3, either order
    /// yields the sun at 5. Returns null when nothing qualifies or an exception occurs.
    /// </summary>
    private GameObject GetLowestCoreEnergyUnderMinimum()
    {
        GameObject result = null;
        // 999 is the starting bound for the minimum search.
        float energy = 999f;

        try
        {
            foreach (GameObject sun in ListOfSuns)
            {
                if (sun != null)
                {
                    SunCore sunCore = sun.GetComponentInChildren<SunCore>();

                    if (sunCore != null)
                    {
                        float coreEnergy = sunCore.GetCoreEnergy();

                        if (coreEnergy < Common.MINIMUM_QUANTUM_FOR_SUN_INT)
                        {
                            if (coreEnergy < energy)
                            {
                                float previousEnergy = energy;
                                GameObject previousResult = result;

                                energy = coreEnergy;
                                result = sun;

                                Swarm[] listSwarm = universe.GetComponentsInChildren<Swarm>();

                                foreach (Swarm swarm in listSwarm)
                                {
                                    if ((swarm != null) && (swarm.GetComponent<Swarm>().GetSolarSystem() == this) && (swarm.GetDestinationSun() == sun))
                                    {
                                        energy = previousEnergy;
                                        result = previousResult;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }
        catch (Exception)
        {
            return null;
        }        
    }

	/// <summary>
	/// Reports the first swarm from another system whose destination is this sun, with its position
	/// and quantum count. Non-AI systems always get false. An exception yields true with zero
	/// power, which CheckSolarSystem's defence test then rejects for any core of zero or more.
	/// </summary>
	private bool CheckIfSunIsUnderAttack(SunCore sunCore, out Vector2 enemySwarmPosition, out int swarmPower)
    {
        enemySwarmPosition = Vector2.zero;
        swarmPower = 0;

        if (!IsAIOwner)
        {
            return false;
        }

        try
        {
            Swarm[] listSwarm = universe.GetComponentsInChildren<Swarm>();

            foreach (Swarm swarm in listSwarm)
            {
                if (swarm != null && swarm.GetSolarSystem() != this && swarm.GetDestinationSun() != null && swarm.GetDestinationSun().GetComponentInChildren<SunCore>() == sunCore)
                {
                    enemySwarmPosition = swarm.GetComponent<Swarm>().GetPosition();
                    swarmPower = swarm.GetComponent<Swarm>().GetTotalQuantums();
                    return true;
                }
            }

            return false;
        }
        catch (Exception)
        {
            return true;
        }        
    }

    /// <summary>
    /// Like the out overload, but counts only swarms not owned by the player, and returns false
    /// when the int value of constellationToStart is below falseUnderLevel. CheckNewAttack uses it
    /// to pass over suns a non-player swarm from another system is already targeting.
    /// </summary>
    private bool CheckIfSunIsUnderAttack(SunCore sunCore, int falseUnderLevel)
    {
        if (!IsAIOwner || (int)Common.constellationToStart < falseUnderLevel)
            return false;

        try
        {
            Swarm[] listSwarm = universe.GetComponentsInChildren<Swarm>();

            foreach (Swarm swarm in listSwarm)
            {
                if (swarm != null && !swarm.isPlayerOwner && swarm.GetSolarSystem() != this && swarm.GetDestinationSun() != null && swarm.GetDestinationSun().GetComponentInChildren<SunCore>() == sunCore)
                {
                    return true;
                }
            }

            return false;
        }
        catch (Exception)
        {
            return true;
        }
    }

    private bool CheckIfSunIsUnderAttack(SunCore sunCore)
    {
        return CheckIfSunIsUnderAttack(sunCore, 0);
    }

    private bool CheckNewAttack(SunCore sunCore)
    {
        if (!IsAIOwner)
            return false;

        int minQuantity = 9999;
        int maxQuantity = 0;

        flagLastWeakOrStrong = !flagLastWeakOrStrong;

        float counterAttackInSolarsystem = universe.GetMediumAttackCounter();

        try
        {
            GameObject selectedSun = null;

            // Systems and their suns are visited in shuffled order. selectedSun, minQuantity and
            // maxQuantity carry across systems, so the final target is the last sun to pass the
            // tests over the whole universe.
            foreach (GameObject sun in Common.Shuffle(universe.SolarSystems))
            {
                if (sun != null)
                {
                    SolarSystem solarSystem = sun.GetComponent<SolarSystem>();

                    if (solarSystem != this)
                    {
                        IList<GameObject> shuffledSuns = Common.Shuffle(solarSystem.ListOfSuns);

                        if (shuffledSuns != null)
                        {
                            foreach (GameObject innerSun in shuffledSuns)
                            {
                                if (innerSun != null)
                                {
                                    // First pass: a sun that is expanded (with a 50% chance) or at
                                    // the per-sun maximum is taken if not blacklisted. The weak or
                                    // strong pass below can still replace it.
                                    if ((innerSun.GetComponentInChildren<SunCore>().isExpanded && UnityEngine.Random.Range(0f, 1f) > 0.5f) || (innerSun.GetComponentInChildren<SunCore>().GetTotalQuantumsInCore() >= Common.MAXIMUM_QUANTUMS_PER_SUN))
                                    {
                                        if (!sunCore.CheckIfSunIsInBlackList(innerSun))
                                        {
                                            selectedSun = innerSun;

                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Weak mode targets the attackable sun with the smallest core not
                        // exceeding the attacker's core; strong mode targets the largest core.
                        if (flagLastWeakOrStrong)
                        {
                            foreach (GameObject innerSun in Common.Shuffle(solarSystem.ListOfSuns))
                            {
                                if (innerSun != null && innerSun.GetComponentInChildren<SunCore>().IsAttackable &&
                                    innerSun.GetComponentInChildren<SunCore>().GetTotalQuantumsInCore() <= sunCore.GetTotalQuantumsInCore())
                                {
                                    SunCore destinationSunCore = innerSun.GetComponentInChildren<SunCore>();
                                    int coreQuantity = destinationSunCore.GetTotalQuantumsInCore();

                                    if (coreQuantity < minQuantity && !CheckIfSunIsUnderAttack(destinationSunCore, 0))
                                    {
                                        // Skips systems already attacked more than the universe's
                                        // medium count times the factor; with a medium of 4 and
                                        // the factor at 1.5, that means above 6.
                                        if (destinationSunCore.GetSolarSystem().attackCounter > counterAttackInSolarsystem * multiplierFactorCounterAttack)
                                        {
                                            continue;
                                        }

                                        if (!sunCore.CheckIfSunIsInBlackList(innerSun))
                                        {
                                            selectedSun = innerSun;
                                            minQuantity = innerSun.GetComponentInChildren<SunCore>().GetTotalQuantumsInCore();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (GameObject innerSun in Common.Shuffle(solarSystem.ListOfSuns))
                            {
                                if (innerSun != null && innerSun.GetComponentInChildren<SunCore>().IsAttackable)
                                {
                                    SunCore destinationSunCore = innerSun.GetComponentInChildren<SunCore>();

                                    if (destinationSunCore.GetTotalQuantumsInCore() > maxQuantity && !CheckIfSunIsUnderAttack(destinationSunCore, 0))
                                    {
                                        if (destinationSunCore.GetSolarSystem().attackCounter > counterAttackInSolarsystem * multiplierFactorCounterAttack)
                                        {
                                            continue;
                                        }
                                        if (!sunCore.CheckIfSunIsInBlackList(innerSun))
                                        {
                                            selectedSun = innerSun;
                                            maxQuantity = innerSun.GetComponentInChildren<SunCore>().GetTotalQuantumsInCore();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }            

            if (selectedSun != null)
            {
                // The arguments are this system, the target's system, the attacking sun and the
                // target sun, all by ID.
                universe.RemoteMessageAttackFromSunToSun(
                    GetID(),
                    selectedSun.GetComponentInChildren<SunCore>().GetSolarSystem().GetID(),
                    sunCore.GetID(),
                    selectedSun.GetComponentInChildren<SunCore>().GetID());

                return true;
            }

            return false;
        }
        catch (Exception ex)
        {
            throw ex;
        }       
    }

    public int GetTotalAttacks()
    {
        return this.attackCounter;
    }

    private void CheckNewSun(SunCore sunCore)
    {
        if (!IsAIOwner || GetNumberOfSuns() >= Common.MAXIMUM_NUMBER_OF_SUN_PER_SOLAR_SYSTEM)
            return;

        try
        {            
            if (sunCore.GetTotalQuantumsInCore() >= Common.MINIMUM_QUANTUM_FOR_SUN_INT)
            {
                Vector2 newSunPoint;

                do
                {
                    // Draws points within 5 units of the origin until the universe reports none
                    // occupied by a sun; that point becomes the destination for a transfer out of
                    // this sun's core.
                    newSunPoint = UnityEngine.Random.insideUnitCircle * 5f;
                }
                while (universe.IsPointOccupiedWithSun(newSunPoint) != null);

                universe.RemoteMessageMoveFromSunToSun(GetID(), sunCore.GetID(), newSunPoint);
            }
        }
        catch (Exception)
        {
        }        
    }

    #endregion
}
