/*
 * Builds every scene of the game in code and registers a builder for each scene name with Player,
 * so that loading a scene runs one of these methods instead of reading an editor file. Each
 * builder creates cameras, an event system, a canvas and panels, then adds the game's components
 * and assigns the fields they read. It wires each button, toggle and slider to a public method of
 * a component created just before it. Small helpers (Go, Panel, Label, Btn, Tgl, Effect) keep the
 * objects uniform: UI objects get a RectTransform at creation and are parented without moving.
 * BuildGame and the tutorial scenes share BuildUniverse, which makes the camera, canvas, colour
 * arrays, sounds and instantiable templates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code with what the editor's scenes and prefabs would hold for the
/// scripts: the objects, components, the field values they read and the buttons wired to the game's
/// public methods. Art and sound are blank placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Number of tutorial scenes registered, Tutorial00 to Tutorial07. BuildTutorial treats the id
    /// equal to this value as the closing scene rather than a demo.
    /// </summary>
    public const int TutorialScenes = 8;

    /// <summary>The animator states of a panel that is off screen, before its entrance is played.</summary>
    public const string Hidden = "UIPanelExit";
    /// <summary>
    /// The pinned variant of Hidden, given to the game's win, lose and power panels.
    /// </summary>
    public const string PinnedHidden = "UIPanelPinnedExit";

    /// <summary>
    /// Must run before any of these scene names is loaded, since Player only knows the builders
    /// registered here.
    /// </summary>
    public static void Register()
    {
        // The splash scene holds just one object carrying UISplash, with no camera or canvas built
        // here.
        Player.RegisterScene("Splash", () => new GameObject("Splash").AddComponent<UISplash>());
        Player.RegisterScene("Intro", BuildIntro);
        // The lambda runs BuildGame and discards the Universe it returns, while BuildIntro is
        // passed directly as a method group.
        Player.RegisterScene("Game", () => BuildGame());
        for (int i = 0; i < TutorialScenes; i++)
        {
            // Copied out of the loop variable so each lambda keeps its own value. A lambda reading
            // i would see its final value of 8 and would build the closing scene for every name.
            // Tutorial00 gets id 1, and Tutorial07 gets id 8, which equals TutorialScenes.
            int id = i + 1;
            Player.RegisterScene("Tutorial0" + i, () => BuildTutorial(id));
        }
    }

    // ------------------------------------------------------------------------------- Intro

    private static void BuildIntro()
    {
        MainCamera();
        new GameObject("EventSystem").AddComponent<EventSystem>();
        // The same analytics object goes to the intro manager and to the message popup.
        GameObject ga = Analytics();
        var music = new GameObject("Music").AddComponent<AudioSource>();

        // The title: quanta bouncing inside a letter-shaped polygon.
        GameObject letter = Go("Letter", null);
        // The letter's polygon is a 6 by 2 rectangle in its local space, centred on its position
        // at height 2.
        letter.transform.position = new Vector3(0f, 2f, 0f);
        letter.AddComponent<PolygonCollider2D>().points = new[] { new Vector2(-3f, -1f), new Vector2(3f, -1f), new Vector2(3f, 1f), new Vector2(-3f, 1f) };
        letter.AddComponent<LetterBounder>();
        GameObject quanta = Go("Quanta", letter);
        for (int i = 0; i < 12; i++)
        {
            GameObject quantum = Go("QuantumIntro", quanta);
            // Spaced 0.45 apart from -2.5, so the twelfth quantum sits at -2.5 + 11 * 0.45 = 2.45,
            // inside the polygon's -3 to 3 width.
            quantum.transform.localPosition = new Vector3(-2.5f + i * 0.45f, 0f, 0f);
            quantum.AddComponent<SpriteRenderer>().sprite = Art("Intro/quantum");
            quantum.AddComponent<QuantumIntro>();
        }

        GameObject canvas = Canvas();
        var intro = new GameObject("IntroManager").AddComponent<IntroManager>();
        var tutorialSelector = intro.gameObject.AddComponent<UITutorialSelector>();
        intro.GA = ga;
        intro.MusicDontDestroyOnLoad = music.gameObject;
        intro.UniverseCamera = UnityEngine.Camera.main.gameObject;
        intro.version = Label(canvas, "Version", "");

        intro.PanelIntro = Panel(canvas, "PanelIntro", "");
        // The whole intro panel is one button, so a tap anywhere on it calls ShowMenu.
        intro.PanelIntro.AddComponent<Button>().onClick.AddListener(intro.ShowMenu);
        intro.TapText = Label(intro.PanelIntro, "TapText", "TAP TO CONTINUE").gameObject;

        intro.PanelMenu = Panel(canvas, "PanelMenu", "");
        Btn(intro.PanelMenu, "SinglePlayer", intro.ShowSinglePlayer);
        // Kept in a field; the other menu buttons are wired but not stored.
        intro.MultiPlayer = Btn(intro.PanelMenu, "MultiPlayer", intro.ShowMultiPlayer);
        Btn(intro.PanelMenu, "Setup", intro.ShowSetup);
        Btn(intro.PanelMenu, "Feedback", intro.ShowFeedback);
        Btn(intro.PanelMenu, "Quit", intro.Quit);

        intro.PanelSocial = Panel(canvas, "PanelSocial", "");
        // Both social frames are active here. Which one shows at run time is left to the
        // components on them.
        intro.FrameGPGLogged = Go("FrameGPGLogged", intro.PanelSocial, true, typeof(RectTransform));
        intro.FrameGPGLogged.AddComponent<UIGPGLoggedFrame>();
        Btn(intro.FrameGPGLogged, "Leaderboard", intro.ShowLeaderboard);
        Btn(intro.FrameGPGLogged, "Achievements", intro.ShowAchievements);
        Btn(intro.FrameGPGLogged, "Logout", intro.LogoutGPG);
        intro.FrameGPGNotLogged = Go("FrameGPGNotLogged", intro.PanelSocial, true, typeof(RectTransform));
        var notLogged = intro.FrameGPGNotLogged.AddComponent<UIGPGNotLoggedFrame>();
        // The login button and the hour glass are handed to the not-logged frame; the hour glass
        // starts inactive.
        notLogged.ButtonLogin = Btn(intro.FrameGPGNotLogged, "Login", intro.StartGPGAuthentication).gameObject;
        notLogged.HourGlass = Go("HourGlass", intro.FrameGPGNotLogged, false, typeof(RectTransform));

        // Panels built inactive with an empty state (feedback, rate, hour glass, message) stay
        // hidden until code activates them.
        intro.PanelFeedback = Panel(canvas, "PanelFeedback", "", false);
        Label(intro.PanelFeedback, "FeedbackText", "SEND US YOUR FEEDBACK");
        Btn(intro.PanelFeedback, "CancelFeedback", intro.CancelFeedback);

        intro.PanelRate = Panel(canvas, "PanelRate", "", false);
        Btn(intro.PanelRate, "RateNow", intro.RateNow);
        Btn(intro.PanelRate, "RateLater", intro.RateLater);
        Btn(intro.PanelRate, "NoThanks", intro.NoThanks);

        // Panels given Hidden start in the exit state, so they are off screen until their entrance
        // is played.
        intro.PanelSinglePlayer = Panel(canvas, "PanelSinglePlayer", Hidden);
        Btn(intro.PanelSinglePlayer, "Chapter0", intro.ShowChapter0);
        Btn(intro.PanelSinglePlayer, "Chapter1", intro.ShowChapter1);
        Btn(intro.PanelSinglePlayer, "Chapter2", intro.ShowChapter2);
        Btn(intro.PanelSinglePlayer, "Christmas", intro.ShowChristmas);
        Btn(intro.PanelSinglePlayer, "Tutorial", tutorialSelector.StartTutorial);
        Btn(intro.PanelSinglePlayer, "BackFromSinglePlayer", intro.HideSinglePlayer);

        intro.PanelViaLactea = Panel(canvas, "PanelViaLactea", "");
        // Chapter ranges are inclusive: 0 to 35 and 36 to 71 make 36 buttons each, 72 to 83 makes
        // 12, and the Christmas range -4 to -1 makes 4.
        intro.Chapter0LevelsContainer = Levels(intro.PanelViaLactea, "Chapter0LevelsContainer", 0, 35);
        Btn(intro.PanelViaLactea, "BackFromChapter0", intro.HideChapter0);
        intro.PanelNebula = Panel(canvas, "PanelNebula", Hidden);
        intro.Chapter1LevelsContainer = Levels(intro.PanelNebula, "Chapter1LevelsContainer", 36, 71);
        Btn(intro.PanelNebula, "BackFromChapter1", intro.HideChapter1);
        intro.PanelGigantes = Panel(canvas, "PanelGigantes", Hidden);
        intro.Chapter2LevelsContainer = Levels(intro.PanelGigantes, "Chapter2LevelsContainer", 72, 83);
        Btn(intro.PanelGigantes, "BackFromChapter2", intro.HideChapter2);
        intro.PanelChristmas = Panel(canvas, "PanelChristmas", Hidden);
        // The Christmas container is not stored in any field, unlike the three chapter containers.
        Levels(intro.PanelChristmas, "ChristmasLevelsContainer", -4, -1);
        Btn(intro.PanelChristmas, "BackFromChristmas", intro.HideChristmas);

        intro.PanelMultiPlayer = Panel(canvas, "PanelMultiPlayer", Hidden);
        // Each multiplayer button gets two listeners. The mode setter is added first, so it runs
        // before ShowMultiPlayerGame opens the player-count panel.
        Button invitation = Btn(intro.PanelMultiPlayer, "Invitation", intro.SetMultiPlayerInvitation);
        invitation.onClick.AddListener(intro.ShowMultiPlayerGame);
        Button quickGame = Btn(intro.PanelMultiPlayer, "QuickGame", intro.SetMultiplayerRandom);
        quickGame.onClick.AddListener(intro.ShowMultiPlayerGame);
        Btn(intro.PanelMultiPlayer, "BackFromMultiPlayer", intro.HideMultiPlayer);
        intro.PanelMultiPlayerGame = Panel(canvas, "PanelMultiPlayerGame", Hidden);
        Btn(intro.PanelMultiPlayerGame, "Players2", intro.MultiPlayerGame2);
        Btn(intro.PanelMultiPlayerGame, "Players3", intro.MultiPlayerGame3);
        Btn(intro.PanelMultiPlayerGame, "Players4", intro.MultiPlayerGame4);
        Btn(intro.PanelMultiPlayerGame, "BackFromMultiPlayerGame", intro.HideMultiPlayerGame);
        intro.PanelMultiPlayerGameHourGlass = Panel(canvas, "PanelMultiPlayerGameHourGlass", "", false);

        intro.PanelSetup = Panel(canvas, "PanelSetup", "");
        // A null universe leaves UIGraphicsSelector.universe unset in the intro; the game passes
        // its universe instead.
        Settings(intro.PanelSetup, null);
        Btn(intro.PanelSetup, "BackFromSetup", intro.HideSetup);

        // The server message popup; its address points at the message file shipped beside the host.
        var message = new GameObject("CustomMessage").AddComponent<CustomMessage>();
        // Combining the application's base directory with the file name and taking AbsoluteUri
        // gives a file URI rather than a plain path.
        message.MessageURL = new Uri(Path.Combine(AppContext.BaseDirectory, "message.txt")).AbsoluteUri;
        message.GA = ga;
        message.UI = Panel(canvas, "PanelMessage", "", false);
        message.Title = Label(message.UI, "MessageTitle", "");
        message.Message = Label(message.UI, "MessageText", "");
        // Both message buttons call methods of the CustomMessage they belong to.
        message.Button1 = Btn(message.UI, "MessageButton1", message.DoAction);
        message.Button2 = Btn(message.UI, "MessageButton2", message.Close);
    }

    /// <summary>One button per level, named after its constellation, with its title, image and lock.</summary>
    private static GameObject Levels(GameObject panel, string name, int firstLevel, int lastLevel)
    {
        // The container is returned so the caller can store it in the manager's field.
        GameObject container = Go(name, panel, true, typeof(RectTransform));
        // Both ends are inclusive, so firstLevel = lastLevel still makes one button, and
        // firstLevel > lastLevel makes none.
        for (int id = firstLevel; id <= lastLevel; id++)
        {
            // The button is named after the enum member for the id; an id with no named member
            // gives its number as the name, such as "-4". The empty caption keeps Btn from
            // captioning it with the upper-cased name, and the null action is replaced by the
            // Level listener below.
            Button button = Btn(container, ((Common.Constellation)id).ToString(), null, "");
            var level = button.gameObject.AddComponent<Level>();
            // levelID must be set here because SinglePlayerStart is the click listener and runs on
            // that Level.
            level.levelID = id;
            button.onClick.AddListener(level.SinglePlayerStart);
            level.Title = Label(button.gameObject, "Title", "").gameObject;
            // Each level button holds three children the Level reaches: a title label, a
            // constellation image and a lock with its own animator.
            level.Costellation = Go("Constellation", button.gameObject, true, typeof(RectTransform)).AddComponent<Image>();
            level.Lock = Go("Lock", button.gameObject, true, typeof(RectTransform));
            level.Lock.AddComponent<Animator>();
        }
        return container;
    }

    /// <summary>The settings selectors, the same in the intro and in the game.</summary>
    private static void Settings(GameObject panel, GameObject universe)
    {
        // Called with the intro's setup panel and with the game's setup panel, so both scenes get
        // identical selectors and every object name is repeated under each panel.
        var graphics = Go("GraphicsSelector", panel, true, typeof(RectTransform)).AddComponent<UIGraphicsSelector>();
        graphics.universe = universe;
        Btn(graphics.gameObject, "GraphicsLow", graphics.SetGraphicsLevelLow);
        Btn(graphics.gameObject, "GraphicsMedium", graphics.SetGraphicsLevelMed);
        Btn(graphics.gameObject, "GraphicsHigh", graphics.SetGraphicsLevelHigh);
        Btn(graphics.gameObject, "GraphicsAuto", graphics.SetGraphicsLevelAuto);
        // The selected-level label sits inside the graphics selector, with UIGraphicsLevelSelected
        // attached to it.
        Label(graphics.gameObject, "GraphicsLevelSelected", "").gameObject.AddComponent<UIGraphicsLevelSelected>();

        var difficulty = Go("DifficultSelection", panel, true, typeof(RectTransform)).AddComponent<UIDifficultSelection>();
        // Each selection group gets a text label that its component holds, then one button per
        // choice.
        difficulty.SelectionText = Label(difficulty.gameObject, "DifficultText", "");
        Btn(difficulty.gameObject, "DifficultEasy", difficulty.SetDifficultSelectionEasy);
        Btn(difficulty.gameObject, "DifficultNormal", difficulty.SetDifficultSelectionNormal);
        Btn(difficulty.gameObject, "DifficultHard", difficulty.SetDifficultSelectionHard);

        var quantum = Go("QuantumSelection", panel, true, typeof(RectTransform)).AddComponent<UIQuantumSelection>();
        quantum.SelectionText = Label(quantum.gameObject, "QuantumSelectionText", "");
        Btn(quantum.gameObject, "QuantumFixed", quantum.SetQuantumSelectionFixed);
        Btn(quantum.gameObject, "QuantumSel", quantum.SetQuantumSelectionSel);

        var sun = Go("SunSelection", panel, true, typeof(RectTransform)).AddComponent<UISunSelectionSelector>();
        sun.SelectionText = Label(sun.gameObject, "SunSelectionText", "");
        Btn(sun.gameObject, "SunSingle", sun.SetSunSelectionSingle);
        Btn(sun.gameObject, "SunMultiple", sun.SetSunSelectionMultiple);

        var color = Go("SetupSun", panel, true, typeof(RectTransform)).AddComponent<UISetupSun>();
        // The toggle listeners write the new bool straight into the matching Sun0 to Sun3 field,
        // and the toggles are also stored so the component can reach them.
        color.Sun0Toggle = Tgl(color.gameObject, "Sun0", v => color.Sun0 = v);
        color.Sun1Toggle = Tgl(color.gameObject, "Sun1", v => color.Sun1 = v);
        color.Sun2Toggle = Tgl(color.gameObject, "Sun2", v => color.Sun2 = v);
        color.Sun3Toggle = Tgl(color.gameObject, "Sun3", v => color.Sun3 = v);

        var audio = Go("Audio", panel, true, typeof(RectTransform)).AddComponent<UIAudio>();
        audio.Mute = Label(audio.gameObject, "MuteText", "");
        // The mute toggle is not stored; only its listener links it to UIAudio.NoAudio.
        Tgl(audio.gameObject, "Mute", v => audio.NoAudio = v);

        var cycle = Go("Cycle", panel, true, typeof(RectTransform)).AddComponent<UICycle>();
        Tgl(cycle.gameObject, "MusicCycle", v => cycle.Cycle = v);

        var gauge = Go("Gauge", panel, true, typeof(RectTransform)).AddComponent<SelectorBack>();
        gauge.LevelRed = Go("NeedleRed", gauge.gameObject, true, typeof(RectTransform));
        gauge.LevelGreen = Go("NeedleGreen", gauge.gameObject, true, typeof(RectTransform));
        // The red and green sliders report their values to the gauge, which also holds the two
        // needle objects created just above.
        Go("GaugeRed", gauge.gameObject, true, typeof(RectTransform)).AddComponent<Slider>().onValueChanged.AddListener(gauge.SetRed);
        Go("GaugeGreen", gauge.gameObject, true, typeof(RectTransform)).AddComponent<Slider>().onValueChanged.AddListener(gauge.SetGreen);
    }

    // -------------------------------------------------------------------------------- Game

    /// <summary>The level scene: the universe with its templates, the cameras, the panels and the HUD.</summary>
    public static Universe BuildGame()
    {
        // The event system, the camera and the canvas all come from BuildUniverse here.
        GameObject ga = Analytics();
        new GameObject("EventSystem").AddComponent<EventSystem>();
        Universe universe = BuildUniverse();
        universe.GA = ga;
        // All game panels go on the universe's own canvas, the one BuildUniverse made.
        GameObject canvas = universe.UICanvas.gameObject;

        Camera camera = universe.universeCamera;
        // The touch camera points at the universe object, not at its component.
        var touch = camera.gameObject.AddComponent<TouchCamera>();
        touch.universe = universe.gameObject;
        touch.OneTapSelectorTexture = new Texture2D(1, 1);
        camera.gameObject.AddComponent<Zoomer>();
        var lensing = camera.gameObject.AddComponent<GravitationalLensing>();
        lensing.gLensingShader = Resources.Load<Shader>("Shaders/GravitationalLensing");
        // Starts with an empty list, and the lensing radius is 50.
        lensing.blackHoleObjects = new List<GameObject>();
        lensing.radius = 50f;
        camera.gameObject.AddComponent<Snapshotter>();

        GameObject grid = Go("Grid", null);
        // The grid sits at z 5, between the sun plane at 0 and the mouse background at 10.
        grid.transform.position = new Vector3(0f, 0f, 5f);
        var overlay = grid.AddComponent<GridOverlay>();
        overlay.LineH = Go("LineH", grid);
        overlay.LineH.AddComponent<SpriteRenderer>().sprite = Art("Grid/line");
        overlay.LineV = Go("LineV", grid);
        overlay.LineV.AddComponent<SpriteRenderer>().sprite = Art("Grid/line");
        // One unit of spacing in each direction between grid lines.
        overlay.SpaceH = 1;
        overlay.SpaceV = 1;

        universe.PanelWin = Panel(canvas, "PanelWin", PinnedHidden);
        // The win panel uses the same component type as the lose panel, with its own instance and
        // title label.
        var win = universe.PanelWin.AddComponent<UIPanelLose>();
        win.title = Label(universe.PanelWin, "WinTitle", "");
        universe.PanelLose = Panel(canvas, "PanelLose", PinnedHidden);
        var lose = universe.PanelLose.AddComponent<UIPanelLose>();
        lose.title = Label(universe.PanelLose, "LoseTitle", "");
        Btn(universe.PanelWin, "ExitWin", win.Exit);
        Btn(universe.PanelLose, "ExitLose", lose.Exit);

        var facebook = new GameObject("Facebook").AddComponent<FacebookInit>();
        // Facebook's panelLose field is given the win panel's component, and its hour glass starts
        // inactive on the win panel next to the Share button.
        facebook.panelLose = win;
        facebook.GA = ga;
        facebook.HourGlass = Go("HourGlass", universe.PanelWin, false, typeof(RectTransform));
        Btn(universe.PanelWin, "Share", facebook.PostLevelDelayed);

        GameObject power = Panel(canvas, "PanelPower", PinnedHidden);
        var shower = power.AddComponent<UIPowerShower>();
        shower.Universe = universe.gameObject;
        // NormalizedValue is 100, and the three arrays have one slot for each of the four models.
        shower.NormalizedValue = 100;
        shower.IsPinnable = true;
        shower.Values = new GameObject[4];
        shower.SunPowerPinned = new GameObject[4];
        shower.AttackCounters = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            shower.Values[i] = Go("Value" + (i + 1), power, true, typeof(RectTransform));
            // Reads sunCoronaColors, which BuildUniverse has already filled, so Value1 gets the
            // first colour. Object names count from 1 while sprite paths count from 0: Value1
            // pairs with Suns/sun0.
            shower.Values[i].AddComponent<Image>().color = universe.sunCoronaColors[i];
            shower.SunPowerPinned[i] = Go("SunPower" + (i + 1), power, true, typeof(RectTransform));
            shower.SunPowerPinned[i].AddComponent<Image>().sprite = Art("Suns/sun" + i);
            shower.AttackCounters[i] = Label(power, "AttackCounter" + (i + 1), "");
        }
        // Value1 to Value4 refer to the same objects as Values[0] to Values[3].
        shower.Value1 = shower.Values[0];
        shower.Value2 = shower.Values[1];
        shower.Value3 = shower.Values[2];
        shower.Value4 = shower.Values[3];
        shower.ButtonCounters = Btn(power, "ShowCounters", shower.ShowCounters).gameObject;
        shower.ButtonLevels = Btn(power, "ShowLevels", shower.ShowLevels).gameObject;
        Btn(power, "HidePower", shower.Hide);

        GameObject menuPanel = Panel(canvas, "PanelMenu", Hidden);
        var menu = menuPanel.AddComponent<UIPanelMenu>();
        menu.UniverseCamera = camera;
        menu.PinnedPanel = power;
        var play = Go("ButtonPlay", menuPanel, true, typeof(RectTransform)).AddComponent<UITogglePlay>();
        // The play toggle holds the menu panel and two children, with PlayOn active and PlayOff
        // inactive at start.
        play.UIPanelMenu = menuPanel;
        play.On = Go("PlayOn", play.gameObject, true, typeof(RectTransform));
        play.Off = Go("PlayOff", play.gameObject, false, typeof(RectTransform));
        play.gameObject.AddComponent<Button>().onClick.AddListener(play.Toggle);
        Btn(menuPanel, "Restart", menu.RestartLevel);
        Btn(menuPanel, "Exit", menu.Exit);
        Btn(menuPanel, "ResetCamera", menu.ZeroCamera);
        Btn(menuPanel, "Pin", menu.Pin);
        // The menu button lies on the canvas itself, outside the menu it toggles, so it stays
        // reachable while the menu is hidden.
        Btn(canvas, "ButtonMenu", menu.Toggle);
        // Reuses the menu's RestartLevel on the lose panel, which is why it is wired only after
        // the menu exists.
        Btn(universe.PanelLose, "RestartLose", menu.RestartLevel);

        GameObject setupPanel = Panel(canvas, "PanelSetup", Hidden);
        var setup = setupPanel.AddComponent<UIPanelSetup>();
        // Passes the universe object, which the graphics selector in the intro does not get.
        Settings(setupPanel, universe.gameObject);
        Btn(setupPanel, "CloseSetup", setup.Toggle);
        // The setup panel has two ways to toggle it: CloseSetup inside and ButtonSetup on the
        // canvas, which the universe also keeps.
        universe.buttonSetup = Btn(canvas, "ButtonSetup", setup.Toggle);
        universe.buttonCloseTutorial = Btn(canvas, "ButtonCloseTutorial", menu.CloseTutorial);
        // The close-tutorial button is created and stored on the universe but starts inactive.
        universe.buttonCloseTutorial.gameObject.SetActive(false);

        var audio = Go("ButtonAudio", canvas, true, typeof(RectTransform)).AddComponent<UIToggleAudio>();
        audio.On = Go("AudioOn", audio.gameObject, true, typeof(RectTransform));
        audio.Off = Go("AudioOff", audio.gameObject, false, typeof(RectTransform));
        // Same on/off pattern as the play toggle: AudioOn active, AudioOff inactive, with one
        // Button calling Toggle.
        audio.gameObject.AddComponent<Button>().onClick.AddListener(audio.Toggle);

        GameObject timer = Go("Timer", canvas, true, typeof(RectTransform));
        timer.AddComponent<UITimer>();
        Label(timer, "TimerText", "");
        universe.timeSpeedText = Label(canvas, "TimeSpeed", "");
        // The touch camera reaches the time-speed label through its GameObject, while the universe
        // keeps the Text.
        touch.timeSpeed = universe.timeSpeedText.gameObject;

        universe.PanelTutorial = Panel(canvas, "PanelTutorial", "", false);
        var tutorial = universe.PanelTutorial.AddComponent<UITutorial>();
        tutorial.Universe = universe;
        tutorial.Steps = new GameObject[12];
        // Steps and Showed run in parallel, one flag per step, so their lengths must stay equal;
        // the loop below follows Steps.Length.
        tutorial.Showed = new bool[12];
        for (int i = 0; i < tutorial.Steps.Length; i++)
        {
            // Twelve step labels named and captioned 0 to 11, all active under a panel that starts
            // inactive.
            tutorial.Steps[i] = Label(universe.PanelTutorial, "TutorialStep" + i, "TUTORIAL STEP " + i).gameObject;
        }
        // From the tutorial level the demo scenes follow, with the tutorial music kept alive.
        Btn(universe.PanelTutorial, "TutorialDemo", universe.PanelTutorial.AddComponent<UITutorialFunctions>().BackToTutorial00);

        GameObject debug = Panel(canvas, "PanelDebug", "");
        var comm = debug.AddComponent<UIDebugComm>();
        comm.universe = universe.gameObject;
        comm.InputSolarSystem1 = Go("InputSolarSystem1", debug, true, typeof(RectTransform));
        comm.InputSolarSystem2 = Go("InputSolarSystem2", debug, true, typeof(RectTransform));
        comm.InputSun1 = Go("InputSun1", debug, true, typeof(RectTransform));
        comm.InputSun2 = Go("InputSun2", debug, true, typeof(RectTransform));
        comm.InputSwarm1 = Go("InputSwarm1", debug, true, typeof(RectTransform));
        // All five debug inputs get a Slider; only their objects are stored on UIDebugComm.
        foreach (GameObject input in new[] { comm.InputSolarSystem1, comm.InputSolarSystem2, comm.InputSun1, comm.InputSun2, comm.InputSwarm1 })
        {
            input.AddComponent<Slider>();
        }
        Btn(debug, "Sun1ToSun2", comm.Sun1ToSun2);
        Btn(debug, "Sun1ToSunRnd", comm.Sun1ToSunRnd);
        Btn(debug, "AttackSun1ToSun2", comm.AttackSun1ToSun2);
        Btn(debug, "Swarm1ToSun1", comm.Swarm1ToSun1);
        Btn(debug, "Swarm1ToSun2", comm.Swarm1ToSun2);
        // The debug win button calls the menu's WinDebug, not a UIDebugComm method.
        Btn(debug, "WinDebug", menu.WinDebug);
        // The FPS display and the level builder are top-level objects, each given the universe
        // object.
        new GameObject("FPS").AddComponent<FPSDisplay>().universe = universe.gameObject;
        new GameObject("LevelBuilder").AddComponent<UILevelBuilder>().Universe = universe.gameObject;
        return universe;
    }

    /// <summary>
    /// The universe with every template Common.CreateGameObject instantiates, the colour arrays of
    /// SetPlayerColor with an entry for each of the four models, its sounds, the universe camera and
    /// the canvas with the panels the universe itself reaches.
    /// </summary>
    private static Universe BuildUniverse()
    {
        Camera camera = MainCamera();
        // The UI camera is created and stored on the universe, but nothing here assigns it to the
        // canvas.
        var uiCamera = new GameObject("UICamera").AddComponent<Camera>();
        GameObject canvas = Canvas();

        var universe = new GameObject("Universe").AddComponent<Universe>();
        // The time scale starts at 1.
        universe._UniverseTimeScale = 1f;
        universe.universeCamera = camera;
        universe.UICamera = uiCamera;
        // Canvas returns a GameObject, so its Canvas component is fetched here.
        universe.UICanvas = canvas.GetComponent<Canvas>();
        universe.OneTapSelectorTexture = new Texture2D(1, 1);
        universe.UniverseBackground = Go("UniverseBackground", canvas, true, typeof(RectTransform)).AddComponent<Image>();
        universe.UniverseBackground.sprite = Art("Backgrounds/nebula1");
        // The background's sprite comes from Backgrounds/nebula1, and it gets its own animator.
        universe.UniverseBackground.gameObject.AddComponent<Animator>();
        universe.panelMaxSun = Panel(canvas, "PanelMaxSun", "", false);
        // The text is built from the constant, so it follows any change to the sun limit.
        Label(universe.panelMaxSun, "MaxSunText", "MAXIMUM " + Common.MAXIMUM_NUMBER_OF_SUN_PER_SOLAR_SYSTEM + " SUNS");

        // Taps and drags on empty space reach the universe through a collider behind the suns.
        GameObject back = Go("MouseBackground", universe.gameObject);
        // The square spans 200 by 200 units around the origin. MouseDown gets the camera and the
        // universe object as its handler.
        back.transform.position = new Vector3(0f, 0f, 10f);
        back.AddComponent<PolygonCollider2D>().points = new[] { new Vector2(-100f, -100f), new Vector2(100f, -100f), new Vector2(100f, 100f), new Vector2(-100f, 100f) };
        var mouse = back.AddComponent<MouseDown>();
        mouse.camera = camera;
        mouse.handler = universe.gameObject;

        universe.sunTextures = new Sprite[4];
        universe.sunAuraTextures = new Sprite[4];
        universe.quantumTextures = new Sprite[4];
        // One corona colour per model, indexed 0 to 3 like the sprite arrays and effect arrays
        // filled in the loop below.
        universe.sunCoronaColors = new[] { new Color(1f, 0.8f, 0.2f), new Color(0.9f, 0.2f, 0.2f), new Color(0.2f, 0.5f, 1f), new Color(0.3f, 0.9f, 0.3f) };
        universe.SunBooms = new GameObject[4];
        universe.SunDestroys = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            universe.sunTextures[i] = Art("Suns/sun" + i);
            universe.sunAuraTextures[i] = Art("Suns/aura" + i);
            universe.quantumTextures[i] = Art("Quantums/quantum" + i);
            // The boom and destroy effects are unparented objects with an Effect animator and no
            // sprite.
            universe.SunBooms[i] = Effect("SunBoom" + i, null);
            universe.SunDestroys[i] = Effect("SunDestroy" + i, null);
        }

        universe.audioSourceEffects = new GameObject("AudioEffects").AddComponent<AudioSource>();
        universe.audioClipForSunBoom = Clip("SunBoom");
        universe.audioClipForSunBoom2 = Clip("SunBoom2");
        universe.audioClipForSunDestroy = Clip("SunDestroy");
        universe.audioClipForQuantumDestroy = Clip("QuantumDestroy");
        universe.audioClipForQuantumGeneration = Clip("QuantumGeneration");
        // Each ambient source is its own object with a silent clip of the same name, built by
        // Music.
        universe.audioSourceAmbient1 = Music("AudioAmbient1");
        universe.audioSourceAmbient2 = Music("AudioAmbient2");
        universe.audioSourceAmbient3 = Music("AudioAmbient3");
        universe.audioSourceAmbientTutorial = Music("AudioAmbientTutorial");
        universe.audioSourceAmbientCycle = Music("AudioAmbientCycle");
        // The cycler lives on the cycle music object and holds three more clips of its own.
        var cycler = universe.audioSourceAmbientCycle.gameObject.AddComponent<MusicCycler>();
        cycler.music1 = Clip("Music1");
        cycler.music2 = Clip("Music2");
        cycler.music3 = Clip("Music3");

        // Every template is built inside the scope Player.AssetScope returns, and that scope is
        // disposed when the block ends. The loop above, the sounds and the canvas are built
        // outside it.
        using (Player.AssetScope())
        {
            universe.solarSystemTemplate = new GameObject("SolarSystem");
            universe.solarSystemTemplate.AddComponent<SolarSystem>();
            universe.sunTemplate = SunTemplate();
            universe.blackHoleTemplate = BlackHoleTemplate();
            universe.quantumTemplate = QuantumTemplate();
            universe.swarmTemplate = new GameObject("Swarm");
            // The swarm template starts with an empty list of quanta.
            universe.swarmTemplate.AddComponent<Swarm>().quantumsSwarm = new List<GameObject>();
            universe.opponentTemplate = new GameObject("Opponent");
            universe.opponentTemplate.AddComponent<Opponent>();
            universe.sparkleTemplate = Effect("Sparkle", Art("Effects/sparkle"));
            universe.sparkleTemplate.AddComponent<SparkleRandom>();
            universe.sunSparkleTemplate = Effect("SunSparkle", Art("Effects/sunsparkle"));
            universe.sunSparkleTemplate.AddComponent<SunSparkle>();
            universe.magnetarTemplate = Effect("Magnetar", Art("Effects/magnetar"));
            universe.magnetarTemplate.AddComponent<Magnetar>();
            universe.einsteinRosenTemplate = new GameObject("EinsteinRosen");
            var bridge = universe.einsteinRosenTemplate.AddComponent<EinsteinRosen>();
            bridge.Entrance = Effect("Entrance", Art("Effects/wormhole_in"));
            // Effect makes unparented objects, so the wormhole ends are reparented with
            // worldPositionStays false to keep their local placement at the bridge's origin.
            bridge.Entrance.transform.SetParent(universe.einsteinRosenTemplate.transform, false);
            bridge.Exit = Effect("Exit", Art("Effects/wormhole_out"));
            bridge.Exit.transform.SetParent(universe.einsteinRosenTemplate.transform, false);
            universe.stringTemplate = new GameObject("String");
            universe.stringTemplate.AddComponent<StringEffect>();
        }
        return universe;
    }

    /// <summary>
    /// A sun: the root (removed by SunDestroyer) holds the core, which carries SunCore and the tap
    /// collider and parents its quanta; the other parts are the ones SunCore reaches.
    /// </summary>
    private static GameObject SunTemplate()
    {
        var root = new GameObject("Sun");
        root.AddComponent<SunDestroyer>();
        GameObject core = Go("SunCore", root);
        // The core's tap collider has a radius of 0.5, separate from the atmosphere collider that
        // SunParts adds.
        core.AddComponent<CircleCollider2D>().radius = 0.5f;
        var sun = core.AddComponent<SunCore>();
        // SunCore's sun field points at the root, one level above the object that carries the
        // SunCore.
        sun.sun = root;
        SunParts(sun, core);
        sun.Info = Go("Info", core);
        sun.Info.AddComponent<TextMesh>();
        // InfoUI, DebugInfo, Selector and SunCorona start inactive, while Info and the sprite
        // effects are active.
        sun.InfoUI = Go("InfoUI", core, false);
        sun.DebugInfo = Go("DebugInfo", core, false);
        sun.Selector = Go("Selector", core, false);
        sun.Selector.AddComponent<SpriteRenderer>().sprite = Art("Suns/selector");
        sun.Selector.AddComponent<ParticleSystem>();
        sun.SunSprite = Effect("SunSprite", null);
        sun.SunSprite.transform.SetParent(core.transform, false);
        sun.SunAura = Effect("SunAura", null);
        sun.SunAura.transform.SetParent(core.transform, false);
        sun.SunPulse = Effect("SunPulse", null);
        sun.SunPulse.transform.SetParent(core.transform, false);
        sun.SunCorona = Go("SunCorona", core, false);
        // The corona particles start at size 0.7.
        sun.SunCorona.AddComponent<ParticleSystem>().startSize = 0.7f;
        // Three sparkles, each reparented to the core like the sprite, aura and pulse effects.
        sun.SunSparkles = new GameObject[3];
        for (int i = 0; i < sun.SunSparkles.Length; i++)
        {
            sun.SunSparkles[i] = Effect("SunSparkle" + i, Art("Effects/sunsparkle"));
            sun.SunSparkles[i].transform.SetParent(core.transform, false);
        }
        return root;
    }

    private static GameObject BlackHoleTemplate()
    {
        var root = new GameObject("BlackHole");
        root.AddComponent<SunDestroyer>();
        // Unlike a sun, a black hole puts SunCore on the root itself, so its sun field refers to
        // its own GameObject and SunParts attaches the shared parts directly to the root.
        var hole = root.AddComponent<SunCore>();
        hole.IsBlackHole = true;
        hole.sun = root;
        root.AddComponent<Animator>();
        root.AddComponent<SpriteRenderer>().sprite = Art("Effects/blackhole");
        SunParts(hole, root);
        return root;
    }

    /// <summary>The parts a sun and a black hole share: the swallowing collider and the destroy effects.</summary>
    private static void SunParts(SunCore sun, GameObject core)
    {
        sun.SunCollider = Go("SunCollider", core);
        // The atmosphere collider sits at local z 1, just behind the core, with the shared
        // atmosphere radius.
        sun.SunCollider.transform.localPosition = new Vector3(0f, 0f, 1f);
        sun.SunCollider.AddComponent<CircleCollider2D>().radius = Common.SUN_ATMOSPHERE_RADIUS_WORLD_COORDINATES;
        sun.BlackHoleDestroyEffect = Effect("BlackHoleDestroyEffect", null);
        sun.BlackHoleDestroyEffect.transform.SetParent(core.transform, false);
        sun.BlackHoleDestroyAura1 = Go("BlackHoleDestroyAura1", core);
        sun.BlackHoleDestroyAura1.AddComponent<ParticleSystem>();
        sun.BlackHoleDestroyAura2 = Go("BlackHoleDestroyAura2", core);
        // The second aura's particles start at size 0, and the first keeps its default size.
        sun.BlackHoleDestroyAura2.AddComponent<ParticleSystem>().startSize = 0f;
    }

    private static GameObject QuantumTemplate()
    {
        var root = new GameObject("Quantum");
        // The renderer has no sprite here; the quantum's selector child starts inactive with its
        // own sprite.
        root.AddComponent<SpriteRenderer>();
        var quantum = root.AddComponent<Quantum>();
        quantum.Selector = Go("Selector", root, false);
        quantum.Selector.AddComponent<SpriteRenderer>().sprite = Art("Quantums/selector");
        return root;
    }

    // ------------------------------------------------------------------------------ Tutorial

    /// <summary>
    /// Tutorial00 to Tutorial06 play demos 1 to 7 on a universe that only the demo drives (its
    /// component is disabled, so no level is built and no winner is checked); Tutorial07 ends the chain.
    /// </summary>
    private static void BuildTutorial(int id)
    {
        var functions = new GameObject("TutorialFunctions").AddComponent<UITutorialFunctions>();
        // Only the last id, 8 for Tutorial07, builds this end screen: a camera and a canvas with a
        // label and two buttons, and no universe.
        if (id == TutorialScenes)
        {
            MainCamera();
            GameObject end = Canvas();
            Label(end, "TutorialEnd", "TUTORIAL COMPLETED");
            Btn(end, "BackToTutorial00", functions.BackToTutorial00);
            Btn(end, "CloseTutorial", functions.CloseTutorial);
            return;
        }
        Universe universe = BuildUniverse();
        // The universe component is disabled right after it is built, before anything else in the
        // scene is wired to it.
        universe.enabled = false;
        GameObject canvas = universe.UICanvas.gameObject;
        // Every demo scene gets a close button wired to the same UITutorialFunctions as the end
        // screen's.
        Btn(canvas, "CloseTutorial", functions.CloseTutorial);

        var demo = new GameObject("TutorialDemo").AddComponent<UITutorialID>();
        // The id runs from 1 for Tutorial00 to 7 for Tutorial06, and it goes to UITutorialID with
        // the disabled universe.
        demo.ID = id;
        demo.universe = universe;
        demo.Item3 = Label(canvas, "Hint3", "DRAG TO SELECT").gameObject;
        demo.Item4 = Label(canvas, "Hint4", "TAP TO SEND").gameObject;
        demo.Item5 = Label(canvas, "Hint5", "PINCH TO ZOOM").gameObject;
        demo.Item6 = Label(canvas, "Hint6", "DRAG WITH TWO FINGERS").gameObject;
        demo.Item7 = Label(canvas, "Hint7", "TO MOVE").gameObject;
        // The five hints start hidden, so none shows until code activates it.
        foreach (GameObject hint in new[] { demo.Item3, demo.Item4, demo.Item5, demo.Item6, demo.Item7 })
        {
            hint.SetActive(false);
        }
    }

    // ------------------------------------------------------------------------------- Helpers

    private static Camera MainCamera()
    {
        var go = new GameObject("Main Camera");
        // The tag is what lets Camera.main find this camera.
        go.tag = "MainCamera";
        // The camera sits at z -10 and looks toward the plane at 0; the orthographic size comes
        // from Common.ORTO_SIZE_DEFAULT.
        go.transform.position = new Vector3(0f, 0f, -10f);
        var camera = go.AddComponent<Camera>();
        camera.orthographicSize = Common.ORTO_SIZE_DEFAULT;
        return camera;
    }

    private static GameObject Canvas()
    {
        // The canvas gets a RectTransform at creation, and only a Canvas component is added, with
        // no scaler or raycaster.
        GameObject canvas = Go("Canvas", null, true, typeof(RectTransform));
        canvas.AddComponent<Canvas>();
        return canvas;
    }

    private static GameObject Analytics()
    {
        var go = new GameObject("GoogleAnalytics");
        var script = go.AddComponent<GoogleAnalyticsScript>();
        // The analytics script refers to the V3 component on its own object, and callers receive
        // the object.
        script.ga = go.AddComponent<GoogleAnalyticsV3>();
        return go;
    }

    private static GameObject Go(string name, GameObject parent, bool active = true, params Type[] components)
    {
        // Components listed in the array, such as RectTransform, are added when the object is
        // created, before it is parented.
        var go = new GameObject(name, components);
        if (parent != null)
        {
            // worldPositionStays false keeps the new object's local position, rotation and scale
            // at their defaults under the parent. Without it, Unity would keep the world transform
            // and change the local values.
            go.transform.SetParent(parent.transform, false);
        }
        // The active state is set last, after parenting. An object passed active = true still
        // stays hidden if its parent is inactive.
        go.SetActive(active);
        return go;
    }

    /// <summary>An animated sprite: explosions, sparkles, sun parts.</summary>
    private static GameObject Effect(string name, Sprite sprite)
    {
        // Effects are never parented here, and callers that need a parent set it with
        // worldPositionStays false.
        var go = new GameObject(name);
        go.AddComponent<SpriteRenderer>().sprite = sprite;
        go.AddComponent<Animator>();
        return go;
    }

    private static GameObject Panel(GameObject parent, string name, string state, bool active = true)
    {
        GameObject panel = Go(name, parent, active, typeof(RectTransform));
        // The state string chooses where the panel's animator starts: Hidden, PinnedHidden or
        // empty.
        panel.AddComponent<Animator>().currentStateName = state;
        return panel;
    }

    private static Text Label(GameObject parent, string name, string text)
    {
        // Labels are always active, and each is visible only as far as its parent is.
        var label = Go(name, parent, true, typeof(RectTransform)).AddComponent<Text>();
        label.text = text;
        return label;
    }

    private static Button Btn(GameObject parent, string name, UnityAction onClick, string caption = null)
    {
        GameObject go = Go(name, parent, true, typeof(RectTransform));
        go.AddComponent<Image>();
        var button = go.AddComponent<Button>();
        // A null action leaves the button without a listener, so a caller like Levels can add its
        // own.
        if (onClick != null)
        {
            button.onClick.AddListener(onClick);
        }
        // A null caption gives the upper-cased name, so "RateNow" is captioned "RATENOW", while an
        // empty caption gives an empty label.
        Label(go, "Text", caption ?? name.ToUpperInvariant());
        return button;
    }

    private static Toggle Tgl(GameObject parent, string name, UnityAction<bool> onValueChanged)
    {
        var toggle = Go(name, parent, true, typeof(RectTransform)).AddComponent<Toggle>();
        // The listener receives the toggle's new bool value on each change.
        toggle.onValueChanged.AddListener(onValueChanged);
        return toggle;
    }

    /// <summary>
    /// Sprites are loaded from Resources by path.
    /// </summary>
    private static Sprite Art(string path) { return Resources.Load<Sprite>(path); }

    /// <summary>
    /// Creates an unstreamed two-channel clip of 44100 * 120 = 5,292,000 samples per channel at
    /// 44100 Hz, so it lasts 120 seconds; no sample data is set, so it plays silence.
    /// </summary>
    private static AudioClip Clip(string name) { return AudioClip.Create(name, 44100 * 120, 2, 44100, false); }

    private static AudioSource Music(string name)
    {
        var source = new GameObject(name).AddComponent<AudioSource>();
        // The source's object and its clip share one name, such as AudioAmbient1.
        source.clip = Clip(name);
        return source;
    }
}
