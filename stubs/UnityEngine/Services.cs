// Stand-in for the Unity engine: time, input, audio, settings, the log and the application, as the game's scripts use them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time { get { return (float)Engine.now; } }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	/// <summary>
	/// Only Escape exists in this KeyCode.
	/// </summary>
	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		/// <summary>
		/// This body is empty; Unity draws the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loadedLevel; } }
		public static string loadedLevelName { get { return Engine.levelNames[Engine.loadedLevel]; } }
		public static int levelCount { get { return Engine.levelNames.Count; } }

		public static void LoadLevel(string name)
		{
			if (Engine.levelNames.Contains(name))
			{
				LoadLevel(Engine.levelNames.IndexOf(name));
			}
			else
			{
				Debug.Log("Error: level '" + name + "' is not in the level list");
			}
		}

		public static void LoadLevel(int index)
		{
			if (index >= 0 && index < levelCount)
			{
				Engine.levelToLoad = index;
			}
			else
			{
				Debug.Log("Error: level " + index + " is not in the level list");
			}
		}

		/// <summary>
		/// Only logs and returns; a Unity player would close.
		/// </summary>
		public static void Quit()
		{
			Debug.Log("Application.Quit");
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL " + url);
		}
	}
}
