/*
 * Tests the in-game menu (pause, power panel and restart) and the camera's wheel, pinch, pan and
 * reset controls. The menu test relies on state that carries through the level, such as
 * PlayerPrefs and the attempt counter.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The in-game menu and HUD, and the camera.</summary>
public class HudTests : GameTest
{
    [Fact]
    public void TheMenuPausesResumesPinsThePowerPanelAndRestarts()
    {
        PlayLevel(Common.Constellation.CANCER);
        Run("wait 5");
        // The timer shows minutes and seconds as "00 : 05" after 5 seconds.
        Assert.Equal("00 : 05", Text("TimerText"));

        // Pressing ButtonPlay from the menu pauses the game at time scale 0, so the timer stays at
        // 00 : 05 through a 1-second wait. A second press resumes at time scale 1.
        Run("press ButtonMenu", "press ButtonPlay");
        Assert.True(Shown("PanelMenu"));
        Assert.Equal(0f, Time.timeScale);
        Run("wait 1");
        Assert.Equal("00 : 05", Text("TimerText"));
        Run("press ButtonPlay");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Shown("PanelMenu"));

        // Pin saves PinPowerFrame as 1 and keeps PanelPower shown. ShowCounters then swaps the
        // power bars for counters.
        Run("press ButtonMenu", "press Pin", "wait 1.1");
        Assert.Equal(1, PlayerPrefs.GetInt("PinPowerFrame"));
        Assert.True(Shown("PanelPower"));
        UIPowerShower power = Object.FindObjectOfType<UIPowerShower>();
        Assert.True(power.Value1.GetComponent<RectTransform>().sizeDelta.x > 1f);
        Run("press ShowCounters", "wait 1.1");
        Assert.Equal("0", Text("AttackCounter1"));
        Assert.False(power.Value1.activeSelf);

        Run("press ButtonMenu", "press Restart", "wait 0.1");
        Assert.Equal("Game", Player.ActiveScene);
        // After the restart the attempt counter for CANCER reads 3, and the pinned power panel is
        // still shown.
        Assert.Equal(3, PlayerPrefsManager.GetAttemptCounter(Common.Constellation.CANCER));
        Assert.True(Shown("PanelPower"));
    }

    [Fact]
    public void TheCameraZoomsWithTheWheelAndPinchPansWithTwoFingersAndResets()
    {
        PlayLevel(Common.Constellation.CANCER);
        Camera camera = Camera.main;
        Run("wheel 1");
        // One wheel step changes the orthographic size by 0.25 (6 to 5.75 and back), compared to 3
        // decimal places.
        Assert.Equal(5.75f, camera.orthographicSize, 3);
        Run("wheel -1");
        Assert.Equal(6f, camera.orthographicSize, 3);

        // Fingers moving apart from 300 to 340 zoom in below size 5, and moving together zoom out
        // above 5.
        Run("pinch 300 340");
        Assert.True(camera.orthographicSize < 5f);
        Run("pinch 340 300");
        Assert.True(camera.orthographicSize > 5f);

        Vector2 before = camera.transform.position;
        Run("pan 100 0");
        Assert.True(camera.transform.position.x < before.x - 0.2f);

        Run("press ButtonMenu", "press ResetCamera");
        // Only x and y are compared, because the camera's z is left as it is.
        Assert.Equal(Vector3.zero, new Vector3(camera.transform.position.x, camera.transform.position.y, 0f));
        Assert.Equal(Common.ORTO_SIZE_DEFAULT, camera.orthographicSize);
    }
}
