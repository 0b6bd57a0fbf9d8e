// Stand-in for the device side of Unity that the scripts call: Input, Touch, KeyCode, Screen,
// SleepTimeout, SystemInfo, Handheld and PlayerPrefs (kept in a file). The example plays the
// device through the Press, Touch, Click, axis and tilt members. Not Unity.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}

	public enum AndroidActivityIndicatorStyle
	{
		DontShow = -1,
		Large = 0
	}

	public struct Touch
	{
		public Vector2 position;
		public int tapCount;
	}

	public class Gyroscope
	{
		public bool enabled
		{
			get { return SystemInfo.supportsGyroscope; }
		}
	}

	public static class Input
	{
		public static Gyroscope gyro = new Gyroscope();
		// The keyboard's Horizontal axis and the accelerometer hold their values until changed.
		public static float axis;
		public static Vector3 tilt;
		static List<KeyCode> keys = new List<KeyCode>();
		static List<Touch> touches = new List<Touch>();

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static float GetAxis(string axisName) { return axisName == "Horizontal" ? axis : 0f; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static Vector3 acceleration { get { return tilt; } }

		// A key press and a touch (from the bottom left) are seen for the next frame only.
		public static void Press(KeyCode key)
		{
			keys.Add(key);
		}

		public static void Touch(float x, float y, int taps)
		{
			touches.Add(new Touch { position = new Vector2(x, y), tapCount = taps });
		}

		// A click (from the top left) makes the first button that holds it return true once.
		public static void Click(float x, float y)
		{
			Event.current.mousePosition = new Vector2(x, y);
			GUI.click = Event.current.mousePosition;
		}

		internal static void EndFrame()
		{
			keys.Clear();
			touches.Clear();
			GUI.click = null;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
		public static bool lockCursor;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		public static bool supportsGyroscope = true;
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Debug.Log("Handheld.Vibrate");
		}

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator()
		{
		}
	}

	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, object> values = new Dictionary<string, object>();

		// Where the preferences are kept; setting it reads what that file holds.
		public static string path
		{
			get { return file; }
			set {
				file = value;
				values.Clear();
				if (!File.Exists(file)) return;
				foreach (string[] line in File.ReadAllLines(file).Select(l => l.Split('\t'))) {
					values[line[0]] = line[1] == "int" ? (object)int.Parse(line[2]) : line[2];
				}
			}
		}

		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static IEnumerable<string> Lines()
		{
			return values.Select(v => v.Key + "\t" + (v.Value is int ? "int" : "string") + "\t" + v.Value);
		}

		public static void Save()
		{
			if (file != null) File.WriteAllLines(file, Lines());
		}
	}
}
