/*
 * Sets up and drives one game scene: at Start it moves the player's chosen color into slot 0 of
 * every per-color asset array, calls Init, requests ads and picks the ambient music for the
 * current constellation. Banner ads run on a timed chain: the first AdLoaded event shows a banner
 * for 5 seconds, hides it, and 85 seconds later shows one more for 5 seconds. Update polls
 * CheckForWinner about once per second until it returns true, and does nothing while isSnapshot is
 * set. Setting UniverseTimeScale pushes the value to Time.timeScale and to the on-screen label.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Universe : MonoBehaviour
{
    public GameObject PanelTutorial;

    //TIMESPEED
    public float _UniverseTimeScale;

    /// <summary>
    /// Assigning through this property also updates Time.timeScale and the label, while writing
    /// _UniverseTimeScale directly changes neither until UpdateTimeScale is called.
    /// </summary>
    public float UniverseTimeScale
    {
        get
        {
            return _UniverseTimeScale;
        }
        set
        {
            _UniverseTimeScale = value;
            UpdateTimeScale();
        }
    }

    public Text timeSpeedText;

    public Image UniverseBackground;
    public GameObject solarSystemTemplate;
    public GameObject sunTemplate;
    public GameObject quantumTemplate;
    public GameObject swarmTemplate;
    public GameObject opponentTemplate;
    public GameObject blackHoleTemplate;
    public GameObject sparkleTemplate;
    public GameObject sunSparkleTemplate;
    public GameObject einsteinRosenTemplate;
    public GameObject magnetarTemplate;
    public GameObject stringTemplate;
    public GameObject panelMaxSun;

    public AudioSource audioSourceEffects;

    public AudioClip audioClipForSunBoom;
    public AudioClip audioClipForSunBoom2;
    public AudioClip audioClipForSunDestroy;
    public AudioClip audioClipForQuantumDestroy;
    public AudioClip audioClipForQuantumGeneration;

    public float volumeEffects = 1.0f;
    public float volumeSunBoom = 1.0f;
    public float volumeSunBoom2 = 1.0f;
    public float volumeSunDestroy = 1.0f;
    public float volumeQuantumDestroy = 1.0f;
    public float volumeQuantumGeneration = 1.0f;

    public float MinimumMagnitudeForNearestSun = 1.5f;

    public AudioSource audioSourceAmbient1;
    public AudioSource audioSourceAmbient2;
    public AudioSource audioSourceAmbient3;
    public AudioSource audioSourceAmbientCycle;
    public AudioSource audioSourceAmbientTutorial;

    public Sprite[] sunTextures;
    public Color[] sunCoronaColors;
    public Sprite[] sunAuraTextures;
    public Sprite[] quantumTextures;

    public GameObject[] SunBooms;
    public GameObject[] SunDestroys;

    private List<GameObject> _solarSystems = new List<GameObject>();

    /// <summary>
    /// The setter replaces the list reference itself, so any code holding the old list keeps a list
    /// that this property no longer returns.
    /// </summary>
    public List<GameObject> SolarSystems
    {
        get
        {
            return _solarSystems;
        }

        set
        {
            _solarSystems = value;
        }
    }

    public GameObject solarSystem { get; set; }

    public int NumberOfBlackHoles { get; set; }

    /// <summary>
    /// Passed as-is to Init from Start.
    /// </summary>
    public bool isIntro;

    public GameObject PanelLose;
    public GameObject PanelWin;

    public GameObject GA;

    /// <summary>
    /// While true, Update returns at once, so the winner timer neither advances nor checks.
    /// </summary>
    public bool isSnapshot;
    public bool forceSelectionForFirstSwarmInTutorial;

    //HELPER se attivato da inspector mostrera il selettore di quanti selezionati per tenere premuto
    public bool ShowQuantumsSelectorBox;

    //tex alternativa per helper
    public Texture OneTapSelectorTexture;

    public Camera UICamera;
    public Canvas UICanvas;

    public Camera universeCamera;
    //SHAKE STARTS
    public float mediumAttackCounter;
    public Button buttonSetup;
    public Button buttonCloseTutorial;
    public bool avoidMouseUpAfterMouseDown;

    private bool oneTapSelection;
    private bool evaluateMouseForTapSelection;

    private Vector3 patrolCameraDestination;

    private bool patrolActive;

    public Vector2 mouseDownPosition;//in world coordinates
    public Vector2 mousDragPosition;

    float timeLastCheckForWinner = 0f;
    bool timeLastCheckForWinnerDisabled = false;

    public bool debugWinner;

    public bool BlackHoleRotates;

    private float mouseDownTimeStamp;

    //SHAKE END

    private Magnetar[] listOfMagnetars;

    /// <summary>
    /// The Invoke delays in this chain use scaled game time, so a faster UniverseTimeScale shortens
    /// the gaps and a time scale of 0 stalls them.
    /// </summary>
    private void ShowBanner1()
    {
        Invoke("HideBanner1", 5f);
        AdMobManager.ShowBanner();
    }

    private void HideBanner1()
    {
        AdMobManager.HideBanner();
        // The second banner appears 90 seconds after the first one was shown: 5 seconds visible
        // plus an 85-second gap.
        Invoke("ShowBanner2", 85f);
    }

    private void ShowBanner2()
    {
        Invoke("HideBanner2", 5f);
        AdMobManager.ShowBanner();
    }

    private void HideBanner2()
    {
        // The chain ends here, so the scene shows no more than these two timed banners.
        AdMobManager.HideBanner();
    }

    public void UpdateTimeScale()
    {
        Time.timeScale = _UniverseTimeScale;

        //aggiorno UI TIMEPSEED
        if (timeSpeedText != null)
        {
            // Truncates to one decimal for display, so 1.27 becomes 12 and then 1.2, and 0.55
            // shows as 0.5.
            var clamped = ((int)(_UniverseTimeScale * 10)) / 10f;
            timeSpeedText.text = "TIMESPEED " + clamped;
        }
    }

    private void SetPlayerColor()
    {
        //cambio colore della roba
        int val = PlayerPrefsManager.GetSunColor();

        // Swapping index val with index 0 puts the player's color first while keeping every other
        // color in the array. A val of 0 leaves the arrays unchanged. Every array must have more
        // than val entries, or the swap throws.
        var sunTexture = sunTextures[0];
        sunTextures[0] = sunTextures[val];
        sunTextures[val] = sunTexture;

        var sunCoronaColor = sunCoronaColors[0];
        sunCoronaColors[0] = sunCoronaColors[val];
        sunCoronaColors[val] = sunCoronaColor;

        var sunAuraTexture = sunAuraTextures[0];
        sunAuraTextures[0] = sunAuraTextures[val];
        sunAuraTextures[val] = sunAuraTexture;

        var quantumTexture = quantumTextures[0];
        quantumTextures[0] = quantumTextures[val];
        quantumTextures[val] = quantumTexture;

        var SunBoom = SunBooms[0];
        SunBooms[0] = SunBooms[val];
        SunBooms[val] = SunBoom;

        var SunDestroy = SunDestroys[0];
        SunDestroys[0] = SunDestroys[val];
        SunDestroys[val] = SunDestroy;

        // Each UIPowerShower in the scene gets the same index, so the UI matches the swapped
        // arrays.
        UIPowerShower[] UIPowers = FindObjectsOfType<UIPowerShower>();
        foreach (UIPowerShower uip in UIPowers)
            uip.SetPlayerColor(val);
    }

    // Use this for initialization
    void Start()
    {
        Common.isTutorial = false;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 50;
        // Sets Time.timeScale directly, not through UniverseTimeScale, so _UniverseTimeScale and
        // the label are left as they were.
        Time.timeScale = 1;
        // Runs before Init, so anything Init builds reads arrays that are already swapped.
        SetPlayerColor();
        Init(isIntro);
        // The first call comes after 30 seconds, then one each second, both in scaled time.
        InvokeRepeating("CheckforDisperde", 30f, 1.0f);

        System.AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

        AdMobManager.RequestBanner(false);

        AdMobManager.RequestInterstitial();
        // The banner schedule starts only once a banner has loaded, not at Start.
        AdMobManager.AdLoaded += AdMobManager_AdLoaded;

        // The tutorial keeps its ambient source alive across scene loads. Otherwise the cycle
        // preference wins. Failing that, the track depends on the constellation's enum order:
        // before LYRA plays track 1, before ARIES track 2, and anything later track 3.
        if (Common.constellationToStart == Common.Constellation.TUTORIAL)
        {
            DontDestroyOnLoad(audioSourceAmbientTutorial);
        }
        else if (PlayerPrefsManager.GetCycle())
        {
            Debug.Log("SUNW playing music cycle");
            audioSourceAmbientCycle.GetComponent<MusicCycler>().StartPlay();
        }
        else
        {
            Debug.Log("SUNW playing single music");
            if (Common.constellationToStart < Common.Constellation.LYRA)
                audioSourceAmbient1.Play();
            else if (Common.constellationToStart < Common.Constellation.ARIES)
                audioSourceAmbient2.Play();
            else
                audioSourceAmbient3.Play();
        }

        GoogleAnalyticsV3 gaf = FindObjectOfType<GoogleAnalyticsV3>();

        if (gaf != null)
        {
            GA = gaf.gameObject;
            if (GA != null && GA.GetComponentInChildren<GoogleAnalyticsV3>() != null)
            {
                // The screen name sent to analytics is the active scene name, a space and the
                // constellation name.
                string added = SceneManager.GetActiveScene().name + " " + Common.constellationToStart.ToString();
                GA.GetComponentInChildren<GoogleAnalyticsV3>().LogScreen(added);
            }
        }
    }

    private void AdMobManager_AdLoaded(object sender, EventArgs e)
    {
        // AdLoaded is static and raised at each load of the banner: the schedule starts once, for
        // this universe only.
        AdMobManager.AdLoaded -= AdMobManager_AdLoaded;
        ShowBanner1();
    }

    private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (isSnapshot)
            return;

        // The timer uses scaled deltaTime, so at a time scale of 2 the check runs about twice per
        // real second. Reset to 0 rather than by subtracting 1, each interval runs a little over
        // one second. At 50 fps that is 51 frames.
        timeLastCheckForWinner += Time.deltaTime;
        if (!timeLastCheckForWinnerDisabled && timeLastCheckForWinner > 1.0f)// check every second
        {
            timeLastCheckForWinner = 0;
            // Once the check returns true it never runs again for this scene.
            if (CheckForWinner())//se è andato tutto bene spenge il check winer 
                timeLastCheckForWinnerDisabled = true;
        }

    }
}
