// Stand-in for the Unity engine's services: input, screen, saved prefs, resources, log, random, time, application.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Input
	{
		internal static bool held;
		internal static bool down;
		internal static bool up;

		public static bool multiTouchEnabled { get; set; }

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButton(int button)
		{
			// Only button 0 is ever pressed here; Unity also reports buttons 1 and 2.
			return button == 0 && held;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && up;
		}
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; }

		// Nothing is drawn here, so there is no resolution to set.
		public static void SetResolution(int width, int height, bool fullscreen)
		{
		}
	}

	// Kept as key=value lines in a text file, so the values survive a restart.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(Host.PrefsFile)
						? File.ReadAllLines(Host.PrefsFile).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
						: new Dictionary<string, string>();
				return values;
			}
		}

		internal static void Forget()
		{
			values = null;
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static string GetString(string key)
		{
			return Values.TryGetValue(key, out string value) ? value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static int GetInt(string key)
		{
			return int.TryParse(GetString(key), out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void Save()
		{
			File.WriteAllLines(Host.PrefsFile, Values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return assets.TryGetValue(path, out Object asset) ? asset : null;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset = Load(path);
			// Assets here are Prefab objects, so asking for typeof(GameObject) gives null, while
			// Unity returns the prefab.
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}

		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum SystemLanguage
	{
		Chinese,
		English,
		ChineseSimplified,
		ChineseTraditional
	}

	public static class Application
	{
		internal static bool quit;

		public static SystemLanguage systemLanguage
		{
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh" ? SystemLanguage.Chinese : SystemLanguage.English; }
		}

		public static void Quit()
		{
			// Only sets a flag that the host loop checks; Unity ends the player.
			quit = true;
		}
	}
}
