// Plays the Unity host's part for one scene.
using System;
using UnityEngine;
using UnityEngine.UI;

// Reads argument i as a float, or uses the fallback when too few are given; float.Parse throws on
// text that is not a number.
float Arg(int i, float fallback) => args.Length > i ? float.Parse(args[i]) : fallback;
DisplayTimer.minutes = Arg(0, 0);
DisplayTimer.seconds = Arg(1, 5);
FPSPlayer.curr_health = Arg(2, 75);
// The casts truncate, so an argument of 12.9 becomes 12.
AmmoCount.amoo_curr = (int)Arg(3, 12);
AmmoCount.bull_left = (int)Arg(4, 90);

// The waypoint at x 4, z 1 samples height 0.5*4+1 = 3.
Terrain.activeTerrain = new Terrain { height = (x, z) => 0.5f * x + z };
var waypoint = new AlignWaypoint();
waypoint.transform.position = new Vector3(4, 10, 1);
var canvas = new GameObject();
var destroyConvas = new DestroyConvas { convas = canvas, anim = new Animator() };
var hud = new DisplayTimer { timer = new Text(), bull_lfty = new Text(), Health_text = new Text(), Health_bar = new Image() };
MonoBehaviour[] scripts = { waypoint, destroyConvas, hud };
foreach (var script in scripts)
    script.SendMessage("Start");

// 400 frames of 0.02 s cover eight seconds; every 50th frame prints one second's state.
for (int frame = 1; frame <= 400; frame++)
{
    MonoBehaviour.Frame(0.02f, scripts);
    // Two seconds in, the animator stops, and the canvas is hidden on the next frame.
    if (frame == 100)
        destroyConvas.anim.enabled = false;
    if (frame % 50 == 0)
        Console.WriteLine($"{frame / 50}s {hud.timer.text} ammo {hud.bull_lfty.text} health {hud.Health_text.text} bar {hud.Health_bar.fillAmount} over {DisplayTimer.isGameOver} canvas {canvas.activeSelf} y {waypoint.transform.position.y}");
}
