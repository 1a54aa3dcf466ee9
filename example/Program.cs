/*
 * Builds a menu and a tank scene, starts both, then reads one command per line from standard input
 * and prints a one-line summary of the scene state after each. The first argument becomes the
 * saved "planebombing" progress. The remaining arguments are x,z waypoints, and without them the
 * tank uses a 100-unit square. "Escape" presses the escape key for one menu update, "levelselect
 * n" picks the nth level button counting from 1, and "frames n" runs n updates of the menu and
 * then the tank. Any other word is sent to the menu as a message name.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Invariant culture makes float.Parse and the F1/F2 output use a dot as the decimal mark, so the
// comma stays free to separate x from z.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
PlayerPrefs.SetInt("planebombing", args.Length > 0 ? int.Parse(args[0]) : 0);
var menu = Scene.Menu();
// Each "x,z" argument becomes a point at height 0, so "60,100" gives (60, 0, 100); text that is
// not a number throws FormatException.
var tank = Scene.Tank((args.Length > 1 ? args.Skip(1) : new[] { "0,100", "100,100", "100,0", "0,0" })
	.Select(point => point.Split(',')).Select(xz => new Vector3(float.Parse(xz[0]), 0, float.Parse(xz[1]))).ToArray());
// Start is sent once to each object before any command runs.
menu.SendMessage("Start");
tank.SendMessage("Start");
// Each simulated frame lasts 20 ms.
Time.deltaTime = 0.02f;
for (string line; (line = Console.ReadLine()) != null;)
{
	var words = line.Split(' ');
	// An empty line splits to one empty word and falls through to SendMessage(""), which finds no
	// method and does nothing.
	if (words[0] == "Escape")
		Scene.Escape(menu);
	else if (words[0] == "levelselect")
		menu.levelselect(menu.ubtt[int.Parse(words[1]) - 1]);
	else if (words[0] == "frames")
		for (int frame = 0, frames = int.Parse(words[1]); frame < frames; frame++)
		{
			menu.SendMessage("Update");
			tank.SendMessage("Update");
		}
	else
		menu.SendMessage(words[0]);
	var position = tank.transform.position;
	var forward = tank.transform.forward;
	// A "-" in the output stands for a null sprite, level name or URL.
	Console.WriteLine($"{line}: panels {Scene.Panels(menu)} | levels {string.Join(" ", menu.ubtt.Select(b => b.normalSprite ?? "-"))}"
		+ $" | {menu.soundbt.normalSprite} volume {AudioListener.volume} | loaded {Application.loadedLevelName ?? "-"} level {GlobalScripts.CurrLevelIndex}"
		+ $" | url {Application.openedURL ?? "-"} | quit {Application.quitRequested} | banner {GSSdk.Instance.bannerShowing}"
		+ $" | tank at ({position.x:F1}, {position.z:F1}) facing ({forward.x:F2}, {forward.z:F2})");
}

public static class Scene
{
	/// <summary>
	/// Only the main panel starts active. The five level buttons are named "1" to "5", and the
	/// water gets its own object, so messages sent to the menu never reach it.
	/// </summary>
	public static Selectmanage Menu()
	{
		var menu = new GameObject("Menu").AddComponent<Selectmanage>();
		menu.panel1 = new GameObject("panel1");
		menu.panel2 = new GameObject("panel2");
		menu.panelExit = new GameObject("panelExit");
		menu.panel2.SetActive(false);
		menu.panelExit.SetActive(false);
		menu.ubtt = Enumerable.Range(1, 5).Select(i => new GameObject(i.ToString()).AddComponent<UIButton>()).ToArray();
		menu.soundbt = new GameObject("sound").AddComponent<UIButton>();
		new GameObject("water").AddComponent<TasharenWater>();
		return menu;
	}

	public static TankBehaviour Tank(Vector3[] points)
	{
		var tank = new GameObject("Tank").AddComponent<TankBehaviour>();
		// Each point gets its own Transform, in argument order.
		tank.wayPoints = points.Select(point =>
		{
			var waypoint = new GameObject("waypoint").transform;
			waypoint.position = point;
			return waypoint;
		}).ToArray();
		tank.wheel = new[] { new GameObject("wheel1").transform, new GameObject("wheel2").transform };
		// colliders[i] sits on wheel[i].
		tank.colliders = tank.wheel.Select(wheel => wheel.gameObject.AddComponent<WheelCollider>()).ToArray();
		return tank;
	}

	public static void Escape(Selectmanage menu)
	{
		// The key counts as pressed only during this one Update, then is cleared so later frames
		// do not see it again.
		Input.keyDownThisFrame = KeyCode.Escape;
		menu.SendMessage("Update");
		Input.keyDownThisFrame = KeyCode.None;
	}

	/// <summary>
	/// Lists the names of the active panels in the fixed order main, levels, exit, and gives an
	/// empty string when none is active.
	/// </summary>
	public static string Panels(Selectmanage menu) => string.Join(" ",
		new[] { ("main", menu.panel1), ("levels", menu.panel2), ("exit", menu.panelExit) }.Where(p => p.Item2.activeSelf).Select(p => p.Item1));
}
