// The host: plays the engine's part. It builds each scene, runs frames and passes typed input in,
// one command a line on standard input (see README.md).
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Each wait runs frames of this length: "wait 1" gives Math.Round(1 / 0.02) = 50 frames, and
	/// each frame advances time by 0.02 s.
	/// </summary>
	public const float FrameLength = 0.02f;

	public static void Main(string[] args)
	{
		// Setup must come first, because Engine.Load calls Application.sceneBuilder, which Setup
		// assigns. Setting the prefs path also reads that file's saved keys.
		Setup(Environment.GetEnvironmentVariable("GAME_PREFS") ?? "game.prefs");
		Engine.Load("Splash");
		string line;
		// Reading stops at end of input or once a script calls Application.Quit. The quit flag is
		// also checked between frames inside a wait.
		while (!Application.quit && (line = Console.ReadLine()) != null)
			Run(line.Trim());
		if (Application.quit) Console.WriteLine("game quit");
	}

	/// <summary>The screen, the prefs file and the scene builder, as the game starts with them.</summary>
	public static void Setup(string prefs)
	{
		Screen.width = 960;
		Screen.height = 540;
		PlayerPrefs.path = prefs;
		Application.sceneBuilder = Scenes.Build;
	}

	static void Run(string line)
	{
		string[] word = line.Split(' ');
		float number;
		// A missing or unreadable second word leaves number at 0, since TryParse sets its output
		// to 0 when it fails.
		float.TryParse(word.Length > 1 ? word[1] : "", NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		// For show, the object name is every word after the command. For send and hit, the second
		// word is the message or the speed, so "send OnClick ButtonRace" targets ButtonRace.
		string name = string.Join(" ", word.Skip(word[0] == "show" ? 1 : 2));
		// Find returns only active objects, so an inactive target is reported as missing.
		GameObject target = GameObject.Find(name);
		switch (word[0])
		{
			case "wait":
				for (int i = 0; i < Math.Round(number / FrameLength) && !Application.quit; i++) Engine.Frame(FrameLength);
				return;
			case "touch":
				// The touch begins in the next frame. Engine.Frame turns it Stationary after that
				// frame, and it stays until release.
				Input.touches = new[] { new Touch { position = new Vector2(number, Number(word[2])), phase = TouchPhase.Began } };
				return;
			case "mouse":
				Input.mousePosition = new Vector3(number, Number(word[2]), 0);
				Input.mouseButtons[0] = true;
				return;
			case "release":
				Input.touches = new Touch[0];
				Input.mouseButtons[0] = false;
				return;
			case "screen":
				// This lists what the last frame's OnGUI calls drew, since Engine.Frame clears the
				// list before each OnGUI pass.
				foreach (Draw draw in GUI.draws)
					Console.WriteLine(Text(draw.texture) + " " + draw.rect + " rotated " + Text(draw.rotation) + (draw.material == null ? "" : " with " + Text(draw.material) + " cutoff " + draw.material.GetFloat("_Cutoff").ToString("G6", CultureInfo.InvariantCulture)));
				return;
			case "send": case "hit": case "show":
				if (target == null) { Console.WriteLine("no active object " + name); return; }
				break;
			case "": return;
			default: Console.WriteLine("unknown command " + word[0]); return;
		}
		// hit sends OnCollisionEnter with velocity (0, 0, number), so the collision speed is the
		// number's size: "hit 12 Body" takes 12 times fragilidad from health.
		if (word[0] == "send") target.SendMessage(word[1]);
		else if (word[0] == "hit") target.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, number) });
		else Show(target);
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>Each component with its public fields' values.</summary>
	static void Show(GameObject o)
	{
		// Fields declared on Component itself are skipped, but inherited ones such as Behaviour's
		// enabled are listed.
		foreach (Component component in o.GetComponents(typeof(Component)))
		{
			var fields = component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(Component));
			Console.WriteLine(component.GetType().Name + ": " + string.Join(", ", fields.Select(f => f.Name + " " + Text(f.GetValue(component)))));
		}
	}

	/// <summary>
	/// Engine objects print by name and collections print as bracketed lists, recursively, so the
	/// SwitchSound clips print as [Valvatro, JRTen].
	/// </summary>
	static string Text(object value)
	{
		if (value == null) return "null";
		if (value is UnityEngine.Object) return ((UnityEngine.Object)value).name;
		if (value is IEnumerable && !(value is string)) return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Text)) + "]";
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
