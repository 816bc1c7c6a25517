/*
 * Static hub shared by the rest of the game. It holds mutable cross-scene state (tutorial flag,
 * constellation to start, game time, universe rotation, menu and click flags), gameplay tuning
 * values, and enums for analytics categories and actions, ad outcomes, settings, constellations
 * and spawnable object types. Its helpers raycast the UI under the pointer, instantiate prefabs
 * from a Universe's templates (naming some with per-type counters), move quantums between lists
 * while flagging them, clone and shuffle lists, and convert angles. Every static field is shared
 * by all callers and keeps its value until reassigned; nothing here locks or resets it.
 */
using System.Collections.Generic;
#region libraries
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;

#endregion

public static class Common
{
    #region GC

    /// <summary>
    /// The explicit 0 start pins the numeric values, and the rest follow declaration order, so
    /// inserting a member mid-list shifts every later number.
    /// </summary>
    public enum GACategory
    {

        LEVEL = 0,
        RATE,
        SAVE,
        GPG,
        MESSAGE,
        FB,
        ADS,
        ERROR
    }


    /// <summary>
    /// Members are grouped by the category they belong to (level, save, rate, gpg, message, fb),
    /// but the grouping is only by position; the enum carries no link to GACategory.
    /// </summary>
    public enum GAAction
    {
        START = 0,
        ENDLOSE,
        CONSTFAILED,
        CONSTPASSED,
        ENDWIN,

        //save message
        SAVENOTHANKS,
        SAVELATER,
        SAVEYES,

        //rate
        RATENOTHANKS,
        RATELATER,
        RATEYES,

        //gpg
        LOGIN,

        //message
        BUTTON1,
        BUTTON2,

        //fb
        FBPOST,
        REQUEST

    }

    #endregion

    #region ads
    public enum ADS
    {
        ADMOB,
        UNITY,
        FAIL,
        EXCEPTION
    }
    #endregion


    /// <summary>
    /// Plain mutable statics used to hand values between callers, such as which constellation a
    /// newly started game should load; whoever sets them last wins.
    /// </summary>
    public static bool isTutorial;
    public static Constellation constellationToStart;
    public static float GameTime;
    public static Quaternion universeRotation;
    public static bool gameToStartSinglePlayer;
    public static bool TapToContinueDone;
    public static bool LoadLevelMenu;
    public static bool ignoreNextClick;

    /// <summary>
    /// These tuning values are public and not readonly, so any caller can change them at runtime
    /// and every later reader sees the new value.
    /// </summary>
    public static float ORTO_SIZE_DEFAULT = 6f;
    public static float SUN_ATMOSPHERE_RADIUS_WORLD_COORDINATES = 0.3f;//WORLD COORDINATES 
    public static float SUN_ATMOSPHERE_RADIUS = 0.2f;
    public static float SUN_SHIELD_INNER_RADIUS = 0.3f;
    /// <summary>
    /// Static initializers run in textual order, so MID = 0.3 + 0.05 = 0.35 and OUTER = 0.35 + 0.1
    /// = 0.45; moving these above SUN_SHIELD_INNER_RADIUS would make them read 0 instead.
    /// </summary>
    public static float SUN_SHIELD_MID_RADIUS = SUN_SHIELD_INNER_RADIUS + 0.05f;
    public static float SUN_SHIELD_OUTER_RADIUS = SUN_SHIELD_MID_RADIUS + 0.1f;

    public static int MINUMUM_QUANTUM_FOR_ATTACKABLE_SUN = 5;

    public static float MAXIMUM_QUANTUMS_PER_SUN = 50;
    public static int MAXIMUM_NUMBER_OF_SUN_PER_SOLAR_SYSTEM = 5;

    public static float NUMBER_OF_QUANTUM_GENERATION_PER_MINUTE = 30;
    public static float NUMBER_OF_CORE_GENERATION_PER_MINUTE = 10;
    public static float NUMBER_OF_QUANTUM_DESTROY_PER_MINUTE = 50;
    public static float SECONDS_FOR_NEW_POSITION_FOR_QUANTUM_IN_ORBIT = 5;

    public static float MAXIMUM_QUANTUM_PER_SWARM = 25;
    public static float MINIMUM_QUANTUM_FOR_SUN = 0.4f;
    public static float CORE_INCREASE_PER_QUANTUM = 0.02f;
    /// <summary>
    /// 20 equals 0.4 of MAXIMUM_QUANTUMS_PER_SUN (50), but the two are separate literals, so
    /// changing one does not update the other.
    /// </summary>
    public static float MINIMUM_QUANTUM_FOR_SUN_INT = 20;

    /// <summary>
    /// Derived at type initialization: (int)(50 * 0.8f) = 40; it depends on
    /// MAXIMUM_QUANTUMS_PER_SUN being declared above.
    /// </summary>
    public static int MINIMUM_QUANTUM_FOR_BLACKHOLE_INT = (int)(MAXIMUM_QUANTUMS_PER_SUN * 0.8f);

    public static int INITIAL_SHIELD_STRENGTH = 1;
    /// <summary>
    /// The cast applies to MAXIMUM_QUANTUM_PER_SWARM before the multiply: (int)25 * 2 = 50.
    /// </summary>
    public static int NUMBER_OF_QUANTUM_FOR_SUN_DESTROY = (int)MAXIMUM_QUANTUM_PER_SWARM * 2;
    public static float NUMBER_OF_SECOND_SELF_DESTROY = 45f;
    public static float NUMBER_OF_SECOND_BEFORE_BLACK_HOLE_IS_ACTIVE = 3f;
    public static int NUMBER_OF_SECOND_BEFORE_BLACK_HOLE_SELF_DESTRUCT = 120;
    public static float TIME_FOR_DOUBLE_TAP_TO_DEACTIVATE_SUN = 0.4f;

    public static Vector3 QUANTUM_SIZE = new Vector3(0.25f, 0.25f, 0.25f);
    /// <summary>
    /// A Vector2 is assigned here, so the implicit conversion gives z = 0, i.e. (1.3, 1.3, 0),
    /// unlike QUANTUM_SIZE whose z is 0.25.
    /// </summary>
    public static Vector3 QUANTUM_INTRO_SIZE = new Vector2(1.3f, 1.3f);
    public static int UPDATE_OPTIMIZATION = 10;

    public static float QUANTUM_SPEED = 0.3f;

    public enum TypeOfSwarm
    {
        ADDSUN,
        ATTACK,
        ORPHAN,
        VOID
    };

    public enum TypeOfNewSun
    {
        BLACKHOLE,
        SUN
    };

    public enum GraphicsLevel
    {
        HIGH,
        MEDIUM,
        LOW,
        AUTO
    };

    public enum QuantumSelection
    {
        FIXED,
        SEL
    };

    public enum OneTapSelection
    {
        OFF,
        ON
    };

    public enum SunSelection
    {
        SINGLE,
        MULTIPLE
    };

    public enum DifficultSelection
    {
        NORMAL,
        EASY,
        HARD
    };

    //Order is important for ConstelationManager
    public enum Constellation
    {
        /// <summary>
        /// Unvalued members number from 0 in declaration order, CANCER = 0 through TEMERE = 83,
        /// with TUTORIAL pinned at 84; a member added after TEMERE would duplicate 84, and one
        /// inserted earlier shifts every later value.
        /// </summary>
        CANCER ,
        ARIES ,
        LIBRA ,
        LEO , 
        TAURUS , 
        GEMINI , 
        SCORPIO , 
        VIRGO , 
        CAPRICORN , 
        AQUARIUS , 
        PISCES ,
        SAGITTARIUS ,
        ANDROMEDA ,
        CIGNUS ,
        LUPUS ,
        CETUS ,
        CANIS ,
        ORION ,
        CENTAURUS ,

        URSA ,
        PEGASUS ,
        DRACO ,
        HERCULES ,
        HYDRA ,
        COLUMBA ,
        PHOENIX ,
        CAMEL ,
        GRUS ,
        HYDRUS ,
        COMA ,
        LYNX ,
        PAVO ,
        VOLANS ,
        SCULPTOR ,
        MONOCEROS ,
        VULPECULA ,

        LOCIS ,
        SPIRALIS ,
        OCULUS ,
        SUILLO ,
        BOTRUS ,
        RAMUS ,
        AMPHORA ,
        ARCUM ,
        AQUILA ,
        CADUCEO ,
        FULGUR ,
        TESTUDO ,
        GLADIO ,
        EQUUM ,
        TRIDENTEM ,
        ROSTRUM ,

        FONS ,
        CATAPULTAM ,
        SQUID ,
        GLADIATOR ,
        RINOCEROTIS ,
        ARATRUM ,
        ARCHIPENDOLO ,
        TEMPUS ,
        RADIUM ,
        PRAESIDIUM ,
        TUTUS ,
        TANTUM ,
        SPECULO ,
        PARS ,
        CHAOS ,
        CENTRUM ,
        ORBITING ,
        ANNULOS ,

        AEQUALIS ,
        TERMINUS ,
        MAXIMUS ,
        ATPAR ,
        INCOMMODUM ,
        TURBA ,
        UTRIMQUE ,
        STELLA ,
        CLEPSYDRIS ,
        VACUUM ,
        AEQUALITER ,
        TRIPTYCH ,
        CURVAM ,
        TEMERE ,

        //Order is important for ConstellationManager
        TREE = -1 ,
        /// <summary>
        /// Together with TREE (-1), these run from -1 down to -5, outside the 0 to 84 range of the
        /// other members, so reordering the main list does not move them.
        /// </summary>
        SNOWMAN = -2,
        SNOWFLAKE = -3,
        BELL = -4,
        LYRA = -5,

        TUTORIAL = 84
    };


    //Order is important for ConstellationManager
    public enum GameObjectType
    {
        /// <summary>
        /// Values run implicitly from 0 (SOLARSYSTEM) to 10 (MAGNETAR); reordering changes the
        /// numbers.
        /// </summary>
        SOLARSYSTEM,
        SUN,
        QUANTUM,
        SWARM,
        OPPONENT,
        BLACKHOLE,
        SPARKLE,
        SUNSPARKLE,
        EINSTEINROSEN,
        STRING,
        MAGNETAR
    };

    public static string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }


    //Returns 'true' if we touched or hovering on Unity UI element.
    public static bool IsPointerOverUIObject()
    {
        // Any exception, for example when EventSystem.current is null, is treated as "not over UI"
        // rather than propagated.
        try
        {
            // the ray cast appears to require only eventData.position.
            PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
            eventDataCurrentPosition.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

            List<RaycastResult> results = new List<RaycastResult>();
            EventSystem.current.RaycastAll(eventDataCurrentPosition, results);

            // Any hit counts, whatever element it is and whether or not it blocks input.
            return results.Count > 0;
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    public static GameObject GetPointerOverUIObject()
    {
        GameObject hitColliderObject = null;
        try
        {
            PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
            eventDataCurrentPosition.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

            List<RaycastResult> results = new List<RaycastResult>();
            EventSystem.current.RaycastAll(eventDataCurrentPosition, results);

            if (results.Count > 0)
            {
                // RaycastAll sorts its results front to back, so the first entry is the top-most
                // element under the pointer.
                hitColliderObject = results[0].gameObject;
            }
            return hitColliderObject;
        }
        catch (System.Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Only these three types get numbered names; counters start at 0, are incremented before use
    /// so the first instance is number 1, and are never reset here.
    /// </summary>
    static int GameObjectCounterSOLARSYSTEM = 0;
    static int GameObjectCounterSUN = 0;
    static int GameObjectCounterBLACKHOLE = 0;
    //method to create new GameObject + unique name

    public static GameObject CreateGameObject(GameObjectType model, Universe universe)
    {
        // Every instance is created at the origin with identity rotation; the overloads below then
        // set the position. A value outside the listed cases falls to default and yields null.
        GameObject newGameObject = null;

        switch (model)
        {
            case GameObjectType.SUNSPARKLE:
                newGameObject = Object.Instantiate(universe.sunSparkleTemplate, Vector2.zero, Quaternion.identity)
                              as GameObject;
                // Sparkles reuse the solar-system counter without incrementing it, so they carry
                // the number of the most recently created solar system, and several can share one
                // name.
                newGameObject.name = "SUNSPARKLE " + GameObjectCounterSOLARSYSTEM;
                break;
            case GameObjectType.SPARKLE:
                newGameObject = Object.Instantiate(universe.sparkleTemplate, Vector2.zero, Quaternion.identity)
                              as GameObject;
                newGameObject.name = "SPARKLE " + GameObjectCounterSOLARSYSTEM;
                break;
            case GameObjectType.SOLARSYSTEM:
                GameObjectCounterSOLARSYSTEM++;
                newGameObject = Object.Instantiate(universe.solarSystemTemplate, Vector2.zero, Quaternion.identity)
                              as GameObject;
                newGameObject.name = "SOLARSYSTEM " + GameObjectCounterSOLARSYSTEM;
                break;
            case GameObjectType.SUN:
                GameObjectCounterSUN++;
                newGameObject = Object.Instantiate(universe.sunTemplate, Vector2.zero, Quaternion.identity)
                              as GameObject;
                newGameObject.name = "SUN " + GameObjectCounterSUN;
                break;
            case GameObjectType.BLACKHOLE:
                GameObjectCounterBLACKHOLE++;
                newGameObject = Object.Instantiate(universe.blackHoleTemplate, Vector2.zero, Quaternion.identity)
                              as GameObject;
                newGameObject.name = "BLACKHOLE " + GameObjectCounterBLACKHOLE;
                break;
            case GameObjectType.EINSTEINROSEN:
                newGameObject = Object.Instantiate(universe.einsteinRosenTemplate, Vector2.zero, Quaternion.identity)
                              as GameObject;
                newGameObject.name = "EINSTEINROSEN" ;
                break;
            case GameObjectType.STRING:
                newGameObject = Object.Instantiate(universe.stringTemplate, Vector2.zero, Quaternion.identity)
                              as GameObject;
                newGameObject.name = "STRING" ;
                break;
            case GameObjectType.MAGNETAR:
                newGameObject = Object.Instantiate(universe.magnetarTemplate, Vector2.zero, Quaternion.identity)
                              as GameObject;
                newGameObject.name = "MAGNETAR";
                break;
            // Quantum, swarm and opponent keep Unity's default clone name (template name plus
            // "(Clone)").
            case GameObjectType.QUANTUM:
                newGameObject = Object.Instantiate(universe.quantumTemplate, Vector2.zero, Quaternion.identity)
                              as GameObject;
                break;
            case GameObjectType.SWARM:
                newGameObject = Object.Instantiate(universe.swarmTemplate, Vector2.zero, Quaternion.identity)
                              as GameObject;
                break;
            case GameObjectType.OPPONENT:
                newGameObject = Object.Instantiate(universe.opponentTemplate, Vector2.zero, Quaternion.identity)
                              as GameObject;
                break;
            default:
                break;
        }

        return newGameObject;
    }

    public static GameObject CreateGameObject(GameObjectType model, Universe universe, Vector2 localPosition)
    {
        GameObject newGameObject = CreateGameObject(model, universe);
        // With no parent the object is a root, so this local position is also its world position.
        newGameObject.transform.localPosition = localPosition;
        return newGameObject;

    }

    public static GameObject CreateGameObject(GameObjectType model, Universe universe, Vector3 localPosition)
    {
        GameObject newGameObject = CreateGameObject(model, universe);
        newGameObject.transform.localPosition = localPosition;
        return newGameObject;

    }

    public static GameObject CreateGameObject(GameObjectType model, Universe universe, Vector3 localPosition, GameObject parent)
    {
        GameObject newGameObject = CreateGameObject(model, universe);
        // The parent is set first because assigning Transform.parent keeps the world position; the
        // following localPosition is then measured in the parent's space.
        newGameObject.transform.parent = parent.transform;
        newGameObject.transform.localPosition = localPosition;
        return newGameObject;

    }

    public static void DisposeCollection<T>(List<GameObject> listOfGameObject) where T : System.IDisposable
    {
        // Iterating from the end keeps the remaining indices valid if Dispose removes the object
        // from this same list; the list itself is not cleared here, and each entry must carry a T
        // component.
        for (int i = listOfGameObject.Count - 1; i >= 0; i--)
        {
            listOfGameObject[i].GetComponent<T>().Dispose();
        }
    }

    /**
         * @param  Vector2 point 
         * @param  Vector2 cornerMin lower bottom corner.
         * @param  Vector2 cornerMax = upper right corner.
         */

    public static bool IsPointInsideBounds(Vector2 point, Vector2 cornerMin, Vector2 cornerMax)
    {
        // Bounds are strict, so points on an edge count as outside: with corners (0,0) and
        // (10,10), (5,5) is inside and (0,5) is not.
        if (point.x > cornerMin.x && point.x < cornerMax.x && point.y > cornerMin.y && point.y < cornerMax.y)
        {
            return true;
        }

        return false;
    }

    public static bool IsPointInsideBounds(GameObject pointObject, Vector2 cornerMin, Vector2 cornerMax)
    {
        // The position comes from the Quantum component, so pointObject must carry one.
        var point = pointObject.GetComponent<Quantum>().GetPosition();
        if (point.x > cornerMin.x && point.x < cornerMax.x && point.y > cornerMin.y && point.y < cornerMax.y)
        {
            return true;
        }

        return false;
    }

    public static Rect RectTransformToScreenSpace(RectTransform transform)
    {
        // World-space size is the rect size times the accumulated scale; transform.position is
        // used directly as pixel coordinates.
        Vector2 size = Vector2.Scale(transform.rect.size, transform.lossyScale);
        // Y is flipped against Screen.height to get a top-left origin, then the pivot offset is
        // removed; with height 1000, position (200,300), size (100,50) and pivot (0.5,0.5) this
        // gives x = 200 - 50 = 150 and y = 700 - 25 = 675.
        Rect rect = new Rect(transform.position.x, Screen.height - transform.position.y, size.x, size.y);
        rect.x -= (transform.pivot.x * size.x);
        // The Y offset uses 1 - pivot.y because the axis was flipped above.
        rect.y -= ((1.0f - transform.pivot.y) * size.y);
        return rect;
    }

    public static void TransferQuantumsToSwarm(ref List<GameObject> sourceList, ref List<GameObject> destinationList, int numberOfElements)
    {
        // A null source is a no-op; a null destination is replaced through ref so the caller sees
        // the new list, and this happens even when numberOfElements is 0.
        if (sourceList == null)
        {
            return;
        }
        if (destinationList == null)
        {
            destinationList = new List<GameObject>();
        }
        if (numberOfElements == 0)
        {
            return;  
        }

        /*
         * This BOLLEAN is needed
         * 
         * transfer is async, when Destroy() executes the Remove handler must NOT be invoked
         * or must be avoided to be invoked during async call. 
         * When Destroy() is called, the GameObject will still exist
         * and any event will crash fatally. In other words this is a safeguard
         * external of event handling manager. 
         */

        List<GameObject> newQuantumList = sourceList.GetRange(0, numberOfElements);
        // Elements are taken from the front of the source in order; GetRange throws if
        // numberOfElements is negative or exceeds sourceList.Count, before any flag is set.
        foreach (GameObject quantum in newQuantumList)
        {
            if (quantum != null) quantum.GetComponent<Quantum>().IsInTransfer = true;
        }

        // Removal from the source happens only after every moved quantum is flagged.
        sourceList.RemoveRange(0, numberOfElements);

        //adding new elements
        destinationList.AddRange(newQuantumList);
        // Null entries are still appended to the destination but skipped here. Each live quantum
        // is switched to SWARMING, unflagged, and has its handler removed if it carries an
        // IEventHandlerRemover.
        foreach (GameObject quantum in newQuantumList)
        {
            if (quantum != null)
            {
                var quantumScript = quantum.GetComponent<Quantum>();
                quantumScript.quantumStatus = Quantum.MovementType.SWARMING;
                quantumScript.IsInTransfer = false;

                //Removing Quantum() Event handler
                if (quantum.GetComponent<IEventHandlerRemover>() != null)
                {
                    quantum.GetComponent<IEventHandlerRemover>().RemoveHandler();
                }
            }
        }
    }

    public static IList<T> Clone<T>(this IList<T> listToClone)
    {
        // Shallow copy: the new list holds the same element references.
        return new List<T>(listToClone);
    }

    public static IList<T> Shuffle<T>(this IList<T> list)
    {
        // Fisher–Yates over a copy, so the input list is left unchanged. For three items, k is
        // drawn from 0..2 and swapped into index 2, then from 0..1 and swapped into index 1.
        System.Random rng = new System.Random();
        int n = list.Count;
        IList<T> originalList = new List<T>(list);
        while (n > 1)
        {
            n--;
            int k = rng.Next(n + 1);
            T value = originalList[k];
            originalList[k] = originalList[n];
            originalList[n] = value;
        }
        return originalList;
    }

    public static float DegreeToRadian(float angle)
    {
        // For example, 180 degrees gives π and 90 gives π/2.
        return (float)(System.Math.PI * angle / 180.0);

    }

    public static float RadianToDegree(float angle)
    {
        return (float)(angle * (180.0 / System.Math.PI));
    }

    public static float AngleBetweenPoints(Vector2 p1, Vector2 p2)
    {
        // The result is in degrees, in the range -180 to 180, measured from p1 toward p2: for p1
        // (0,0), p2 (0,1) gives 90 and p2 (-1,0) gives 180.
        float xDiff = p2.x - p1.x;
        float yDiff = p2.y - p1.y;
        return (float)(System.Math.Atan2(yDiff, xDiff) * 180.0 / System.Math.PI);
    }

    public static Vector2 PointOnCircle(float radius, float angle)
    {
        // The circle is centred at the origin and the angle is in radians, unlike the degrees from
        // AngleBetweenPoints; radius 2 at π/2 gives about (0,2). Convert with DegreeToRadian
        // first.
        return new Vector2(radius * Mathf.Cos(angle), radius * Mathf.Sin(angle));
    }
}
