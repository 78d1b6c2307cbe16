/*
 * Drives the scene scripts through the stub frame loop, at 0.02 s of game time per frame, and
 * checks waypoint height, canvas hiding, HUD text, game-over state and admob constants. StartHud
 * resets the static timer and health fields, wires a DisplayTimer to fresh UI parts and sends
 * Start; Run then steps frames. Time.time is never reset, so each test starts at whatever time the
 * last one left.
 */
using System;
using admob;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the tests share static state, so must not run in parallel.
public class GameTests
{
    /// <summary>
    /// Fifty frames make one second of game time.
    /// </summary>
    static void Run(int frames, params MonoBehaviour[] scripts)
    {
        for (int i = 0; i < frames; i++)
            MonoBehaviour.Frame(0.02f, scripts);
    }

    static DisplayTimer StartHud(float minutes, float seconds, float health)
    {
        DisplayTimer.minutes = minutes;
        DisplayTimer.seconds = seconds;
        FPSPlayer.curr_health = health;
        var hud = new DisplayTimer { timer = new Text(), bull_lfty = new Text(), Health_text = new Text(), Health_bar = new Image() };
        hud.SendMessage("Start");
        return hud;
    }

    [Fact]
    public void WaypointSitsOnActiveTerrain()
    {
        var waypoint = new AlignWaypoint();
        waypoint.transform.position = new Vector3(4, 10, 1);
        // With no active terrain the waypoint keeps y 10.
        Terrain.activeTerrain = null;
        Run(1, waypoint);
        Assert.Equal(10, waypoint.transform.position.y);
        // Height at x 4, z 1 is 4 + 2*1 = 6.
        Terrain.activeTerrain = new Terrain { height = (x, z) => x + 2 * z };
        Run(1, waypoint);
        var p = waypoint.transform.position;
        Assert.Equal((4f, 6f, 1f), (p.x, p.y, p.z));
    }

    [Fact]
    public void CanvasHiddenOnceAnimatorDisabled()
    {
        var destroyConvas = new DestroyConvas { convas = new GameObject(), anim = new Animator() };
        Run(3, destroyConvas);
        Assert.True(destroyConvas.convas.activeSelf);
        destroyConvas.anim.enabled = false;
        Run(1, destroyConvas);
        Assert.False(destroyConvas.convas.activeSelf);
    }

    [MonoPInvokeCallback(typeof(Action))]
    public static void Callback() { }

    [Fact]
    public void CallbackAttributeAndAdmobConstants()
    {
        Assert.True(Attribute.IsDefined(typeof(GameTests).GetMethod(nameof(Callback)), typeof(MonoPInvokeCallbackAttribute)));
        Assert.Equal((0, 1, 5, 9), (AdPosition.ABSOLUTE, AdPosition.TOP_LEFT, AdPosition.MIDDLE_CENTER, AdPosition.BOTTOM_RIGHT));
        Assert.Equal((1, 2), (AdmobGender.MALE, AdmobGender.FEMAIL));
    }

    [Fact]
    public void HudShowsAmmoHealthAndCountdown()
    {
        (AmmoCount.amoo_curr, AmmoCount.bull_left) = (12, 90);
        var hud = StartHud(2, 0, 37.9f);
        Run(1, hud);
        // Health 37.9 shows truncated as 37 and fills 0.379 of the bar; one frame already takes
        // 2:00 to 1:59.
        Assert.Equal(("12/90", "37", "1:59"), (hud.bull_lfty.text, hud.Health_text.text, hud.timer.text));
        Assert.Equal(0.379, hud.Health_bar.fillAmount, 5);
        Run(50, hud);
        Assert.Equal("1:58", hud.timer.text);
        // One second counts down to 0:0 and ends the game; sending Start again clears isGameOver.
        hud = StartHud(0, 1, 100);
        Run(2, hud);
        Assert.Equal("0:0", hud.timer.text);
        Assert.True(DisplayTimer.isGameOver);
        hud.SendMessage("Start");
        Assert.False(DisplayTimer.isGameOver);
    }

    [Fact]
    public void LowHealthEndsGameAfterThreeSeconds()
    {
        var hud = StartHud(5, 0, 0.5f);
        // At health 0.5 the game is still on after 150 frames (3 s) but is over five frames later.
        Run(150, hud);
        Assert.False(DisplayTimer.isGameOver);
        Run(5, hud);
        Assert.True(DisplayTimer.isGameOver);
        hud = StartHud(5, 0, 0);
        Run(200, hud);
        Assert.True(DisplayTimer.isGameOver);
    }
}
