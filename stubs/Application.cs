// Stand-in for the Unity engine's Application, PlayerPrefs, Debug, Time, Screen and Input:
// only the members the scripts, the host and the tests call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer, WP8Player }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static bool isEditor;
		public static bool quit;
		public static string loadedLevelName;
		/// <summary>Set by the host: builds the named scene's objects.</summary>
		public static Action<string> sceneBuilder;

		/// <summary>The scene changes at the end of the frame, as in Unity.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }

		public static void Quit() { quit = true; }
	}

	/// <summary>Typed keys in memory; Save writes them to the file at path, read back when path is set.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		public static string path
		{
			get { return file; }
			set
			{
				file = value;
				values.Clear();
				if (!File.Exists(file)) return;
				foreach (string line in File.ReadAllLines(file))
				{
					string[] part = line.Split('\t');
					if (part[0] == "int") values[part[1]] = int.Parse(part[2], CultureInfo.InvariantCulture);
					else if (part[0] == "float") values[part[1]] = float.Parse(part[2], CultureInfo.InvariantCulture);
					else values[part[1]] = part[2];
				}
			}
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }

		public static void Save()
		{
			var lines = new List<string>();
			foreach (var pair in values)
			{
				string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				lines.Add(type + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(file, lines);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 540;
	}

	public enum TouchPhase { Began, Stationary }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Set by the host; a touch that began turns stationary after its first frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool[] mouseButtons = new bool[3];
		public static Touch[] touches = new Touch[0];

		public static bool GetMouseButton(int button) { return mouseButtons[button]; }
	}
}
