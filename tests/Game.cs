using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Starts the game through the start as a fresh process would, and plays a player's commands.
static class Game
{
	// Where the buttons are on the default 1280x720 screen (clicks count from the top left).
	public const string Play = "click 280 430", Sound = "click 1150 160", Single = "click 400 250", Dual = "click 850 250";
	public const string Back = "click 220 480", Next = "click 1070 480", Yes = "click 600 460", No = "click 780 460";
	public const string Level1 = "click 260 150", Level2 = "click 515 150", Level3 = "click 770 150";
	public const string Pause = "click 1130 50", Resume = "click 820 480", Restart = "click 470 480", Menu = "click 640 480";
	public const string OverRestart = "click 530 480", OverMenu = "click 760 480";

	public static string prefs;

	public static void Start(params string[] options)
	{
		Fresh();
		prefs = Path.GetTempFileName();
		Program.Start(new[] { "--prefs", prefs }.Concat(options).ToArray());
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Program.Command(command);
		Assert.DoesNotContain(PlayerLoop.log, line => line.StartsWith("Exception"));
	}

	// From the title into a level, in single or dual mode.
	public static void Enter(string mode, string level)
	{
		Do(Play, mode, Next, level, "frames 5");
	}

	// A touch where the balloon shows in the main camera, as a player aims it.
	public static void Touch(string name, int taps = 1)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(Get(name).transform.position);
		Do(string.Format(CultureInfo.InvariantCulture, "touch {0} {1} {2}", p.x, p.y, taps));
	}

	// Pops n of the active pack's balloons that one tap pops.
	public static void Pop(int n)
	{
		string[] single = { "blue", "white", "yellow", "green" };
		foreach (GameObject balloon in PlayerLoop.objects.Where(o => o.activeInHierarchy && single.Contains(o.tag)).Take(n).ToList()) Touch(balloon.name);
	}

	// The rider reaches the finish with this many pops.
	public static void Finish(int count)
	{
		tap.count = count;
		Do("move loopingbahn_zug1 0 0 60");
	}

	public static GameObject Get(string name)
	{
		return PlayerLoop.objects.Find(o => o.name == name);
	}

	public static int Logged(string line)
	{
		return PlayerLoop.log.Count(l => l == line);
	}

	public static bool Drawn(string what)
	{
		return PlayerLoop.drawn.Any(d => d.StartsWith(what));
	}

	static Dictionary<FieldInfo, object> initial;

	// Statics back to what a new process holds: values as first read, collections emptied.
	static void Fresh()
	{
		FieldInfo[] fields = new[] { typeof(tap).Assembly, typeof(PlayerLoop).Assembly }.SelectMany(a => a.GetTypes())
			.Where(t => !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
		if (initial == null) initial = fields.Where(f => f.FieldType.IsValueType || f.FieldType == typeof(string)).ToDictionary(f => f, f => f.GetValue(null));
		foreach (FieldInfo field in fields) {
			if (initial.ContainsKey(field)) field.SetValue(null, initial[field]);
			else if (field.GetValue(null) is IList list) list.Clear();
			else if (field.GetValue(null) is IDictionary map) map.Clear();
		}
	}
}
