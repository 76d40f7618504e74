using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the host's scenes frame by frame, as the host does.</summary>
static class Game
{
	/// <summary>A first launch: no saved prefs, the Splash scene built and not yet run.</summary>
	public static void Launch()
	{
		string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Program.Setup(prefs);
		Application.quit = false;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Input.touches = new Touch[0];
		Input.mouseButtons = new bool[3];
		Engine.Load("Splash");
	}

	/// <summary>The scene after a first launch has saved its defaults; prefs may change them first.</summary>
	public static void Start(string scene, Action prefs = null)
	{
		Launch();
		Engine.Frame(Program.FrameLength);
		if (prefs != null) prefs();
		Engine.Load(scene);
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Program.FrameLength); i++) Engine.Frame(Program.FrameLength);
	}

	public static T Get<T>(string name) where T : Component { return (T)GameObject.Find(name).GetComponent(typeof(T)); }

	public static void Send(string name, string message) { GameObject.Find(name).SendMessage(message); }

	public static void Tap(float x, float y)
	{
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = TouchPhase.Began } };
		Wait(0.02f);
		Input.touches = new Touch[0];
	}

	/// <summary>Reads the prefs file back, so only what was saved remains.</summary>
	public static void ReadSaved() { PlayerPrefs.path = PlayerPrefs.path; }

	public static bool Shown(string panel) { return Get<UIPanel>(panel).enabled; }
}
