/*
 * Runs one sun or black hole: a core energy value that climbs to a threshold, quantums spawned as
 * child objects, an optional initial shield, and tap handling that passes input on to the
 * Universe. Init, InitWithShield or InitWithCore must run first, because they set the universe and
 * solar system references that generation, sounds and taps depend on. The CoreEnergy setter is the
 * hub. Reaching the sun threshold starts the timed quantum generation chain, and falling to zero
 * ends the sun through SunDead. Most timing uses string-named Invoke calls, which Dispose cancels
 * together.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using System.Linq;

public class SunCore : MonoBehaviour, IDisposable, IDisposedProperty
{
    public GameObject sun;
    public GameObject Info;
    public GameObject Selector;
    public GameObject SunSprite;
    public GameObject SunAura;
    public GameObject SunCorona;
    public GameObject SunPulse;
    public GameObject[] SunSparkles;
    public GameObject SunCollider;
    public GameObject InfoUI;
    public GameObject BlackHoleDestroyEffect;
    public GameObject BlackHoleDestroyAura1;
    public GameObject BlackHoleDestroyAura2;
    public GameObject DebugInfo;
    /// <summary>
    /// Raised from PlayBoom with the sun's 2D position, once the core first reaches the sun
    /// threshold.
    /// </summary>
    public delegate void OnSunBoomHandler(SunCore sunCore, Vector2 position);
    /// <summary>
    /// Raised from DestroySun with the sun GameObject, not with this component.
    /// </summary>
    public delegate void OnSunDestroyedHandler(GameObject sunCore);

    public bool IsBlackHole;
    public Vector3 blackHoleCenterOfRotation;
    public bool IsRotatingBlackHole;
    public bool IsRotatingSun;
    public bool IsRotatingSunRotating;
    public float SunRotatingSpeedDegreesPerSecond;
    public Vector3 SunCenterOfRotation;
    public int NumberOfQuantumsPerSwarm;
    public bool IsValidForQuantumsMax;
    public float quantumGenerationSpeed;
    /// <summary>
    /// Set on mouse down and cleared when the pointer exits, so a tap counts only if the press and
    /// release both happen over this sun.
    /// </summary>
    private bool sunCoreClickIsValid;

    public event OnSunBoomHandler OnSunBoom;
    public event OnSunDestroyedHandler OnSunDestroyed;
    public float BlackHoleRotatingSpeedDegreesPerSecond = 15f;
    private Vector3 rotationOffset;
    private bool forTutorial = false;
    private float CheckIfCoreIsFullTimer = 0f;
    /// <summary>
    /// Latches to true once energy reaches the attackable threshold, so IsAttackable stays true
    /// after energy falls again.
    /// </summary>
    private bool isAttackable;
    private TextMesh textMesh;
    /// <summary>
    /// Shield quantums are tracked here; core quantums are not stored anywhere and are found as
    /// non-shield child Quantum components.
    /// </summary>
    private List<GameObject> initialQuantumsShield;
    private Universe universe;
    private SolarSystem solarSystem;

    public bool BlackHoleIsActive
    {
        get
        {
            return blackHoleIsActive;
        }
    }

    public bool IsAttackable
    {
        get
        {
            // Black holes are never attackable, whatever their energy or latched flag.
            if (IsBlackHole)
            {
                return false;
            }

            return coreEnergy >= Common.MINUMUM_QUANTUM_FOR_ATTACKABLE_SUN || isAttackable;
        }
    }

    public bool Disposed
    {
        get
        {
            return disposed;
        }
    }

    /// <summary>
    /// Write-only entry point for energy changes; reads go through GetCoreEnergy or the public
    /// coreEnergy field, and writing that field directly skips every side effect below.
    /// </summary>
    public float CoreEnergy
    {
        set
        {
            // Black holes ignore energy changes completely, so none of the effects below ever run
            // for them.
            if (IsBlackHole)
            {
                return;
            }

            if (coreEnergy < value)
            {
                PlayAnimationCoreEnergyIncrease();
            }

            coreEnergy = value;

            // Any energy above 1 restarts the self-destruct countdown that Update checks while
            // energy sits at exactly 1.
            if (coreEnergy > 1)
            {
                timeForSunSelfDestroy = 0;
            }

            // Brightness scales with energy, with a floor of 5/MINIMUM_QUANTUM_FOR_SUN_INT. For
            // example, if that constant were 10, energy 3 gives 0.3, energy 1 would give the 0.5
            // floor, and the check below then forces it to 0 because 1 < 1.9.
            float spriteTransparency = (coreEnergy / Common.MINIMUM_QUANTUM_FOR_SUN_INT);
            float finalSpritePercentage = Mathf.Max(spriteTransparency, 5f / Common.MINIMUM_QUANTUM_FOR_SUN_INT);

            if (coreEnergy < 1.9)
            {
                finalSpritePercentage = 0;
            }

            SunSprite.GetComponentInChildren<SpriteRenderer>().color = new Color(finalSpritePercentage, finalSpritePercentage, finalSpritePercentage, finalSpritePercentage);

            if (coreEnergy >= Common.MINUMUM_QUANTUM_FOR_ATTACKABLE_SUN)
            {
                isAttackable = true;
            }

            // Reaching the sun threshold turns the core into an active sun: it stops the energy
            // increaser, plays the boom only once per lifetime, and restarts quantum generation.
            if (coreEnergy >= Common.MINIMUM_QUANTUM_FOR_SUN_INT)
            {
                if (IsRotatingSun)
                {
                    IsRotatingSunRotating = true;
                }

                ShowCorona(true);
                CancelInvoke("IncreaseCoreEnergy");
                coreIncreaserActive = false;
                if (!boomDone)
                {
                    PlayBoom();
                }
                boomDone = true;

                // Cancelling first keeps a second IncreaseCoreQuantum chain from running beside an
                // existing one when the threshold is crossed again; generation resumes after 3
                // seconds.
                StopIncreaseCoreQuantum();
                Invoke("StartIncreaseCoreQuantum", 3f);
            }

            if (coreEnergy < Common.MINIMUM_QUANTUM_FOR_SUN_INT)
            {
                IsRotatingSunRotating = false;
            }

            // Zero or negative energy kills the sun right away. Partial energy starts a repeating
            // +1 increase after 5 seconds, every 60 / NUMBER_OF_CORE_GENERATION_PER_MINUTE
            // seconds. The coreIncreaserActive flag stops it from being scheduled twice.
            if (coreEnergy <= 0)
            {
                SunDead();
            }
            else if (coreEnergy > 0 && coreEnergy < Common.MINIMUM_QUANTUM_FOR_SUN_INT && !coreIncreaserActive)
            {
                coreIncreaserActive = true;
                InvokeRepeating("IncreaseCoreEnergy", 5.0f, 60.0f / Common.NUMBER_OF_CORE_GENERATION_PER_MINUTE);
                ShowCorona(false);
            }
        }
    }

    public bool IsPlayerOwner
    {
        get;
        set;
    }

    public bool SunIsActive
    {
        get
        {
            //if the core energy has reached the minimum for a sun, the sun is active
            return GetCoreEnergy() >= Common.MINIMUM_QUANTUM_FOR_SUN_INT;
        }
    }


    /// <summary>
    /// Guards the IncreaseCoreEnergy repeating invoke; Init sets it to true before its first energy
    /// write, so a plain Init does not start automatic energy growth.
    /// </summary>
    private bool coreIncreaserActive;
    private bool sunIsDestroyed = false;
    private bool boomDone = false;
    private SolarSystem lastSolarSystemAttacker;
    /// <summary>
    /// Builds up every frame in Update and is reset only by the CoreEnergy setter when energy goes
    /// above 1.
    /// </summary>
    private float timeForSunSelfDestroy;
    /// <summary>
    /// Set to true both for the pulse and for the expansion path in CheckIfCoreIsFull, so each
    /// happens once until the core drops below the maximum again.
    /// </summary>
    private bool sunIsPulsing;
    private UnityEngine.SpriteRenderer coreSpriteRenderer;
    private int ID;
    private bool sunBoomAnimate = false;
    private bool sunBoomAnimateDone = false;
    private float sunBoomTimer;
    private bool blackHoleIsActive;
    public bool isExpanded = false;
    private bool isFirstSunSelectedInMultipleSelection = false;
    private float timerForQuantumCreation;
    /// <summary>
    /// While true, ResetSelector does nothing, which keeps a flashed selector visible until
    /// ResetFlagAndResetSelector runs.
    /// </summary>
    private bool suspendResetSelectorDueToFlash = false;
    private float SUN_ATMOSPHERE_RADIUS;
    /// <summary>
    /// Maps a destination GameObject to the Time.time it was added. Init leaves it null when black
    /// holes or this sun rotate, and every lookup then answers false.
    /// </summary>
    public Dictionary<GameObject, float> AvoidBlackHoleList;

    private bool disposed;
    public float coreEnergy;

    private void Start()
    {
        SUN_ATMOSPHERE_RADIUS = Common.SUN_ATMOSPHERE_RADIUS;

        if (Info != null)
        {
            textMesh = Info.GetComponent<TextMesh>();
        }

        if (IsBlackHole)
        {
        }

        // rotationOffset is the offset from blackHoleCenterOfRotation. It is used both for black hole
        // orbits and for rotating suns, and each rotation step in Update rotates it further.
        rotationOffset = transform.position - blackHoleCenterOfRotation;

        // Random.Range with int arguments (-1, 1) returns -1 or 0, so the direction flips half the
        // time. Dividing by the orbit radius turns a linear speed into an angular one: 4 at radius
        // 2 gives 2 degrees per second.
        SunRotatingSpeedDegreesPerSecond = UnityEngine.Random.Range(3f, 5f);
        if (UnityEngine.Random.Range(-1, 1) < 0)
        {
            SunRotatingSpeedDegreesPerSecond = -SunRotatingSpeedDegreesPerSecond;
        }
        SunRotatingSpeedDegreesPerSecond = SunRotatingSpeedDegreesPerSecond / rotationOffset.magnitude;

        NumberOfQuantumsPerSwarm = (int)Common.MAXIMUM_QUANTUM_PER_SWARM;

        timerForQuantumCreation = (60.0f / Common.NUMBER_OF_QUANTUM_GENERATION_PER_MINUTE);
    }

    // Update is called once per frame
    void Update()
    {
        // The full-core check runs about once per second instead of every frame.
        CheckIfCoreIsFullTimer += Time.deltaTime;

        if (CheckIfCoreIsFullTimer >= 1.0f)
        {
            CheckIfCoreIsFullTimer = 0.0f;
            CheckIfCoreIsFull();
        }

        if (!IsBlackHole)
        {
            timeForSunSelfDestroy += Time.deltaTime;
            // A sun left at exactly 1 energy for NUMBER_OF_SECOND_SELF_DESTROY seconds since the
            // last time energy went above 1 destroys itself.
            if (coreEnergy == 1)
            {
                if (timeForSunSelfDestroy >= Common.NUMBER_OF_SECOND_SELF_DESTROY)
                {
                    SunDead();
                }
            }
        }

        if (sunBoomAnimate)
        {
            // Once the boom has played for 2 seconds, the corona particles are set back to a
            // smaller size and emission rate.
            sunBoomTimer += Time.deltaTime;
            if (sunBoomTimer >= 2.0f)
            {
                SunCorona.GetComponentInChildren<ParticleSystem>().startSize = 0.7f;
                SunCorona.GetComponentInChildren<ParticleSystem>().emissionRate = 5;
                sunBoomAnimate = false;
            }
        }

        if (IsBlackHole && IsRotatingBlackHole && blackHoleIsActive)
        {
            // Rotating the stored offset around the z axis by speed × deltaTime and adding it to
            // the fixed center moves the object along a circle without drift in radius.
            rotationOffset = Quaternion.AngleAxis(BlackHoleRotatingSpeedDegreesPerSecond * Time.deltaTime, Vector3.forward) * rotationOffset;
            transform.position = blackHoleCenterOfRotation + rotationOffset;
        }

        if (IsRotatingSunRotating)
        {
            rotationOffset = Quaternion.AngleAxis(SunRotatingSpeedDegreesPerSecond * Time.deltaTime, Vector3.forward) * rotationOffset;
            sun.transform.position = SunCenterOfRotation + rotationOffset;
        }
    }

    public void AddItemToAvoidBlackHoleList(GameObject destination)
    {
        if (AvoidBlackHoleList == null || destination == null)
        {
            return;
        }

        // Adding again replaces the old entry, which refreshes the timestamp instead of throwing
        // on a duplicate key.
        float timeAdded = Time.time;
        if (AvoidBlackHoleList.ContainsKey(destination))
        {
            AvoidBlackHoleList.Remove(destination);
        }
        AvoidBlackHoleList.Add(destination, timeAdded);
    }

    /// <summary>
    /// True only if the sun was added less than 60 seconds ago: added at 100 s, it returns true at
    /// 150 s and false at 161 s.
    /// </summary>
    public bool CheckIfSunIsInBlackList(GameObject sun)
    {
        if (AvoidBlackHoleList == null || sun == null)
        {
            return false;
        }
        if (AvoidBlackHoleList.ContainsKey(sun))
        {
            float timeLastMove = 600f;

            if (AvoidBlackHoleList.TryGetValue(sun, out timeLastMove))
            {
                if (Time.time - timeLastMove < 60f)
                {
                    return true;
                }
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// try to find a quantum which is not disappearing
    /// </summary>
    /// <returns></returns>
    private GameObject GetQuantumFromCore()
    {
        // Returns the first non-shield child quantum that is not DYING, or null if there is none,
        // so a quantum already collapsing is not chosen twice.
        var result = GetQuantumsInCore().Where(quantum => quantum.GetComponent<Quantum>().quantumStatus != Quantum.MovementType.DYING).FirstOrDefault();
        return result != null ? result.gameObject : null;
    }

    private void ShowCorona(bool value)
    {
        // Applies the current graphics level to the corona particle cap before the corona is shown
        // or hidden.
        GraphicsLevelChanged();
        SunCorona.SetActive(value);
    }

    /// <summary>
    /// decrease the strrength of the sun if no more quantum is in core
    /// </summary>
    /// <param name="value"></param>
    private void DecreaseCoreEnergy(int value)
    {
        if (GetCoreEnergy() > 0)
        {
            // Goes through the CoreEnergy setter, so reaching 0 here calls SunDead.
            CoreEnergy = GetCoreEnergy() - value;
            UpdateInfoUI();
        }
    }

    private void DecreaseShieldQuantum()
    {
        // Takes the oldest shield quantum, removes it from the list and collapses it into the sun;
        // the caller must make sure the list is not empty.
        GameObject quantum = initialQuantumsShield.GetRange(0, 1)[0];
        initialQuantumsShield.Remove(quantum);
        quantum.GetComponent<Quantum>().CollapseToAndDie(sun);
    }

    private void DecreaseCoreQuantum()
    {
        //try to find a quantum which is not disappearing
        GameObject quantum = GetQuantumFromCore();

        if (quantum != null)
        {
            // Counts a hit against this sun's own solar system; the attacker is stored separately
            // in lastSolarSystemAttacker.
            solarSystem.attackCounter++;
            quantum.GetComponent<Quantum>().CollapseToAndDie(sun);
        }
    }

    /// <summary>
    /// Self-rescheduling generation chain: each call adds one quantum and schedules the next, and
    /// the chain stops once the sun is no longer active.
    /// </summary>
    public void IncreaseCoreQuantum()
    {
        if (SunIsActive)
        {
            AddQuantumToCore();
            if (isExpanded)
            {
                //the fuller the core, the longer the delay before the next quantum
                float emptySlots = Common.MAXIMUM_QUANTUMS_PER_SUN - GetTotalQuantumsInCore();
                quantumGenerationSpeed = Mathf.Clamp((60.0f / Common.NUMBER_OF_QUANTUM_GENERATION_PER_MINUTE) - ((emptySlots) / Common.MAXIMUM_QUANTUMS_PER_SUN), 1f, 2f);
                // Stored so later calls and StartIncreaseCoreQuantum keep using the last computed
                // delay.
                timerForQuantumCreation = quantumGenerationSpeed;
            }
            Invoke("IncreaseCoreQuantum", timerForQuantumCreation);
        }
    }

    private void StartIncreaseCoreQuantum()
    {
        // In tutorial mode the generation chain is never started.
        if (!forTutorial)
        {
            Invoke("IncreaseCoreQuantum", timerForQuantumCreation);
        }
    }

    public void StopIncreaseCoreQuantum()
    {
        CancelInvoke("IncreaseCoreQuantum");
    }

    /// <summary>
    /// if the shield has at least 1 quantum this method is called. This quantum will be disposed
    /// </summary>
    private void ProgressiveDecreaseStrengthOfInitialShield()
    {
        try
        {
            // Once the shield is empty, the repeating decay invoke cancels itself; any exception
            // from a single step is swallowed so the repeat keeps going.
            if (initialQuantumsShield.Count == 0)
            {

                CancelInvoke("ProgressiveDecreaseStrengthOfInitialShield");
            }
            else
            {

                DecreaseShieldQuantum();

            }
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// add a quantum vector3.zero on the sun
    /// </summary>
    /// <param name="destination">the list to which add the quantum</param>
    /// <param name="IsInitialShield">to know if this is the shield</param>
    public void AddQuantumToDestination(List<GameObject> destination, bool IsInitialShield)
    {
        // Adds nothing once the list holds MAXIMUM_QUANTUMS_PER_SUN items, or when the pool
        // returns nothing.
        if (destination.Count < Common.MAXIMUM_QUANTUMS_PER_SUN)
        {
            GameObject quantum = GenerateNewQuantum();
            if (quantum == null)
                return;
            quantum.transform.position = Vector3.zero;
            quantum.transform.parent = gameObject.transform;
            // Placed at a random point within half the atmosphere radius around the sun center, in
            // local space.
            quantum.transform.localPosition = UnityEngine.Random.insideUnitCircle * SUN_ATMOSPHERE_RADIUS / 2;

            quantum.GetComponent<Quantum>().SunOwner = gameObject;
            quantum.GetComponent<Quantum>().IsInitialShield = IsInitialShield;
            destination.Add(quantum);
        }
    }

    /// <summary>
    /// add quantutm in the core
    /// </summary>
    public void AddQuantumToCore()
    {
        // Core quantums are not put in any list; parenting to this object with IsInitialShield
        // false is what makes them count as core.
        if (GetTotalQuantumsInCore() < Common.MAXIMUM_QUANTUMS_PER_SUN)
        {
            GameObject quantum = GenerateNewQuantum();
            if (quantum == null)
                return;
            quantum.transform.parent = gameObject.transform;
            quantum.transform.localPosition = UnityEngine.Random.insideUnitCircle * SUN_ATMOSPHERE_RADIUS / 2;
            quantum.GetComponent<Quantum>().SunOwner = gameObject;
            quantum.GetComponent<Quantum>().IsInitialShield = false;
            quantum.GetComponent<Quantum>().SetOrbits();
        }
    }

    public GameObject GenerateNewQuantum(bool avoidSound = false)
    {
        // Returns null when there is no solar system or pool, or when the pool gives nothing back;
        // every caller checks for that.
        if (solarSystem != null && solarSystem.QuantumPool != null)
        {
            GameObject quantum = solarSystem.QuantumPool.Spawn();
            if (quantum != null)
            {
                quantum.SetActive(true);
                quantum.transform.localScale = Common.QUANTUM_SIZE;
                Quantum quantumComponent = quantum.GetComponentInChildren<Quantum>();
                if (quantumComponent != null)
                {
                    // Pooled quantums may still carry a handler from an earlier owner, so it is
                    // removed before this sun's SparkleRequest is attached.
                    quantumComponent.RemoveHandler();
                    quantumComponent.OnSparkleRequest += new Quantum.OnSparkleRequestHandler(SparkleRequest);
                    quantumComponent.isInOrbit = false;
                    quantumComponent.StopMoveQuantumInvoke = true;
                }

                // Only the player's suns play the generation sound, and avoidSound can turn it
                // off.
                if (IsPlayerOwner && !avoidSound)
                {
                    universe.PlayQuantumGenerationSound();
                }

                return quantum;
            }
        }
        return null;
    }

    /// <summary>
    /// add a quantum from the solar system directly to the core, not to the shield
    /// </summary>
    /// <param name="quantum"></param>
    public void AddQuantumToCore(Quantum quantum)
    {
        try
        {
            // Moves an existing quantum over to this sun by rebinding its sparkle handler and
            // owner; exceptions are swallowed, so a failed rebind leaves the quantum as it was.
            quantum.GetComponentInChildren<Quantum>().RemoveHandler();
            quantum.OnSparkleRequest += new Quantum.OnSparkleRequestHandler(SparkleRequest);
            quantum.SunOwner = gameObject;
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// decrease the quantity of atoms or sun itself
    /// </summary>
    /// <returns></returns>
    public int SufferQuantumAttack(SolarSystem solarSystem)
    {
        // Damage order: shield quantums first, then core quantums, and only when both are gone
        // does core energy drop, which can lead to SunDead.
        lastSolarSystemAttacker = solarSystem;

        if (initialQuantumsShield.Count > 0)
        {
            DecreaseShieldQuantum();
        }
        else
        {
            int totalQuantumsInCore = GetTotalQuantumsInCore();
            if (totalQuantumsInCore > 0)
            {
                DecreaseCoreQuantum();
            }
            else
            {
                DecreaseCoreEnergy(1);


                SparkleRequest(null);
            }
        }
        // Returns the remaining core count, which leaves out DYING quantums.
        return GetTotalQuantumsInCore();
    }

    public bool GetIsDestroyed()
    {
        return sunIsDestroyed;
    }

    /// <summary>
    /// generate sparkles around the sun
    /// </summary>
    /// <param name="quantum"></param>
    private void SparkleRequest(Quantum quantum)
    {
        if (SunSparkles != null)
        {
            // Shuffles the sparkle objects and plays the first one not already in the SunSparkle
            // state. If every sparkle is busy, nothing plays and no sound is heard.
            var sparkles = from go in Common.Shuffle(SunSparkles) where go != null select go;

            foreach (var go in sparkles.Where(go => !go.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SunSparkle")))
            {
                go.GetComponent<Animator>().Play("SunSparkle");
                universe.PlayQuantumDestroy();
                break;
            }
        }
    }

    private void SunDead()
    {
        ResetSelector();

        DestroySun();

        // The universe is told after DestroySun has raised OnSunDestroyed; lastSolarSystemAttacker
        // can be null if the sun died without being attacked.
        universe.CreateSwarmAfterSunDestroy(lastSolarSystemAttacker, this);

        if (lastSolarSystemAttacker != null && lastSolarSystemAttacker.IsPlayerOwner)
        {
            // The stored PlayerPrefs flag keeps this achievement from being posted more than once.
            if (!PlayerPrefsManager.Get_Post_achievement_black_hole())
            {
                PlayerPrefsManager.Set_Post_achievement_black_hole();
                GPGManager.Instance.Post_achievement_black_hole();
            }
        }
    }

    private void PlayBoom()
    {
        if (IsPlayerOwner)
        {
            // Posted when this system's active sun count has reached the per-system maximum.
            if (solarSystem.GetNumberOfSunsActive() >= Common.MAXIMUM_NUMBER_OF_SUN_PER_SOLAR_SYSTEM)
            {
                GPGManager.Instance.Post_achievement_five_suns();
            }
        }

        sunBoomAnimate = true;
        if (OnSunBoom != null)
        {
            // The 3D position converts to Vector2 by dropping z.
            Vector2 v = gameObject.transform.position;
            OnSunBoom(this, v);
        }
    }

    private void DestroyBlackHole()
    {
        // Staged teardown: the aura grows right away, aura1 is cleared at 0.1 s, aura2 is reset at
        // 0.3 s, aura2 shrinks from 2 s, and the SunDestroyer is called at 5 s.
        sunIsDestroyed = true;
        GetComponent<Animator>().Play("BlackHoleDestroy");
        DestroyBlackHoleAura2Effect();
        Invoke("DestroyBlackHoleAura1Effect", 0.1f);
        Invoke("DestroyBlackHoleAura2Effect2", 0.3f);
        Invoke("DestroyBlackHoleAura2Effect3", 2f);
        Invoke("DestroyBlackHoleAfterEffect", 5f);
    }

    private void DestroyBlackHoleAura1Effect()
    {
        BlackHoleDestroyAura1.GetComponentInChildren<ParticleSystem>().startSize = 0;
    }

    private void DestroyBlackHoleAura2Effect()
    {
        // Each step adds 0.3 and reschedules itself every 0.1 s while the size stays below 2.
        BlackHoleDestroyAura2.GetComponentInChildren<ParticleSystem>().startSize += 0.3f;
        if (BlackHoleDestroyAura2.GetComponentInChildren<ParticleSystem>().startSize < 2f)
        {
            Invoke("DestroyBlackHoleAura2Effect", 0.1f);
        }
    }

    private void DestroyBlackHoleAura2Effect3()
    {
        // Each step removes 0.3 and reschedules itself every 0.1 s while the size stays above 0.
        BlackHoleDestroyAura2.GetComponentInChildren<ParticleSystem>().startSize -= 0.3f;
        if (BlackHoleDestroyAura2.GetComponentInChildren<ParticleSystem>().startSize > 0f)
        {
            Invoke("DestroyBlackHoleAura2Effect3", 0.1f);
        }
    }

    private void DestroyBlackHoleAura2Effect2()
    {
        BlackHoleDestroyAura2.GetComponentInChildren<ParticleSystem>().startSize = 0;
    }

    private void DestroyBlackHoleAfterEffect()
    {
        // Nothing is removed if no SunDestroyer sits in the children.
        if (GetComponentInChildren<SunDestroyer>() != null)
        {
            GetComponentInChildren<SunDestroyer>().DestroySun();
        }
    }

    private void DestroySun()
    {
        sunIsDestroyed = true;
        if (IsPlayerOwner)
        {
            GPGManager.Instance.Post_achievement_lost_a_sun();
        }

        if (OnSunDestroyed != null)
        {
            OnSunDestroyed(sun);
        }
    }

    /// <summary>
    /// show on UI the leftover quantities
    /// </summary>
    private void UpdateInfoUI()
    {
        // Only the player's suns show counts, and only while a shield remains, as "shield/core".
        if (!IsPlayerOwner) return;

        if (textMesh != null && GetQuantumsInShield() > 0)
        {
            textMesh.text = GetQuantumsInShield() + "/" + GetTotalQuantumsInCore();
        }
    }

    /// <summary>
    /// if a core is full, sun must become bright (pulse)
    /// </summary>
    private void CheckIfCoreIsFull()
    {
        if (GetTotalQuantumsInCore() >= Common.MAXIMUM_QUANTUMS_PER_SUN && !sunIsPulsing)
        {
            // A full core pulses if the system has no expandable suns or this sun has already
            // expanded. Otherwise it collapses its child quantums and expands after 0.5 s, so the
            // next full core pulses.
            if (!solarSystem.expandableSun || isExpanded)
            {
                sunIsPulsing = true;
                SunSprite.GetComponent<Animator>().Play("SunPulse");


                if (IsPlayerOwner)
                {
                    GPGManager.Instance.Post_achievement_max();
                }
            }
            else
            {
                //expand the sun
                sunIsPulsing = true;

                // Includes shield quantums too, since every child Quantum is collapsed, each after
                // its own random delay.
                foreach (Quantum quantum in GetComponentsInChildren<Quantum>())
                {
                    StartCoroutine(CollapseQuantumDueToExpansion(quantum));
                }

                Invoke("ExpandSun", 0.5f);
                if (IsPlayerOwner)
                {
                    GPGManager.Instance.Post_achievement_sun_expanded();
                }
            }
        }

        // Falling below the maximum clears the pulse and lets the full-core action run again
        // later.
        if (GetTotalQuantumsInCore() < Common.MAXIMUM_QUANTUMS_PER_SUN && sunIsPulsing)
        {
            sunIsPulsing = false;
            SunSprite.GetComponent<Animator>().Play("IdlePulse");
        }
    }

    private IEnumerator CollapseQuantumDueToExpansion(Quantum quantum)
    {
        // Random delay between 0.2 and 1 second so the quantums collapse one by one rather than
        // all at once.
        yield return new WaitForSeconds(UnityEngine.Random.Range(0.2f, 1.0f));
        quantum.CollapseToAndDie(sun);
    }

    private void ExpandSun()
    {
        isExpanded = true;
        SunSprite.GetComponentInChildren<Animator>().Play("SunExpand");
        SunCorona.GetComponentInChildren<ParticleSystem>().startSize = 2f;
        // The true argument lets the particle system be found even while the selector is inactive.
        Selector.GetComponentInChildren<ParticleSystem>(true).startSize = 3f;
    }
    /// <summary>
    /// brighten sun
    /// </summary>
    private void PlayAnimationCoreEnergyIncrease()
    {
        SunSprite.GetComponent<Animator>().Play("SunCoreEnergy");
    }

    private void ActivateIsValidForQuantumsMax()
    {
        // The flag is set only while the selector is visible.
        if (!IsSelectorActive())
        {
            return;
        }

        IsValidForQuantumsMax = true;
    }

    /// <summary>
    /// flash the selector of the sun for the given delay
    /// </summary>
    private void FlashSelector(float delay)
    {
        // Blocks ResetSelector for the given delay, so the selector stays lit even if something
        // else tries to reset it in the meantime.
        suspendResetSelectorDueToFlash = true;
        Selector.SetActive(true);
        if (Selector != null)
        {
            Selector.SetActive(true);
        }
        Invoke("ResetFlagAndResetSelector", delay);
    }

    /// <summary>
    /// the shield is composed from a given number of atoms
    /// </summary>
    private void ShieldGeneration()
    {
        // Adds one shield quantum per call and calls itself again every 0.05 s until
        // INITIAL_SHIELD_STRENGTH is reached. A failed spawn just retries on the next call.
        if (initialQuantumsShield.Count() < Common.INITIAL_SHIELD_STRENGTH)
        {
            AddQuantumToDestination(initialQuantumsShield, true);
        }

        if (initialQuantumsShield.Count() >= Common.INITIAL_SHIELD_STRENGTH)
        {
            // Once full, the shield begins to decay: it starts after a random 0 to 0.75 s and then
            // loses one quantum every 60 / NUMBER_OF_QUANTUM_DESTROY_PER_MINUTE seconds.
            InvokeRepeating("ProgressiveDecreaseStrengthOfInitialShield", UnityEngine.Random.Range(0f, 0.75f), (60.0f / Common.NUMBER_OF_QUANTUM_DESTROY_PER_MINUTE));
        }
        else if (initialQuantumsShield.Count() < Common.INITIAL_SHIELD_STRENGTH)
        {
            Invoke("ShieldGeneration", 0.05f);
        }
    }

    public void Dispose()
    {
        disposed = true;
        // Cancels every pending Invoke on this behaviour, which stops generation, energy growth,
        // shield decay and black hole timers.
        CancelInvoke();
        coreIncreaserActive = false;

        Common.DisposeCollection<Quantum>(initialQuantumsShield);
    }

    void OnMouseDown()
    {
        // Input over a UI element is ignored, so it neither starts a tap nor reaches the universe.
        if (Common.IsPointerOverUIObject())
        {
            return;
        }

        sunCoreClickIsValid = true;

        if (universe != null)
        {
            // Screen position is turned into world space through the universe camera before it is
            // passed on.
            Vector3 touchPosition = universe.universeCamera.ScreenToWorldPoint(Input.mousePosition);
            universe.MouseDown(touchPosition);
        }
    }

    void OnMouseDrag()
    {
        if (Common.IsPointerOverUIObject())
        {
            return;
        }

        if (universe != null)
        {
            Vector3 touchPosition = universe.universeCamera.ScreenToWorldPoint(Input.mousePosition);
            universe.MouseDrag(touchPosition);
        }
    }

    void OnMouseUp()
    {
        if (Common.IsPointerOverUIObject())
        {
            return;
        }

        // SunTapped runs only if the press began on this sun and the pointer never left before
        // release.
        if (sunCoreClickIsValid)
        {
            SunTapped();
        }

        if (universe != null)
        {
            Vector3 touchPosition = universe.universeCamera.ScreenToWorldPoint(Input.mousePosition);
            universe.MouseUp(touchPosition);
        }
    }

    void OnMouseEnter()
    {

    }

    void OnMouseExit()
    {
        sunCoreClickIsValid = false;
    }

    public void SunTapped()
    {
        // On the player's own sun, the selected quantums move within the player's system to this
        // sun, so source and target system IDs are the same.
        if (IsPlayerOwner && solarSystem != null)
        {
            List<GameObject> quantumsSelected = universe.GetQuantumsSelected(false);
            if (quantumsSelected.Count > 0)
            {
                FlashSelector(0.3f);
                universe.RemoteMessageMoveFromQuantumsToSun(solarSystem.GetID(), solarSystem.GetID(), GetID(), quantumsSelected);
            }
        }
        else if (IsAttackable && solarSystem != null && universe != null)
        {
            List<GameObject> quantumsSelected = universe.GetQuantumsSelected(false);
            GameObject player = universe.GetSolarSystemPlayer();

            if (player != null && quantumsSelected != null && quantumsSelected.Count > 0)
            {
                //step 1 find a solar sytem of player
                FlashSelector(0.3f);
                SolarSystem solarSystemPlayer = player.GetComponentInChildren<SolarSystem>();
                if (solarSystemPlayer != null)
                {
                    universe.RemoteMessageMoveFromQuantumsToSunAttack(solarSystemPlayer.GetID(), solarSystem.GetID(), GetID(), quantumsSelected);
                }
            }
        }
    }

    /// <summary>
    /// destroy randomly a given amount of quantum in the core
    /// </summary>
    /// <param name="amount"></param>
    public void DestroyGroupOfQuantum(int amount)
    {
        // Each pass takes the next non-dying core quantum and destroys it; the caller must keep
        // amount no larger than that count.
        for (int i = 0; i < amount; i++)
        {
            GameObject quantum = GetQuantumFromCore();
            quantum.GetComponentInChildren<Quantum>().DestroyQuantum(true);
        }
    }

    /// <summary>
    /// Adds 1 while below the sun threshold and reports whether it did. The setter cancels the
    /// repeating invoke once the threshold is reached.
    /// </summary>
    public bool IncreaseCoreEnergy()
    {
        if (GetCoreEnergy() < Common.MINIMUM_QUANTUM_FOR_SUN_INT)
        {
            CoreEnergy = GetCoreEnergy() + 1;
            UpdateInfoUI();
            return true;
        }
        return false;
    }

    public List<GameObject> GetCoreQuantumList()
    {
        List<GameObject> result = new List<GameObject>();
        foreach (Quantum value in GetQuantumsInCore())
        {
            result.Add(value.gameObject);
        }
        return result;
    }

    public SolarSystem GetSolarSystem()
    {
        return solarSystem;
    }

    public int GetTotalQuantumsInCore()
    {
        int total = 0;
        // GetComponentsInChildren leaves out inactive objects by default. Shield and DYING
        // quantums are skipped, unlike in GetQuantumsInCore.
        foreach (var go in GetComponentsInChildren<Quantum>().Where(go => !go.IsInitialShield && go.quantumStatus != Quantum.MovementType.DYING))
        {
            total++;
        }
        return total;
    }

    public IEnumerable<Quantum> GetQuantumsInCore()
    {
        // Also returns DYING quantums; callers that need live ones filter further.
        return GetComponentsInChildren<Quantum>().Where(go => !go.IsInitialShield);
    }

    public void InitBlackHole(bool rotate)
    {
        SunCollider.gameObject.SetActive(false);
        IsRotatingBlackHole = rotate;

        // Random angular speed of 2 to 4 degrees per second; Range(0, 2) returns 0 or 1, so the
        // direction flips half the time.
        BlackHoleRotatingSpeedDegreesPerSecond = UnityEngine.Random.Range(2f, 4f);
        if (UnityEngine.Random.Range(0, 2) < 1)
        {
            BlackHoleRotatingSpeedDegreesPerSecond = -BlackHoleRotatingSpeedDegreesPerSecond;
        }
        // The black hole is harmless until its collider turns on, and it tears itself down after a
        // fixed lifetime.
        Invoke("ActivateSunCollider", Common.NUMBER_OF_SECOND_BEFORE_BLACK_HOLE_IS_ACTIVE);
        Invoke("DestroyBlackHole", Common.NUMBER_OF_SECOND_BEFORE_BLACK_HOLE_SELF_DESTRUCT);
    }

    public void ActivateSunCollider()
    {
        GetComponent<Animator>().Play("BlackHoleExplosion");
        SunCollider.gameObject.SetActive(true);
        blackHoleIsActive = true;
    }

    public void Init(Universe universe, SolarSystem solarSystem, int id)
    {
        this.universe = universe;
        this.solarSystem = solarSystem;
        IsPlayerOwner = solarSystem.IsPlayerOwner;

        ID = id;
        // Rotating layouts leave the avoid list null, which turns off the black hole avoidance
        // memory for this sun.
        if (universe.BlackHoleRotates || IsRotatingSun)
        {
            AvoidBlackHoleList = null;
        }
        else
        {
            AvoidBlackHoleList = new Dictionary<GameObject, float>();
        }

        gameObject.name = "SUNCORE " + id;
        // Set before the energy write so the setter does not start the repeating energy increase
        // for a fresh sun.
        coreIncreaserActive = true;
        ResetSelector();
        // Starting energy of 1 also starts the self-destruct countdown in Update unless energy
        // goes up in time.
        CoreEnergy = 1;

        // The shield list exists only after this line, so shield helpers other than
        // GetQuantumsInCoreAndShield need Init to have run.
        initialQuantumsShield = new List<GameObject>();
        if (SunIsActive)
        {
            StartIncreaseCoreQuantum();
        }

        coreSpriteRenderer = SunSprite.GetComponent<SpriteRenderer>();
        if (coreSpriteRenderer != null)
        {
            coreSpriteRenderer.sprite = solarSystem.sunTexture;
        }

        ParticleSystem coreParticleSystem = SunCorona.GetComponentInChildren<ParticleSystem>();

        if (coreParticleSystem != null)
        {
            coreParticleSystem.startColor = solarSystem.sunCoronaColors;
        }

        ShowCorona(false);

        SpriteRenderer auraSprite = SunAura.GetComponent<SpriteRenderer>();
        if (auraSprite != null)
        {
            auraSprite.sprite = solarSystem.sunAuraTextures;
        }

        SpriteRenderer pulseSprite = SunPulse.GetComponent<SpriteRenderer>();
        if (pulseSprite != null)
        {
            pulseSprite.sprite = solarSystem.sunTexture;
        }
    }

    public void GraphicsLevelChanged()
    {
        if (SunCorona == null)
        {
            return;
        }
        ParticleSystem sunCorona = SunCorona.GetComponentInChildren<ParticleSystem>();
        if (sunCorona == null)
        {
            return;
        }
        // Caps corona particles at 50, 30 or 10 by graphics level; AUTO leaves the current cap
        // unchanged.
        switch (PlayerPrefsManager.GetGraphicsLevel())
        {
            case Common.GraphicsLevel.HIGH:
                sunCorona.maxParticles = 50;
                break;
            case Common.GraphicsLevel.MEDIUM:
                sunCorona.maxParticles = 30;
                break;
            case Common.GraphicsLevel.LOW:
                sunCorona.maxParticles = 10;
                break;
            case Common.GraphicsLevel.AUTO:
                break;
        }
    }

    public void InitWithShield(Universe universe, SolarSystem solarSystem, int id, bool forTutorial = false)
    {
        // Stored before Init so the generation start scheduled by the energy write below already
        // sees tutorial mode.
        this.forTutorial = forTutorial;

        Init(universe, solarSystem, id);
        // Jumping straight to the threshold sets off the boom, the corona and delayed quantum
        // generation; the shield is then built on top.
        CoreEnergy = Common.MINIMUM_QUANTUM_FOR_SUN_INT;
        ShieldGeneration();
    }

    public void InitWithCore(Universe universe, SolarSystem solarSystem, int id)
    {
        Init(universe, solarSystem, id);
        CoreEnergy = Common.MINIMUM_QUANTUM_FOR_SUN_INT;
    }

    public int GetQuantumsInCoreAndShield()
    {
        int result = 0;
        result += GetTotalQuantumsInCore();

        // Checked for null because the shield list exists only after Init.
        if (initialQuantumsShield != null)
        {
            result += initialQuantumsShield.Count();
        }

        return result;
    }

    public int GetQuantumsInShield()
    {
        return initialQuantumsShield.Count();
    }

    public Vector3 GetCurrentPosition()
    {
        return gameObject.transform.position;
    }

    public float GetCoreEnergy()
    {
        return coreEnergy;
    }

    public int GetID()
    {
        return ID;
    }

    public void ResetFlagAndResetSelector()
    {
        suspendResetSelectorDueToFlash = false;
        ResetSelector();
    }

    public void ResetSelector()
    {
        if (suspendResetSelectorDueToFlash)
        {
            return;
        }

        isFirstSunSelectedInMultipleSelection = false;
        if (Selector != null)
        {
            Selector.SetActive(false);
            IsValidForQuantumsMax = false;
        }

        if (InfoUI != null)
        {
            InfoUI.SetActive(false);
        }
    }

    public bool IsSelectorActive()
    {
        return Selector.activeSelf;
    }

    public bool ContainsPoint(Vector3 point)
    {
        // Matching z to the collider makes the bounds test depend on x and y only. The bounds are
        // the circle's axis-aligned box, so points near its corners also count.
        point.z = SunCollider.transform.position.z;
        return SunCollider.GetComponent<CircleCollider2D>().bounds.Contains(point);
    }

    public void SetDisposed(bool value)
    {
        disposed = value;
    }
}
