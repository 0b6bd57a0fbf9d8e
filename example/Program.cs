// The start: registers the two scenes with the engine stand-in, loads build index 0 as Unity does,
// then plays the device's part from commands read one a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Reads one command a line until the game quits or input ends. A command whose words fail to
	/// parse, name nothing or index past the line prints a "?" line, and the loop goes on with the
	/// next command.
	/// </summary>
	public static void Main(string[] args)
	{
		Start(args);
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine()) != null) {
			try {
				Command(line);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is NullReferenceException) {
				Console.WriteLine("? " + line + ": " + e.Message);
			}
		}
		if (PlayerLoop.quit) Console.WriteLine("the game quit");
	}

	// The options set up the device; then build index 0 loads and runs its first frame.
	public static void Start(string[] args)
	{
		// The default is set first so that a later --prefs replaces it; each assignment of path
		// loads that file's values.
		PlayerPrefs.path = "playerprefs.txt";
		for (int i = 0; i < args.Length; i++) {
			if (args[i] == "--editor") Application.isEditor = true;
			if (args[i] == "--no-gyro") SystemInfo.supportsGyroscope = false;
			// ++i takes the next argument as the value, so that value is not tested again as an
			// option.
			if (args[i] == "--prefs") PlayerPrefs.path = args[++i];
			if (args[i] == "--screen") {
				// For example "--screen 800x600" gives width 800 and height 600.
				string[] size = args[++i].Split('x');
				Screen.width = int.Parse(size[0]);
				Screen.height = int.Parse(size[1]);
			}
		}
		// The scenes must be registered before PlayerLoop.Start loads one.
		Scenes.Register();
		PlayerLoop.Start();
		PlayerLoop.Frame();
	}

	public static void Command(string line)
	{
		// Empty entries are dropped, so "wait   2" still gives the two words wait and 2.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// A name keeps its spaces: "wagen  1" has two.
		string rest = line.Trim().Substring(words[0].Length).Trim();
		switch (words[0]) {
		case "wait": PlayerLoop.Run(Number(words[1])); break;
		// A frame count becomes seconds: "frames 3" runs for three times frameTime.
		case "frames": PlayerLoop.Run(Number(words[1]) * PlayerLoop.frameTime); break;
		// Each input is followed by one frame, the only frame in which the scripts can see it.
		case "click": Input.Click(Number(words[1]), Number(words[2])); PlayerLoop.Frame(); break;
		case "touch": Input.Touch(Number(words[1]), Number(words[2]), words.Length > 3 ? int.Parse(words[3]) : 1); PlayerLoop.Frame(); break;
		case "key": Input.Press(Enum.Parse<KeyCode>(words[1])); PlayerLoop.Frame(); break;
		// axis and tilt run no frame. They hold until changed, so the next wait or frames uses
		// them.
		case "axis": Input.axis = Number(words[1]); break;
		case "tilt": Input.tilt = new Vector3(Number(words[1]), 0, 0); break;
		// For "move wagen  1 0 2 5" the name is "wagen  1" and the new position is (0, 2, 5).
		case "move": Named(rest).transform.position = Point(words); PlayerLoop.Frame(); break;
		// An object without a Rigidbody gives a NullReferenceException here, which Main reports.
		case "push": Named(rest).GetComponent<Rigidbody>().velocity = Point(words); PlayerLoop.Frame(); break;
		case "screen": Print(); break;
		case "show": Show(Find(rest)); break;
		case "prefs": foreach (string p in PlayerPrefs.Lines()) Console.WriteLine(p); break;
		// The log is cleared once printed, so each log command shows only what came after the last
		// one.
		case "log": foreach (string l in PlayerLoop.log) Console.WriteLine(l); PlayerLoop.log.Clear(); break;
		default: Console.WriteLine("? " + words[0] + ": wait, frames, click, touch, key, axis, tilt, move, push, screen, show, prefs or log"); break;
		}
	}

	static float Number(string word)
	{
		// The invariant culture makes "0.5" parse the same whatever the machine's culture.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// move and push: the name may hold spaces, the last three words are x, y and z.
	static GameObject Named(string rest)
	{
		// Each pass cuts the text off before its last space, one pass for each of the three
		// numbers: "wagen  1 0 2 5" becomes "wagen  1 0 2", then "wagen  1 0", then "wagen  1".
		// With fewer than three spaces Substring throws, which Main reports.
		for (int i = 0; i < 3; i++) rest = rest.Substring(0, rest.TrimEnd().LastIndexOf(' '));
		return Find(rest.TrimEnd());
	}

	static Vector3 Point(string[] words)
	{
		int n = words.Length;
		return new Vector3(Number(words[n - 3]), Number(words[n - 2]), Number(words[n - 1]));
	}

	// An active object first, as GameObject.Find; else any object of the scene.
	static GameObject Find(string name)
	{
		// Both searches go through PlayerLoop.objects in creation order, so among objects of one
		// name the first one made wins.
		return GameObject.Find(name) ?? PlayerLoop.objects.Find(o => o.name == name);
	}

	static void Print()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + ", time scale " + Time.timeScale + ", listener volume " + AudioListener.volume + ", cursor " + (Screen.lockCursor ? "locked" : "free"));
		foreach (string r in PlayerLoop.renders) Console.WriteLine("render " + r);
		foreach (string d in PlayerLoop.drawn) Console.WriteLine("  " + d);
		Camera camera = Camera.main;
		if (camera == null) return;
		foreach (Collider c in PlayerLoop.Live<Collider>()) {
			Vector3 p = camera.WorldToScreenPoint(c.transform.position);
			// A collider is listed only if its position lies in front of the camera (z above 0)
			// and within the screen's pixels. The numbers shown are pixels from the bottom left.
			if (p.z > 0 && p.x >= 0 && p.x < Screen.width && p.y >= 0 && p.y < Screen.height) {
				Console.WriteLine("in view: " + c.gameObject.name + " [" + c.gameObject.tag + "] at " + Math.Round(p.x) + " " + Math.Round(p.y));
			}
		}
	}

	static void Show(GameObject o)
	{
		// A name that finds nothing gives null here, and the NullReferenceException is reported by
		// Main.
		Console.WriteLine(o.name + " [" + o.tag + "] " + (o.activeInHierarchy ? "active" : "inactive") + " at " + o.transform.position);
		foreach (Component c in o.GetComponents()) {
			if (c is Transform) continue;
			// Listed are the public fields the component's own class declares, its non-public
			// static fields, and enabled for a Behaviour; other inherited fields are left out.
			Console.WriteLine("  " + c.GetType().Name + ":" + string.Concat(c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
				.Concat(c.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
				.Concat(c is Behaviour ? new[] { typeof(Behaviour).GetField("enabled") } : new FieldInfo[0])
				.Select(f => " " + f.Name + "=" + Value(f.GetValue(f.IsStatic ? null : c)))));
		}
	}

	static string Value(object value)
	{
		// Unity objects show by name and arrays by length only, so a field that points at another
		// object prints that object's name rather than its contents.
		if (value is UnityEngine.Object) return ((UnityEngine.Object)value).name;
		if (value is Array) return "[" + ((Array)value).Length + "]";
		return "" + value;
	}
}
