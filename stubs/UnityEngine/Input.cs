// Stand-in for Unity's Input, KeyCode, Application, PlayerPrefs and WaitForSeconds: only the
// members that the scripts, the example and the tests call. Input is a device stand-in that the
// host presses, and PlayerPrefs are held in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		static HashSet<object> pressed = new HashSet<object>();
		static HashSet<object> down = new HashSet<object>();

		/// <summary>
		/// Where the mouse stands, in pixels from the bottom left; the host moves it.
		/// </summary>
		public static Vector3 mousePosition;

		/// <summary>
		/// Presses a mouse button for the next frame only.
		/// </summary>
		public static void PressMouseButton(int button)
		{
			pressed.Add(button);
		}

		/// <summary>
		/// Presses a key for the next frame only.
		/// </summary>
		public static void PressKey(KeyCode key)
		{
			pressed.Add(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return down.Contains(button);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		internal static void NextFrame()
		{
			down = pressed;
			pressed = new HashSet<object>();
		}
	}

	public static class Application
	{
		/// <summary>
		/// The level last asked for; the scenes are not in this project.
		/// </summary>
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Set by Quit, for the host to read.
		/// </summary>
		public static bool isQuitting { get; internal set; }

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}

		public static void Quit()
		{
			isQuitting = true;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
