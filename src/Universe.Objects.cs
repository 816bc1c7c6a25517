/*
 * Builds the game's world objects, answers counting queries over the solar systems, turns mouse
 * input into quantum selection and sun placement, and carries out ID-based move and attack
 * messages. Every factory method creates its object through Common.CreateGameObject, parents it
 * under the universe and then calls that object's Init. Mouse input follows a fixed order:
 * MouseDown records the press, and MouseUp treats the release either as a tap
 * (MouseClickOnUniverse) or as a box (MouseSelectedRegion). A box marks quantum selectors, and a
 * later tap reads those marks through GetQuantumsSelected. The RemoteMessage methods turn
 * solar-system, sun and swarm IDs back into objects and pass them to the CreateSwarm methods,
 * which spawn a swarm from the origin system's SwarmPool, initialise it and send it to its target
 * with SwarmTo. All the lookups share the SolarSystems list and the selector state held on
 * quantums, suns and swarms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;
using UnityEngine.UI;

public partial class Universe : MonoBehaviour, IMouseHandler
{
    /// <summary>
    /// Creates a string effect at the world origin under the universe; StringEffect.Init receives
    /// the universe and nothing else.
    /// </summary>
    public void AddString()
    {
        GameObject stringObject = Common.CreateGameObject(Common.GameObjectType.STRING, this);
        stringObject.transform.parent = this.transform;
        stringObject.transform.rotation = Quaternion.identity;
        stringObject.transform.position = Vector3.zero;
        stringObject.GetComponent<StringEffect>().Init(this);
    }

    /// <summary>
    /// Creates a wormhole whose placement is left to EinsteinRosen.Init, given a horizontal and a
    /// vertical range; the transform is only reset to the origin here.
    /// </summary>
    public void AddEinsteinRosen(float horizontaleRange, float verticalRange)
    {
        GameObject einsteinRosen = Common.CreateGameObject(Common.GameObjectType.EINSTEINROSEN, this);
        einsteinRosen.transform.parent = this.transform;
        einsteinRosen.transform.rotation = Quaternion.identity;
        einsteinRosen.transform.position = Vector3.zero;
        einsteinRosen.GetComponent<EinsteinRosen>().Init(this, horizontaleRange, verticalRange);
    }

    /// <summary>
    /// Creates a wormhole with explicit entry and exit points, a speed and a duration; Vector2.zero
    /// is passed as the second Init argument before the entry point.
    /// </summary>
    public void AddEinsteinRosen(Vector2 InPosition, Vector2 OutPosition, float speed, float duration)
    {
        GameObject einsteinRosen = Common.CreateGameObject(Common.GameObjectType.EINSTEINROSEN, this);
        einsteinRosen.transform.parent = this.transform;
        einsteinRosen.transform.rotation = Quaternion.identity;
        einsteinRosen.transform.position = Vector3.zero;
        einsteinRosen.GetComponent<EinsteinRosen>().Init(this,  Vector2.zero, InPosition, OutPosition, speed, duration);
    }

    /// <summary>
    /// The transform is reset to the origin, and the magnetar's real position and pulse duration
    /// are handed to Magnetar.Init.
    /// </summary>
    public void AddMagnetar(Vector2 position, float pulseDuration)
    {
        GameObject magnetar = Common.CreateGameObject(Common.GameObjectType.MAGNETAR, this);
        magnetar.transform.parent = this.transform;
        magnetar.transform.rotation = Quaternion.identity;
        magnetar.transform.position = Vector3.zero;
        magnetar.GetComponent<Magnetar>().Init(this, position, pulseDuration);
    }

    /// <summary>
    /// The new system goes into SolarSystems before any Init, so it is listed and counted by the
    /// queries below even when skipInit leaves it uninitialised. Returns the created object so the
    /// caller can finish setting it up.
    /// </summary>
    public GameObject AddSolarSystem(int model, Vector2 homeSunPosition, bool isPlayerOwner, bool isAIOwner, bool skipInit, bool forTutorial = false,  bool rotatingSun = false, bool expandableSun = false)
    {
        GameObject solarSystem = Common.CreateGameObject(Common.GameObjectType.SOLARSYSTEM, this);
        SolarSystems.Add(solarSystem);
        solarSystem.transform.parent = gameObject.transform;

        // When skipInit is true the object is only registered and parented. It gets no Init and no
        // destroy/boom handlers, so those events are never observed for it.
        if (!skipInit)
        {

            solarSystem.GetComponent<SolarSystem>().Init(this, model, homeSunPosition, isPlayerOwner, isAIOwner, forTutorial, rotatingSun, expandableSun);
            // The universe subscribes here to this system's sun-destroyed and sun-boom events.
            solarSystem.GetComponent<SolarSystem>().OnSunDestroyed += SunDestroyed;
            solarSystem.GetComponent<SolarSystem>().OnSunBoom += SunBoomEffect;
        }

        return solarSystem;
    }
    #region class functions

    /// <summary>
    /// Averages the sun count per system: the sum of GetNumberOfSuns over non-null entries divided
    /// by the list length. For example, systems with 3 and 5 suns give 4.
    /// </summary>
    public float GetActiveSunMedium()
    {
        float activeSunMedium = 0;
        for (int i = 0; i < SolarSystems.Count; i++)
        {
            if (SolarSystems[i] != null)
            {
                activeSunMedium += SolarSystems[i].GetComponent<SolarSystem>().GetNumberOfSuns();
            }
        }

        return activeSunMedium/SolarSystems.Count;
    }
    /// <summary>
    /// Sums the core quantums of every non-null system, whatever its owner.
    /// </summary>
    public int GetTotalQuantumsInCore()
    {
        int totalAliveQuantums = 0;
        for (int i = 0; i < SolarSystems.Count; i++)
        {
            if (SolarSystems[i] != null)
            {
                totalAliveQuantums += SolarSystems[i].GetComponent<SolarSystem>().GetTotalQuantumsInCore();
            }
        }

        return totalAliveQuantums;
    }

    /// <summary>
    /// Despite the name, this adds GetNumberOfSuns and not the active-only count, so the result
    /// equals GetTotalSun.
    /// </summary>
    public int GetNumberOfActiveSuns()
    {
        int totalSuns = 0;
        for (int i = 0; i < SolarSystems.Count; i++)
        {
            if (SolarSystems[i] != null)
            {
                totalSuns += SolarSystems[i].GetComponent<SolarSystem>().GetNumberOfSuns();
            }
        }

        return totalSuns;
    }

 
    /// <summary>
    /// Counts every sun, active or not, in systems owned by the player; the next method counts only
    /// the active ones.
    /// </summary>
    public int GetNumberOfSunsForPlayer()
    {
        int totalSuns = 0;
        for (int i = 0; i < SolarSystems.Count; i++)
        {
            if (SolarSystems[i] != null)
            {
                GameObject solarSystem = SolarSystems[i];
                // Unlike the aggregate methods above, this looks up the component in children, so
                // a SolarSystem on a child object is also found.
                SolarSystem solarSystemScript = solarSystem.GetComponentInChildren<SolarSystem>();		
                if (solarSystemScript.IsPlayerOwner)
                {
                    totalSuns += solarSystemScript.GetNumberOfSuns();
                }
            }
        }

        return totalSuns;
    }

    public int GetNumberOfActiveSunsForPlayer()
    {
        int totalSuns = 0;
        for (int i = 0; i < SolarSystems.Count; i++)
        {
            if (SolarSystems[i] != null)
            {
                GameObject solarSystem = SolarSystems[i];
                SolarSystem solarSystemScript = solarSystem.GetComponentInChildren<SolarSystem>();
                if (solarSystemScript.IsPlayerOwner)
                {
                    totalSuns += solarSystemScript.GetNumberOfSunsActive();
                }
            }
        }

        return totalSuns;
    }

    /// <summary>
    /// Totals the suns across all non-null systems, whatever their owner.
    /// </summary>
    public int GetTotalSun()
    {
        int totalSuns = 0;
        for (int i = 0; i < SolarSystems.Count; i++)
        {
            if (SolarSystems[i] != null)
            {
                GameObject solarSystem = SolarSystems[i];
                SolarSystem solarSystemScript = solarSystem.GetComponentInChildren<SolarSystem>();
                totalSuns += solarSystemScript.GetNumberOfSuns();
            }
        }

        return totalSuns;
    }

    /// <summary>
    /// Adds an empty sun at the destination to the origin's own system, then sends a swarm from the
    /// origin sun to fill it. Returns the new sun so the caller can refer to it.
    /// </summary>
    public GameObject CreateSwarmFromSunToNewSun(SunCore origin, Vector2 destination)
    {
        GameObject newSunGO = origin.GetSolarSystem().AddSun(false, false, destination, false);
        CreateSwarmFromSunToSun(origin, newSunGO);
        return newSunGO;
    }

    public void CreateBlackHole(Vector2 position)
    {

        // The factory places the black hole at the given position and parents it under the
        // universe. Whether it rotates follows the universe-wide BlackHoleRotates setting.
        GameObject blackHoleSun = Common.CreateGameObject(Common.GameObjectType.BLACKHOLE, this, position, this.gameObject);
        
        blackHoleSun.GetComponentInChildren<SunCore>().InitBlackHole(BlackHoleRotates);
    }

    /// <summary>
    /// Sends an ADDSUN swarm built from the origin sun's core quantums, limited to that sun's
    /// NumberOfQuantumsPerSwarm, and takes ownership from the origin.
    /// </summary>
    public void CreateSwarmFromSunToSun(SunCore origin, GameObject destinationSun)
    {       
        // Swarms come from the origin system's pool, so each system reuses its own swarm objects.
        GameObject swarmCreated = origin.GetSolarSystem().SwarmPool.Spawn();
        swarmCreated.GetComponent<Swarm>().InitWithValue(
            origin.GetCoreQuantumList(),
            Common.TypeOfSwarm.ADDSUN,
            this,
            origin.GetSolarSystem(),
            origin.IsPlayerOwner,
            origin.NumberOfQuantumsPerSwarm);
        swarmCreated.GetComponent<Swarm>().SwarmTo(destinationSun);
    }

    /// <summary>
    /// Like the ADDSUN variant below, but typed ATTACK; the swarm's size is the full count of the
    /// list it is given.
    /// </summary>
    public void CreateSwarmFromQuantumsToSunAttack(List<GameObject> quantumList, SolarSystem origin, GameObject destinationSun)
    {
        GameObject swarmCreated = origin.SwarmPool.Spawn();
        swarmCreated.GetComponent<Swarm>().InitWithValue(
            quantumList,
            Common.TypeOfSwarm.ATTACK,
            this,
            origin,
            origin.IsPlayerOwner,
            quantumList.Count());
        swarmCreated.GetComponent<Swarm>().SwarmTo(destinationSun);
    }

    /// <summary>
    /// Builds an ADDSUN swarm from an already collected list of quantums, for example the list
    /// returned by GetQuantumsSelected, and sizes it to that list's count.
    /// </summary>
    public void CreateSwarmFromQuantumsToSun(List<GameObject> quantumList, SolarSystem origin, GameObject destinationSun)
    {       
        GameObject swarmCreated = origin.SwarmPool.Spawn();
        swarmCreated.GetComponent<Swarm>().InitWithValue(
            quantumList,
            Common.TypeOfSwarm.ADDSUN,
            this,
            origin,
            origin.IsPlayerOwner,
            quantumList.Count());
        swarmCreated.GetComponent<Swarm>().SwarmTo(destinationSun);
        return;
    }

    /// <summary>
    /// Same as CreateSwarmFromSunToSun, except the swarm is typed ATTACK and heads for an enemy
    /// sun.
    /// </summary>
    public void CreateSwarmForSunAttack(SunCore origin, GameObject enemySun)
    {
        GameObject swarmCreated = origin.GetSolarSystem().SwarmPool.Spawn();
        swarmCreated.GetComponent<Swarm>().InitWithValue(
            origin.GetCoreQuantumList(),
            Common.TypeOfSwarm.ATTACK,
            this,
            origin.GetSolarSystem(),
            origin.IsPlayerOwner,
            origin.NumberOfQuantumsPerSwarm);
        swarmCreated.GetComponent<Swarm>().SwarmTo(enemySun);
    }
    /// <summary>
    /// Produces an orphan swarm of fresh quantums, Common.NUMBER_OF_QUANTUM_FOR_SUN_DESTROY of
    /// them, at the destroyed sun's current position. Returns quietly if either argument is null.
    /// </summary>
    public void CreateSwarmAfterSunDestroy(SolarSystem solarSystem, SunCore sunCore)
    {
        if (solarSystem == null)
            return;
        if (sunCore == null)
            return;

        GameObject swarmCreated = solarSystem.SwarmPool.Spawn();
        List<GameObject> quantumList = solarSystem.GetListOfNewQuantum(Common.NUMBER_OF_QUANTUM_FOR_SUN_DESTROY);
        Swarm swarmCreatedSwarm = swarmCreated.GetComponent<Swarm>();
        swarmCreatedSwarm.InitWithValue(quantumList, Common.TypeOfSwarm.ORPHAN, this, solarSystem, solarSystem.IsPlayerOwner, Common.NUMBER_OF_QUANTUM_FOR_SUN_DESTROY);
        swarmCreatedSwarm.transform.position = sunCore.GetCurrentPosition();
        // The swarm gets no SwarmTo, so it stays where it was created; GetSwarmWaiting later finds
        // it because it is typed ORPHAN.
        swarmCreatedSwarm.IsGeneratedAsReward = true;
    }

    /// <summary>
    /// True when a sun is selected, a swarm is selected or the pointer is over UI. A false result
    /// means the tap landed on empty space.
    /// </summary>
    public bool GetIsSomethingSelected()
    {
        GameObject sunSelected = GetSunSelected();
        Swarm swarmSelected = GetSwarmSelected();
        bool isPointerOveruiObject = Common.IsPointerOverUIObject();
        // when a tap occurs on a UI button return true => block creating new sun, due to tap on the button
        return !(sunSelected == null && swarmSelected == null && !isPointerOveruiObject);
    }

    // part of the mouse event management
    public void MouseDown(Vector2 position)
    {
        // The drag position starts at the press point, so it already holds a value before any
        // MouseDrag call.
        mouseDownPosition = position;
        mousDragPosition = position;
        // The press time is recorded next to the press position.
        mouseDownTimeStamp = Time.time;
    }

    public void MouseDrag(Vector2 position)
    {
        mousDragPosition = position;
    }

    /// <summary>
    /// A tap places a new player sun only when at least one player-owned quantum is currently
    /// selected.
    /// </summary>
    public void MouseClickOnUniverse(Vector2 position)
    {
        //If Quantum selected, create a Sun
        bool foundQuantum = false;
        foreach (Quantum sunQuantum in GetComponentsInChildren<Quantum>())
        {
            if (sunQuantum != null && sunQuantum.GetSolarSystem() != null && sunQuantum.GetSolarSystem().IsPlayerOwner && sunQuantum.IsSelectorActive())
            {
                foundQuantum = true;
                break;
            }
        }

        if (foundQuantum)
        {
            SolarSystem solarSystem = null;
            // The first player-owned SolarSystem found among the children becomes the home for the
            // new sun.
            foreach (SolarSystem solarSystemTemp in GetComponentsInChildren<SolarSystem>())
            {
                if (solarSystemTemp.IsPlayerOwner)
                {
                    solarSystem = solarSystemTemp;
                    break;
                }
            }

            // The ! relies on Unity's implicit bool on the returned GameObject, so the sun is
            // placed only where no sun occupies or sits near the point. If the point is occupied
            // but the sun limit is not reached, nothing happens.
            if (solarSystem != null && solarSystem.GetNumberOfSuns() < Common.MAXIMUM_NUMBER_OF_SUN_PER_SOLAR_SYSTEM && !IsPointOccupiedWithSun(position))
            {
                // The new sun is added empty; the selected quantums are then sent to it as a
                // swarm.
                SunCore sunAdded = solarSystem.AddSun(false, false, position, false).GetComponentInChildren<SunCore>();
                // Passing false also collects selected quantums that are not in a swarm, such as
                // those in suns, and takes the selected ones out of their swarms' lists.
                List<GameObject> quantumsList = GetQuantumsSelected(false);
                if (sunAdded != null && quantumsList != null)
                {
                    // Origin and destination are the same system, because the new sun belongs to
                    // the player's own system.
                    RemoteMessageMoveFromQuantumsToSun(solarSystem.GetID(), solarSystem.GetID(), sunAdded.GetID(), quantumsList);
                }
            }
            else if (solarSystem.GetNumberOfSuns() >= Common.MAXIMUM_NUMBER_OF_SUN_PER_SOLAR_SYSTEM)
            {
                // At the sun limit a warning panel shows, and HidePanelMaxSun closes it again
                // after one second.
                panelMaxSun.SetActive(true);
                Invoke("HidePanelMaxSun", 1f);
            }
        }
    }

    /// <summary>
    /// Clearing every player selector first means each new box replaces the previous selection
    /// instead of adding to it.
    /// </summary>
    public void MouseSelectedRegion(Vector2 cornerPosition1, Vector2 cornerPosition2)
    {
        ResetQuantumsSelectors();
        Vector2 bottomLeftPosition = Vector2.zero, topRightPosition = Vector2.zero;
        //Find bottom left of selector box based on two corners.
        if (cornerPosition1.x < cornerPosition2.x)
        {
            bottomLeftPosition.x = cornerPosition1.x;
        }
        else
        {
            bottomLeftPosition.x = cornerPosition2.x;
        }

        // These ternaries recompute the x set by the if/else above, so the if/else has no effect
        // on the result.
        bottomLeftPosition.x = cornerPosition1.x < cornerPosition2.x ? cornerPosition1.x : cornerPosition2.x;
        // Taking the smaller and larger coordinate on each axis makes the box valid for a drag in
        // any direction; for example, corners (5,1) and (2,4) give bottom-left (2,1) and top-right
        // (5,4).
        bottomLeftPosition.y = cornerPosition1.y < cornerPosition2.y ? cornerPosition1.y : cornerPosition2.y;

        //Find top right of selector box based on two corners.
        topRightPosition.x = cornerPosition1.x > cornerPosition2.x ? cornerPosition1.x : cornerPosition2.x;
        topRightPosition.y = cornerPosition1.y > cornerPosition2.y ? cornerPosition1.y : cornerPosition2.y;

        foreach (Quantum quantum in GetComponentsInChildren<Quantum>())
        {
            // Only player-owned quantums without the initial shield can be selected. While the
            // tutorial flag is set, every such quantum is selected whether or not it lies in the
            // box.
            if (quantum != null && quantum.GetSolarSystem() != null && quantum.GetSolarSystem().IsPlayerOwner && !quantum.IsInitialShield)
                if (Common.IsPointInsideBounds(quantum.gameObject, bottomLeftPosition, topRightPosition) || forceSelectionForFirstSwarmInTutorial)
                {
                    quantum.ActivateSelector();
                }
        }

        // disable evaluation of mouse for tap rotating effect as soon as a new quantum is selected
        evaluateMouseForTapSelection = false;

        // cancel display the Square formed my connecting down & up (Left & right) coordinates
        ShowQuantumsSelectorBox = false;
    }

    /// <summary>
    /// Pairs with MouseDown: the release is measured against the stored press position.
    /// </summary>
    public void MouseUp(Vector2 position)
    {
        // While this flag is set, releases are ignored, so neither a tap nor a box selection
        // happens.
        if (avoidMouseUpAfterMouseDown)
        {
            return;
        }

        // As in TouchCamera, a movement under 0.1 world units is a tap, anything longer a box
        // selection from the press to the release.
        if ((position - mouseDownPosition).magnitude < 0.1f)
        {
            MouseClickOnUniverse(position);
        }
        else
        {
            MouseSelectedRegion(mouseDownPosition, position);
        }
    }

    #endregion

    #region getter methods & support
    /// <summary>
    /// Called by name through Invoke from MouseClickOnUniverse; it hides the max-sun panel.
    /// </summary>
    void HidePanelMaxSun()
    {
        panelMaxSun.SetActive(false);
    }

    /// <summary>
    /// Checks quantums of every owner and stops at the first active selector; returns false when
    /// the universe has no quantums.
    /// </summary>
    public bool IsAtLeastOneQuantumSelected()
    {

        Quantum[] quantums = GetComponentsInChildren<Quantum>();
        for (int i = 0; i < quantums.Length; i++)
        {
            if (quantums[i].IsSelectorActive())
            {
                return true;
            }
        }

        return false;

    }

    /// <summary>
    /// Collects selected player quantums and, as a side effect, removes each one from its swarm's
    /// quantumsSwarm list.
    /// </summary>
    public List<GameObject> GetQuantumsSelected(bool OnlySwarm = true)
    {

        List<GameObject> QuantumsSelected = new List<GameObject>();
        foreach (Swarm swarm in GetComponentsInChildren<Swarm>())
        {
            if (swarm != null && swarm.GetComponent<Swarm>().isPlayerOwner)
            {
                // The loop runs backwards, so removing element i leaves the indices still to be
                // visited unchanged.
                for (int i = swarm.GetTotalQuantums() - 1; i >= 0; i--)
                {
                    // GetRange(i, 1).FirstOrDefault() yields element i of the list.
                    GameObject gameObjectSelected = swarm.quantumsSwarm.GetRange(i, 1).FirstOrDefault();
                    if (gameObjectSelected != null)
                    {
                        Quantum QuantumSelected = gameObjectSelected.GetComponentInChildren<Quantum>();
                        if (QuantumSelected != null)
                        {
                            // While the tutorial flag is set, every quantum in a player swarm is
                            // taken, whether selected or not.
                            if (QuantumSelected.IsSelectorActive() || forceSelectionForFirstSwarmInTutorial)
                            {
                                QuantumsSelected.Add(QuantumSelected.gameObject);
                                swarm.quantumsSwarm.Remove(QuantumSelected.gameObject);
                            }
                        }
                    }
                }
            }
        }

        // this case is in when all quantuns are selected for either Swarm or Suncore
        // this happened in the case of tapping not dragging.
        if (!OnlySwarm)
        {
            foreach (Quantum Quantum in GetComponentsInChildren<Quantum>())
            {
                if (Quantum != null && Quantum.GetSolarSystem().IsPlayerOwner && Quantum.IsSelectorActive())
                {
                    QuantumsSelected.Add(Quantum.gameObject);
                }
            }
        }

        return QuantumsSelected;

    }

    /// <summary>
    /// Returns null when the index is at or beyond the end of the list, instead of throwing.
    /// </summary>
    public GameObject GetSolarSystem(int index)
    {
        if (SolarSystems.Count <= index)
        {
            return null;
        }
        return SolarSystems[index];
    }

    public GameObject GetSolarSystemPlayer()
    {
        try
        {
            if (SolarSystems != null)
            {
                // The null filter uses Unity's overloaded equality, so destroyed systems are
                // skipped too; the first player-owned system wins.
                return SolarSystems.Where(go => go != null).FirstOrDefault(go => go.GetComponent<SolarSystem>().IsPlayerOwner);
            }
            return null;
        }
        catch (Exception ex)
        {
            // Any exception is logged and turned into a null result, so callers treat it the same
            // as "no player system".
            Debug.Log(" ");
            Debug.Log(string.Format("SUNW Unvierse.GetSolarSystemPlayer exception {0}", ex.Message));
            Debug.Log(" ");
            return null;
        }
    }
    /// <summary>
    /// Gives the first live system whose GetID matches, or null. Every RemoteMessage method
    /// resolves its IDs through this lookup.
    /// </summary>
    public GameObject GetSolarSystemByID(int ID)
    {
        try
        {
            if (SolarSystems != null)
            {
                return SolarSystems.Where(go => go != null).FirstOrDefault(go => go.GetComponent<SolarSystem>().GetID() == ID);
            }
            return null;
        }
        catch (Exception ex)
        {
            Debug.Log(" ");
            Debug.Log(string.Format("SUNW Unvierse.GetSolarSystemByID exception {0}", ex.Message));
            Debug.Log(" ");
            return null;
        }
    }

    /// <summary>
    /// Scans every system's ListOfSuns in order and returns the first sun whose core selector is
    /// active; only one selected sun is reported.
    /// </summary>
    public GameObject GetSunSelected()
    {
        for (int i = 0; i < SolarSystems.Count; i++)
        {
            GameObject solarSystem = SolarSystems[i];
            if (solarSystem != null)
            {
                List<GameObject> listOfSuns = solarSystem.GetComponent<SolarSystem>().ListOfSuns;
                for (int j = 0; j < listOfSuns.Count; j++)
                {
                    GameObject gameObject = listOfSuns[j];
                    if (gameObject != null && gameObject.GetComponentInChildren<SunCore>().IsSelectorActive())
                    {
                        return gameObject;
                    }
                }
            }

        }
        return null;
    }

    /// <summary>
    /// GetComponentsInChildren skips inactive objects by default, so disabled wormholes are left
    /// out; a new list is built on each call.
    /// </summary>
    public List<EinsteinRosen> GetEinsteinRosens()
    {
        return GetComponentsInChildren<EinsteinRosen>().Where(go => go != null).ToList();
    }

    /// <summary>
    /// Black holes are found as SunCore components with IsBlackHole set, anywhere under the
    /// universe.
    /// </summary>
    public List<SunCore> GetBlackHoles()
    {
        return GetComponentsInChildren<SunCore>().Where(go => go != null && go.IsBlackHole).ToList();
    }

    /// <summary>
    /// Returns the first selected swarm of any owner, or null.
    /// </summary>
    public Swarm GetSwarmSelected()
    {
        foreach (Swarm swarm in GetComponentsInChildren<Swarm>())
        {
            if (swarm != null && swarm.GetIsSelected())
            {
                return swarm;
            }
        }
        return null;
    }

    /// <summary>
    /// Swarm IDs are matched within one solar system only, so the same ID may be used in different
    /// systems.
    /// </summary>
    public GameObject GetSwarmByID(SolarSystem solarSystem, int ID)
    {
        foreach (Swarm swarm in GetComponentsInChildren<Swarm>())
        {
            if (swarm != null && swarm.GetSolarSystem() == solarSystem && swarm.GetComponent<Swarm>().GetID() == ID)
            {
                return swarm.gameObject;
            }
        }
        return null;
    }

    public IEnumerable<Swarm> GetSwarms(SolarSystem solarSystem)
    {
        return GetComponentsInChildren<Swarm>().Where(go => go != null && go.GetSolarSystem() == solarSystem);
    }

    

    /// <summary>
    /// Returns the stored list itself, so callers see later changes to it.
    /// </summary>
    public IEnumerable<Magnetar> GetMagnetars()
    {
        return listOfMagnetars;
    }

    /// <summary>
    /// Passing null as the excluded swarm resets every swarm.
    /// </summary>
    public void ResetSwarmSelectors(Swarm exludedSwarm)
    {
        foreach (Swarm swarm in GetComponentsInChildren<Swarm>())
        {
            if (swarm != null && swarm != exludedSwarm)
            {
                swarm.ResetSelector();
            }
        }
    }

    /// <summary>
    /// Only player-owned quantums are reset; the selector state of other owners' quantums is left
    /// as it is.
    /// </summary>
    public void ResetQuantumsSelectors()
    {

        foreach (Quantum quantum in GetComponentsInChildren<Quantum>())
        {
            if (quantum != null && quantum.GetSolarSystem().IsPlayerOwner)
            {
                quantum.ResetSelector();
            }
        }
    }
    /// <summary>
    /// Gives the first ORPHAN swarm of this system, for example one made by
    /// CreateSwarmAfterSunDestroy, or null when there is none.
    /// </summary>
    public Swarm GetSwarmWaiting(SolarSystem solarSystem)
    {
        foreach (Swarm swarm in GetComponentsInChildren<Swarm>())
        {
            if (swarm != null && swarm.GetSolarSystem() == solarSystem && swarm.GetTypeOfSwarm() == Common.TypeOfSwarm.ORPHAN)
            {
                return swarm;
            }
        }
        return null;
    }

    /// <summary>
    /// Picks the sun with the lowest core energy among those below
    /// Common.MINIMUM_QUANTUM_FOR_SUN_INT. The start value of 999 caps the candidates, a strict
    /// &lt; keeps the first of equal values, and the result is null if no sun qualifies.
    /// </summary>
    public GameObject GetCoreEnergyLowestSun(SolarSystem solarSystem)
    {
        GameObject sunCoreLowestReference = null;
        float sunCoreLowestEnergyReference = 999;

        for (int i = 0; i < solarSystem.ListOfSuns.Count; i++)
        {
            GameObject sun = solarSystem.ListOfSuns[i];
            if (sun != null)
            {
                SunCore sunCore = sun.GetComponentInChildren<SunCore>(); ;
                if (sunCore != null)
                {
                    float sunCoreEnergy = sunCore.GetCoreEnergy();

                    if (sunCoreEnergy < Common.MINIMUM_QUANTUM_FOR_SUN_INT && sunCoreEnergy < sunCoreLowestEnergyReference)
                    {
                        sunCoreLowestEnergyReference = sunCoreEnergy;
                        sunCoreLowestReference = sun;
                    }
                }
            }
        }

        return sunCoreLowestReference;
    }

    /// <summary>
    /// Compares core quantum totals with a strict &gt;, starting from 0, so a sun with zero
    /// quantums is never returned. If every sun is empty, the result is null; of equal totals, the
    /// first is kept.
    /// </summary>
    public GameObject GetHighestSun(SolarSystem solarSystem)
    {
        GameObject sunHighestReferece = null;
        float sunCoreHighestEnergyReference = 0;

        foreach (GameObject sun in solarSystem.ListOfSuns)
        {
            if (sun != null && sun.GetComponentInChildren<SunCore>() != null)
            {
                float sunCoreEnergy = sun.GetComponentInChildren<SunCore>().GetTotalQuantumsInCore();

                if (sunCoreEnergy > sunCoreHighestEnergyReference)
                {
                    sunCoreHighestEnergyReference = sunCoreEnergy;
                    sunHighestReferece = sun;
                }
            }
        }

        return sunHighestReferece;
    }

    /// <summary>
    /// Every SunCore is told about the change first; then the background is switched by the stored
    /// graphics level.
    /// </summary>
    public void GraphicsLevelChanged()
    {
        foreach (SunCore sunCore in GetComponentsInChildren<SunCore>())
        {
            sunCore.GraphicsLevelChanged();
        }

        Common.GraphicsLevel currentGraphicsLevel = PlayerPrefsManager.GetGraphicsLevel();

        switch (currentGraphicsLevel)
        {
            case Common.GraphicsLevel.LOW:
                // At LOW, the background animation stops and the object is marked static; every
                // other level reverses both settings.
                if (UniverseBackground != null)
                {
                    UniverseBackground.GetComponentInChildren<Animator>().enabled = false;
                    UniverseBackground.gameObject.isStatic = true;
                }

                break;
            default:
                if (UniverseBackground != null)
                {
                    UniverseBackground.gameObject.isStatic = false;
                    UniverseBackground.GetComponentInChildren<Animator>().enabled = true;
                }
                break;
        }
    }

    public void PlayQuantumGenerationSound()
    {
        // PlayOneShot lets several effects overlap on the same audio source.
        audioSourceEffects.PlayOneShot(audioClipForQuantumGeneration, volumeQuantumGeneration);
    }

    public void PlayQuantumDestroy()
    {
        audioSourceEffects.PlayOneShot(audioClipForQuantumDestroy, volumeQuantumDestroy);
    }
    #endregion

    #region events
    /// <summary>
    /// Plays the sun-destroyed clip at its own volume on the shared effects source.
    /// </summary>
    private void PlaySunDestroyed()
    {
        audioSourceEffects.PlayOneShot(audioClipForSunDestroy, volumeSunDestroy);
    }
    private void PlaySunBoom()
    {
        audioSourceEffects.PlayOneShot(audioClipForSunBoom, volumeSunBoom);
    }

    public void SunBoom2Effect()
    {
        audioSourceEffects.PlayOneShot(audioClipForSunBoom2, volumeSunBoom2);
    }
    #endregion

    /// <summary>
    /// Returns the first sun that contains the point or whose centre lies within
    /// MinimumMagnitudeForNearestSun of it, otherwise null. MouseClickOnUniverse uses it as a
    /// yes/no test for blocking a new sun.
    /// </summary>
    public GameObject IsPointOccupiedWithSun(Vector2 point)
    {
        for (int i = 0; i < SolarSystems.Count; i++)
        {
            GameObject solarSystem = SolarSystems[i];
            if (solarSystem != null)
            {
                List<GameObject> listOfSuns = solarSystem.GetComponent<SolarSystem>().ListOfSuns;
                if (listOfSuns != null)
                {
                    for (int j = 0; j < listOfSuns.Count; j++)
                    {
                        GameObject gameObject = listOfSuns[j];
                        if (gameObject != null)
                        {
                            SunCore sunCore = gameObject.GetComponentInChildren<SunCore>();
                            if (sunCore != null)
                            {
                                bool containsPoint = sunCore.ContainsPoint(point);
                                float distanceMagnitude = (point - (Vector2)gameObject.transform.position).magnitude;
                                if (containsPoint || distanceMagnitude < MinimumMagnitudeForNearestSun) 
                                    return gameObject;
                            }
                        }
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Both suns must exist in the same system; if any lookup fails, the message is dropped without
    /// effect.
    /// </summary>
    public void RemoteMessageMoveFromSunToSun(int solarSystemID, int fromSunID, int toSunID)
    {
        GameObject solarSystem = GetSolarSystemByID(solarSystemID);
        if (solarSystem != null)
        {
            GameObject sunFromGameObject = solarSystem.GetComponent<SolarSystem>().GetSunByID(fromSunID);
            GameObject sunToGameObject = solarSystem.GetComponent<SolarSystem>().GetSunByID(toSunID);
            if (sunToGameObject != null && sunFromGameObject != null)
            {
                CreateSwarmFromSunToSun(sunFromGameObject.GetComponentInChildren<SunCore>(), sunToGameObject);
            }
        }
    }

    /// <summary>
    /// Turns a "move to a new position" message into CreateSwarmFromSunToNewSun; it does nothing
    /// when the system or the source sun is missing.
    /// </summary>
    public void RemoteMessageMoveFromSunToSun(int solarSystemID, int fromSunID, Vector2 newPos)
    {
        GameObject solarSystem = GetSolarSystemByID(solarSystemID);
        if (solarSystem != null)
        {
            GameObject sunFromGameObject = solarSystem.GetComponent<SolarSystem>().GetSunByID(fromSunID);
            if (sunFromGameObject != null)
            {
                CreateSwarmFromSunToNewSun(sunFromGameObject.GetComponentInChildren<SunCore>(), newPos);
            }
        }
    }

    /// <summary>
    /// The quantums come from the origin system and the target sun is looked up in the destination
    /// system. The message is dropped if either system or the target sun cannot be found.
    /// </summary>
    public void RemoteMessageMoveFromQuantumsToSun(int originSolarSystemID, int destinationSolarSystemID, int toSunID, List<GameObject> quantumsList)
    {
        GameObject originSolarSystem = GetSolarSystemByID(originSolarSystemID);
        GameObject destinationSolarSystem = GetSolarSystemByID(destinationSolarSystemID);
        if (originSolarSystem != null && destinationSolarSystem != null)
        {
            GameObject sunToGameObject = destinationSolarSystem.GetComponent<SolarSystem>().GetSunByID(toSunID);
            if (sunToGameObject != null)
            {
                CreateSwarmFromQuantumsToSun(quantumsList, originSolarSystem.GetComponent<SolarSystem>(), sunToGameObject);
            }
        }
    }

    /// <summary>
    /// Attack form of the message above: it resolves both systems, looks up the target sun in the
    /// destination system and sends the quantums as an ATTACK swarm.
    /// </summary>
    public void RemoteMessageMoveFromQuantumsToSunAttack(int originSolarSystemID, int destinationSolarSystemID, int toSunID, List<GameObject> quantumsList)
    {
        GameObject originSolarSystem = GetSolarSystemByID(originSolarSystemID);
        GameObject destinationSolarSystem = GetSolarSystemByID(destinationSolarSystemID);
        if (originSolarSystem != null && destinationSolarSystem != null)
        {
            GameObject sunToGameObject = destinationSolarSystem.GetComponent<SolarSystem>().GetSunByID(toSunID);
            CreateSwarmFromQuantumsToSunAttack(quantumsList, originSolarSystem.GetComponent<SolarSystem>(), sunToGameObject);
        }
    }

    /// <summary>
    /// The source sun is looked up in the first system and the target sun in the second; the attack
    /// is sent only if the source sun is found.
    /// </summary>
    public void RemoteMessageAttackFromSunToSun(int solarSystemID1, int solarSystemID2, int fromSunID, int toSunID)
    {
        GameObject solarSystem1 = GetSolarSystemByID(solarSystemID1);
        GameObject solarSystem2 = GetSolarSystemByID(solarSystemID2);
        if (solarSystem1 != null && solarSystem2 != null)
        {
            GameObject sunFromGameObject = solarSystem1.GetComponent<SolarSystem>().GetSunByID(fromSunID);
            GameObject sunToGameObject = solarSystem2.GetComponent<SolarSystem>().GetSunByID(toSunID);
            if (sunFromGameObject != null)
            {
                CreateSwarmForSunAttack(sunFromGameObject.GetComponentInChildren<SunCore>(), sunToGameObject);
            }
        }
    }

    /// <summary>
    /// Sends an existing swarm of this system to one of its own suns and switches its type to
    /// ADDSUN.
    /// </summary>
    public void RemoteMessageMoveSwarmToSun(int solarSystemID1, int swarmID, int toSunID)
    {

        GameObject solarSystem1 = GetSolarSystemByID(solarSystemID1);
        if (solarSystem1 != null)
        {
            GameObject swarm = GetSwarmByID(solarSystem1.GetComponent<SolarSystem>(), swarmID);
            GameObject sunToGameObject = solarSystem1.GetComponent<SolarSystem>().GetSunByID(toSunID);
            if (swarm != null)
            {
                swarm.GetComponent<Swarm>().SwarmTo(sunToGameObject, Common.TypeOfSwarm.ADDSUN);
            }
        }
    }

    /// <summary>
    /// Sends an existing swarm of the first system to a sun of the second system and switches its
    /// type to ATTACK.
    /// </summary>
    public void RemoteMessageMoveSwarmToEnemySun(int solarSystemID1, int solarSystemID2, int swarmID, int toSunID)
    {

        GameObject solarSystem1 = GetSolarSystemByID(solarSystemID1);
        GameObject solarSystem2 = GetSolarSystemByID(solarSystemID2);
        if (solarSystem1 != null && solarSystem2 != null)
        {
            GameObject swarm = GetSwarmByID(solarSystem1.GetComponent<SolarSystem>(), swarmID);
            GameObject sunToGameObject = solarSystem2.GetComponent<SolarSystem>().GetSunByID(toSunID);
            if (swarm != null)
            {
                swarm.GetComponent<Swarm>().SwarmTo(sunToGameObject, Common.TypeOfSwarm.ATTACK);
            }
        }
    }


    /// <summary>
    /// Averages attackCounter over live systems only, unlike GetActiveSunMedium, whose divisor is
    /// the whole list length.
    /// </summary>
    public float GetMediumAttackCounter()
    {

        int numberOfSolarSystems = 0;
        int totalCounter = 0;
        for (int i = 0; i < SolarSystems.Count; i++)
        {
            GameObject solarSystem = SolarSystems[i];
            if (solarSystem != null)
            {
                numberOfSolarSystems++;
                totalCounter += solarSystem.GetComponentInChildren<SolarSystem>().attackCounter;
            }
        }

        // Guards the division: with no live systems the field keeps its previous value.
        if (numberOfSolarSystems > 0)
        {
            // A total of 7 over 2 systems gives 3.5.
            mediumAttackCounter = (float)totalCounter / numberOfSolarSystems;
        }

        return mediumAttackCounter;
    }

}
