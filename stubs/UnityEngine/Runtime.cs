// Stand-in for Unity's Screen, Time, Input, PlayerPrefs, Application, Debug and QualitySettings:
// a 640x960 screen, 30 frames a second, taps and keys queued by the host, PlayerPrefs kept in a
// file that the host names.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 640;
		public static int height { get; internal set; } = 960;
		public static int sleepTimeout;
	}

	// Scaled time: it stands still while timeScale is 0.
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input
	{
		internal static KeyCode? keyDown;
		internal static bool mouseDown;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		internal static string file;

		// The host keeps the values in this file, read here and written by Save.
		public static void UseFile(string path)
		{
			file = path;
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
					values[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1));
		}

		public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static void Save()
		{
			if (file != null) File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.sceneToLoad = name; }

		public static void Quit()
		{
			Engine.QuitCalled = true;
			Engine.Log("quit");
		}

		public static void OpenURL(string url) { Engine.Log("open URL: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log("log: " + message); }
	}

	public static class QualitySettings
	{
		// Nothing is rendered, so the level changes nothing here.
		public static void SetQualityLevel(int index) { }
	}
}
