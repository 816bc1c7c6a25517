/*
 * Turns text commands into simulated input and game-state reports by dispatching each line on its
 * first word and argument count. The input commands set the touch and mouse state on Input, then
 * advance the game through Player one frame at a time, so each gesture spans a fixed number of
 * frames. Tap and drag take world coordinates and convert them through the main camera. Pinch and
 * pan work in screen pixels around the screen's centre. Start must run first: it registers the
 * scenes, resets the player and loads the first scene.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Does the Unity player's part for the game: loads its scenes, runs the frame loop at 50 frames a
/// second and turns typed commands into touches, mouse and wheel input, button presses and a
/// readable dump of the game state.
/// </summary>
public static class Host
{
    /// <summary>
    /// Number of Moved frames in a drag, and of interpolation steps in a two-finger gesture, which
    /// therefore runs Steps + 1 frames.
    /// </summary>
    private const int Steps = 10;

    public const string Help = "commands: wait S | tap X Y | drag X1 Y1 X2 Y2 | pinch FROM TO | pan DX DY | wheel D | press NAME | scene NAME | show | quit";

    public static void Start(string scene)
    {
        Scenes.Register();
        Player.Reset();
        Player.LoadScene(scene);
    }

    /// <summary>Runs one command; returns false on quit.</summary>
    public static bool Execute(string line, TextWriter output)
    {
        // A null separator splits on any whitespace, and RemoveEmptyEntries drops the gaps, so
        // "tap   1  2" yields three words.
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # are skipped and still return true, so the input
        // loop keeps reading.
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return true;
        }
        try
        {
            // The key joins the command and its argument count, so "tap 1" becomes "tap/1". It
            // matches no case and prints the help, and a case never indexes past the words it has.
            switch (words[0] + "/" + (words.Length - 1))
            {
                case "wait/1": Player.Run(Number(words[1])); break;
                case "tap/2": Tap(new Vector2(Number(words[1]), Number(words[2]))); break;
                case "drag/4": Drag(new Vector2(Number(words[1]), Number(words[2])), new Vector2(Number(words[3]), Number(words[4]))); break;
                case "pinch/2": Pinch(Number(words[1]), Number(words[2])); break;
                case "pan/2": Pan(new Vector2(Number(words[1]), Number(words[2]))); break;
                // The wheel value is set and one frame is run. It is not reset here afterwards.
                case "wheel/1": Input.SetWheel(Number(words[1])); Player.Frame(); break;
                case "press/1": output.WriteLine(Press(words[1]) ? "pressed " + words[1] : "no active button or toggle named " + words[1]); break;
                case "scene/1": Player.LoadScene(words[1]); break;
                case "show/0": output.Write(Show()); break;
                case "quit/0": return false;
                default: output.WriteLine(Help); break;
            }
        }
        catch (FormatException)
        {
            output.WriteLine(Help);
        }
        return true;
    }

    /// <summary>
    /// The invariant culture makes the decimal separator always a dot, whatever the machine's
    /// locale.
    /// </summary>
    private static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    /// <summary>Screen pixels of a world point as the main camera sees it.</summary>
    private static Vector2 ToScreen(Vector2 world)
    {
        Camera camera = Camera.main;
        // Without a main camera the world point is used as screen pixels unchanged. The cast drops
        // the depth component.
        return camera != null ? (Vector2)camera.WorldToScreenPoint(world) : world;
    }

    /// <summary>One frame of a one-finger touch, which on a phone also moves and presses the mouse.</summary>
    private static void Finger(Vector2 screen, Vector2 delta, TouchPhase phase)
    {
        // The touch and the mouse are both set to the same point, so code that reads either input
        // sees the same press.
        Input.SetTouches(new Touch { fingerId = 0, position = screen, deltaPosition = delta, phase = phase });
        Input.SetMouse(screen, true);
        Player.Frame();
    }

    private static void Release(Vector2 screen)
    {
        // With no arguments the touch list is emptied, so the release frame has no touches rather
        // than an Ended phase.
        Input.SetTouches();
        Input.SetMouse(screen, false);
        Player.Frame();
    }

    public static void Tap(Vector2 world)
    {
        Vector2 screen = ToScreen(world);
        // A tap is two frames: a Began touch with zero delta, then the release.
        Finger(screen, Vector2.zero, TouchPhase.Began);
        Release(screen);
    }

    public static void Drag(Vector2 from, Vector2 to)
    {
        // previous holds the last position, so each Moved delta is one step. A screen drag from
        // (0,0) to (100,0) gives ten Moved frames with delta (10,0) each.
        Vector2 start = ToScreen(from), end = ToScreen(to), previous = start;
        Finger(start, Vector2.zero, TouchPhase.Began);
        for (int i = 1; i <= Steps; i++)
        {
            // At i = Steps the fraction is 1, so the last Moved frame lands exactly on end before
            // the release there.
            Vector2 screen = Vector2.Lerp(start, end, (float)i / Steps);
            Finger(screen, screen - previous, TouchPhase.Moved);
            previous = screen;
        }
        Release(end);
    }

    /// <summary>Two fingers on a horizontal line through the screen's centre, moving from one distance apart to another.</summary>
    public static void Pinch(float from, float to)
    {
        TwoFingers(Vector2.zero, from, to);
    }

    /// <summary>Two fingers a hundred pixels apart about the screen's centre, moving together by the offset.</summary>
    public static void Pan(Vector2 offset)
    {
        TwoFingers(offset, 100f, 100f);
    }

    /// <summary>Two fingers on a horizontal line, their midpoint moving from the screen's centre by the offset while they go from one distance apart to another.</summary>
    private static void TwoFingers(Vector2 offset, float from, float to)
    {
        // The centre is in screen pixels with no camera conversion, so pinch distances and pan
        // offsets are pixels, unlike the world coordinates of tap and drag.
        var centre = new Vector2(Screen.width / 2f, Screen.height / 2f);
        // zero and one start at the fingers' first positions, so the Began frame at i = 0 has zero
        // deltas.
        Vector2 zero = centre - new Vector2(from / 2f, 0f), one = centre + new Vector2(from / 2f, 0f);
        for (int i = 0; i <= Steps; i++)
        {
            // For "pinch 100 300" the half spacing goes from 50 at i = 0 to 100 at i = 5 and 150
            // at i = 10. For "pan 40 0" both fingers move 4 pixels a frame.
            Vector2 middle = centre + offset * i / Steps;
            var half = new Vector2((from + (to - from) * i / Steps) / 2f, 0f);
            TouchPhase phase = i == 0 ? TouchPhase.Began : TouchPhase.Moved;
            Input.SetTouches(new Touch { fingerId = 0, position = middle - half, deltaPosition = middle - half - zero, phase = phase },
                             new Touch { fingerId = 1, position = middle + half, deltaPosition = middle + half - one, phase = phase });
            Player.Frame();
            zero = middle - half;
            one = middle + half;
        }
        // One final frame with no touches ends the gesture.
        Input.SetTouches();
        Player.Frame();
    }

    /// <summary>Clicks the Button, or flips the Toggle, on the active object of that name on screen, then runs a frame.</summary>
    public static bool Press(string name)
    {
        // FindObjectsOfType returns only active objects, and OnScreen drops those under an exiting
        // panel. If a Button and a Toggle share the name, the Button is pressed.
        Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == name && OnScreen(b.transform));
        Toggle toggle = Object.FindObjectsOfType<Toggle>().FirstOrDefault(t => t.gameObject.name == name && OnScreen(t.transform));
        if (button == null && toggle == null)
        {
            return false;
        }
        if (button != null)
        {
            // The click handler is called on the component itself, so no pointer position or
            // raycast is involved.
            button.OnPointerClick(null);
        }
        else
        {
            toggle.OnPointerClick(null);
        }
        Player.Frame();
        return true;
    }

    /// <summary>A panel whose exit animation played last is off screen, and so is all it holds.</summary>
    private static bool OnScreen(Transform item)
    {
        // Walks from the item up through every ancestor. Any Animator whose current state name
        // ends with "Exit" hides the item.
        for (Transform t = item; t != null; t = t.parent)
        {
            Animator animator = t.GetComponent<Animator>();
            if (animator != null && animator.currentStateName.EndsWith("Exit"))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>The scene, the camera, its panels and texts, the solar systems with their suns and swarms, and the PlayerPrefs.</summary>
    public static string Show()
    {
        var text = new StringBuilder();
        // Time is shown with two decimals in the invariant culture, so the report reads the same
        // on any locale.
        text.AppendFormat(CultureInfo.InvariantCulture, "scene {0} at {1:F2} s (time scale {2})\n", Player.ActiveScene, Time.time, Time.timeScale);
        if (Camera.main != null)
        {
            text.AppendFormat(CultureInfo.InvariantCulture, "camera at {0}, size {1:F2}\n", (Vector2)Camera.main.transform.position, Camera.main.orthographicSize);
        }
        text.Append("panels:");
        // Only Animators on objects whose names start with "Panel", and that are not exiting, are
        // listed, each with its current state.
        foreach (Animator panel in Object.FindObjectsOfType<Animator>().Where(a => a.gameObject.name.StartsWith("Panel") && OnScreen(a.transform)))
        {
            text.AppendFormat(" {0}[{1}]", panel.gameObject.name, panel.currentStateName);
        }
        text.Append("\ntexts:\n");
        // Empty labels are skipped, and newlines become spaces, so each label stays on one report
        // line.
        foreach (Text label in Object.FindObjectsOfType<Text>().Where(t => t.text.Length > 0 && OnScreen(t.transform)))
        {
            text.AppendFormat("  {0}: {1}\n", label.gameObject.name, label.text.Replace("\n", " "));
        }
        foreach (SolarSystem system in Object.FindObjectsOfType<SolarSystem>())
        {
            // When both ownership flags are set, "player" wins.
            string owner = system.IsPlayerOwner ? "player" : system.IsAIOwner ? "AI" : "none";
            // Counts the universe's quanta belonging to this system whose selector is active. It
            // is 0 when the system has no universe.
            int selected = system.GetUniverse() == null ? 0 : system.GetUniverse().GetComponentsInChildren<Quantum>()
                .Count(q => q.GetSolarSystem() == system && q.IsSelectorActive());
            text.AppendFormat("{0} (id {1}, {2}, attacks {3}, selected quanta {4})\n", system.gameObject.name, system.GetID(), owner, system.attackCounter, selected);
            // A null sun list counts as empty, and null suns or suns without a SunCore are
            // skipped.
            foreach (GameObject sun in system.ListOfSuns ?? new System.Collections.Generic.List<GameObject>())
            {
                SunCore core = sun == null ? null : sun.GetComponentInChildren<SunCore>();
                if (core != null)
                {
                    text.AppendFormat("  sun {0} at {1}: energy {2}, core {3}, shield {4}{5}\n", core.GetID(), (Vector2)core.GetCurrentPosition(),
                        core.GetCoreEnergy(), core.GetTotalQuantumsInCore(), core.GetQuantumsInShield(), core.IsSelectorActive() ? ", selected" : "");
                }
            }
            if (system.GetUniverse() != null)
            {
                foreach (Swarm swarm in system.GetUniverse().GetSwarms(system))
                {
                    // A swarm with no destination sun is shown with "-".
                    SunCore target = swarm.GetDestinationSun() == null ? null : swarm.GetDestinationSun().GetComponentInChildren<SunCore>();
                    text.AppendFormat("  swarm {0} {1} of {2} quanta at {3} to {4}\n", swarm.GetID(), swarm.GetTypeOfSwarm(), swarm.GetTotalQuantums(),
                        (Vector2)swarm.GetPosition(), target == null ? "-" : "sun " + target.GetID() + " of " + target.GetSolarSystem().gameObject.name);
                }
            }
        }
        // Black holes are listed from every SunCore flagged IsBlackHole, apart from the solar
        // systems.
        foreach (SunCore hole in Object.FindObjectsOfType<SunCore>().Where(s => s.IsBlackHole))
        {
            text.AppendFormat("black hole at {0}{1}\n", (Vector2)hole.GetCurrentPosition(), hole.BlackHoleIsActive ? ", active" : "");
        }
        foreach (Magnetar magnetar in Object.FindObjectsOfType<Magnetar>())
        {
            text.AppendFormat("magnetar at {0}{1}\n", (Vector2)magnetar.transform.position, magnetar.isMagnetarNearToExplode() ? ", near to explode" : "");
        }
        foreach (EinsteinRosen bridge in Object.FindObjectsOfType<EinsteinRosen>())
        {
            text.AppendFormat("Einstein-Rosen bridge from {0} to {1}\n", (Vector2)bridge.Entrance.transform.position, (Vector2)bridge.Exit.transform.position);
        }
        text.Append("prefs:");
        // Each stored preference is appended as key=value on the single prefs line.
        foreach (var pref in PlayerPrefs.All)
        {
            text.AppendFormat(" {0}={1}", pref.Key, pref.Value);
        }
        text.Append('\n');
        return text.ToString();
    }
}
