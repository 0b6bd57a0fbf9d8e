// The game's two scenes, built in code as Unity's scene files would hold them: the menu at build
// index 0 and "Level1". Art and sounds are blank placeholders named after the field that holds them.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Balloon i takes colours[i % 5], so the fourth balloon is green and the sixth is blue again.
	/// </summary>
	static readonly string[] colours = { "blue", "white", "yellow", "green", "red" };
	/// <summary>
	/// NewSkin rebuilds this at the start of each scene, and Add hands it to every public GUISkin
	/// field that is still null.
	/// </summary>
	static GUISkin skin;

	public static void Register()
	{
		PlayerLoop.AddScene("mainmenu", Menu);
		PlayerLoop.AddScene("Level1", Level1);
	}

	public static void Menu()
	{
		// NewSkin comes before any Add so the scripts of this scene get its skin.
		NewSkin();
		// The camera sits 1 up and 10 back and is tagged MainCamera so that Camera.main finds it.
		Make("Main Camera", null, 0, 1, -10, "MainCamera").AddComponent<Camera>();
		GameObject menu = Make("mainmenu", null, 0, 0, 0);
		menu.AddComponent<AudioSource>();
		Add<mainmenu>(menu);
		Add<callAds>(Make("callAds", null, 0, 0, 0));
	}

	public static void Level1()
	{
		NewSkin();
		GameObject prefabs = Make("Prefabs", null, 0, -100, 0);
		// Prefabs is inactive, so each object under it is inactive in the hierarchy and
		// GameObject.Find skips it. Instantiate's copies take no parent and so are active.
		prefabs.SetActive(false);

		GameObject train = Make("loopingbahn_zug1", null, 0, 0, 0);
		train.AddComponent<Animation>();
		// The name holds two spaces and is matched exactly, spaces included.
		GameObject wagon = Make("wagen  1", train.transform, 0, 0.5f, 0);
		Box(wagon, 1.5f, 1, 2);
		// Kinematic, so Physics.Step neither applies gravity to the wagon nor moves it by its
		// velocity.
		wagon.AddComponent<Rigidbody>().isKinematic = true;
		wagon.AddComponent<AudioSource>();
		itemscollision items = Add<itemscollision>(wagon);
		Add<soundshandling>(wagon);

		// The dual rig looks ahead through Camera1; the single rider is turned so that steering
		// right moves it toward turn's rightRange.
		GameObject control1 = Make("control1", train.transform, 0, 0, 0);
		// Both control rigs start inactive, and every object beneath them is inactive with them;
		// prefernces holds a reference to each rig.
		control1.SetActive(false);
		GameObject cam2 = Make("cam2", control1.transform, 0, 1.5f, 0);
		Rider(cam2);
		GameObject camera1 = Make("Camera1", control1.transform, 0, 1.5f, 0);
		camera1.AddComponent<Camera>();
		GameObject control2 = Make("control2", train.transform, 0, 0, 0);
		control2.transform.localRotation = Quaternion.Euler(0, 180, 0);
		control2.SetActive(false);
		GameObject rider = Make("GameObject", control2.transform, 0, 1.5f, 0);
		// Two half turns about y cancel, so the rider faces as the train does. The local offset
		// (0, 1.5, 0) lies on the turn's axis and is unchanged.
		rider.transform.localRotation = Quaternion.Euler(0, 180, 0);
		Rider(rider);
		Add<turn>(rider);
		GameObject mainCamera = Make("Main Camera", rider.transform, 0, 0, 0, "MainCamera");
		mainCamera.AddComponent<Camera>();

		GameObject effect = Make("effect", null, 0, 1.5f, 3);
		GameObject black = Make("black effect", prefabs.transform, 0, 0, 0);
		// Make runs inside the loop, so each tap gets its own five colour prefabs (two objects
		// named "blue effect", and so on). The effect and the black prefab are shared.
		foreach (tap t in new[] { cam2.GetComponent<tap>(), rider.GetComponent<tap>() }) {
			t.effect = effect;
			t.prefebblue = Make("blue effect", prefabs.transform, 0, 0, 0);
			t.prefebwhite = Make("white effect", prefabs.transform, 0, 0, 0);
			t.prefebyellow = Make("yellow effect", prefabs.transform, 0, 0, 0);
			t.prefebgreen = Make("green effect", prefabs.transform, 0, 0, 0);
			t.prefebred = Make("red effect", prefabs.transform, 0, 0, 0);
			t.prefebblack = black;
		}

		GameObject gui = Make("SimpleGUI", null, 0, 0, 0);
		gui.AddComponent<AudioSource>();
		GameObject score = Make("score", prefabs.transform, 0, 0, 0);
		Add<scorecounter>(score);
		// score sits under the inactive Prefabs and reaches SimpleGUI only as its scoreprefab.
		Add<SimpleGUI>(gui).scoreprefab = score;
		Add<MouseLock>(Make("MouseLock", null, 0, 0, 0));
		Add<restart>(Make("restart", null, 0, 0, 0));
		GameObject ambience = Make("ambience", null, 0, 0, 0);
		ambience.AddComponent<AudioSource>();
		Add<sounds>(ambience);

		prefernces preferences = Add<prefernces>(Make("prefernces", null, 0, 0, 0));
		preferences.control1 = control1;
		preferences.control2 = control2;
		preferences.cam1 = camera1;
		preferences.cam2 = cam2;
		preferences.cam3 = mainCamera;
		// Missions 1 to 3 hold 39, 64 and 80 coloured balloons, each with one black balloon added.
		preferences.Level1pack = Pack(1, 39, black);
		preferences.Level2pack = Pack(2, 64, black);
		preferences.Level3pack = Pack(3, 80, black);

		// Along the track, in the order the train meets them.
		Trigger("sound1", "sound1", 14);
		Trigger("sound2", "sound2", 15);
		Trigger("Cotton", "Cotton", 20);
		Trigger("diamond", "diamond", 22);
		Trigger("Coin", "Coin", 24);
		Trigger("health", "health", 26);
		Trigger("Avoid", "Avoid", 28);
		Trigger("setactivation", "setactivation", 30);
		// Each Set returns an inactive holder, so its pickup trigger stays out of play until the
		// holder is made active.
		items.item1 = Set("item1", "Coin", 32);
		items.item2 = Set("item2", "diamond", 34);
		items.item3 = Set("item3", "Cotton", 36);
		Trigger("setactivation 2", "setactivation", 38);
		Trigger("sound3", "sound3", 40);
		// Box reuses the collider that Trigger added and widens it to 10 by 10.
		Box(Trigger("Level Completion trigger", "Untagged", 60), 10, 10, 1);
		// Waypoints 1 to 3 stand at z 20, 40 and 60.
		for (int i = 1; i <= 3; i++) Add<WaypointScript>(Make("waypoint " + i, null, 0, 0, 20 * i)).index = i;

		GameObject wireframe = Make("Wireframe Camera", null, 0, 20, -20);
		wireframe.AddComponent<Camera>();
		Add<weldazo.CameraWireframe>(wireframe).doEffect = true;

		// A car body on two wheels over the ground, away from the track; wheel1 sits lower.
		Box(Make("ground", null, 100, -0.5f, 0), 10, 1, 10);
		// The ground's top is at y 0. wheel1 starts 0.3 above it and wheel2 0.5 above it. With
		// Wheel's default travel of 0.5, wheel1 starts 0.4 compressed. The hit for wheel2 at
		// exactly 0.5 is not nearer than the ray's reach, so wheel2 starts at 0.
		GameObject body = Make("body", null, 100, 0.6f, 0);
		body.AddComponent<Rigidbody>().mass = 1000;
		Add<AerodynamicResistance>(body);
		AntiRollBar bar = Add<AntiRollBar>(body);
		bar.wheel1 = Add<Wheel>(Make("wheel1", body.transform, -0.8f, -0.3f, 0));
		bar.wheel2 = Add<Wheel>(Make("wheel2", body.transform, 0.8f, -0.1f, 0));
	}

	// The balloons of one mission, in rows across the view 12 ahead; the centre line stays clear.
	// The row in the wagon's path rises once the wagon hits it (balloonmovement), and the last
	// balloon is black. A balloon under an Avoid obstacle rises by itself (move) into it
	// (instantiation).
	static GameObject Pack(int mission, int coloured, GameObject black)
	{
		GameObject pack = Make("Level" + mission + "pack", null, 0, 0, 0);
		GameObject row = null;
		// i runs to coloured inclusive, so mission 1 makes 40 balloons, and the last one (i 39) is
		// black.
		for (int i = 0; i <= coloured; i++) {
			// A new row starts every 14 balloons. Row r (counting from 0, by integer division)
			// sits at y 1.5 + (r − 2.5) × 1.6, so rows 0 to 2 lie at −2.5, −0.9 and 0.7.
			if (i % 14 == 0) row = Make("row " + (i / 14 + 1), pack.transform, 0, 1.5f + (i / 14 - 2.5f) * 1.6f, 12);
			string colour = i == coloured ? "black" : colours[i % 5];
			// Columns sit at (i % 14 − 6.5) × 1.6, from −10.4 to 10.4. The two middle columns are
			// at ±0.8 with boxes 1 wide, so x −0.3 to 0.3 is free.
			GameObject balloon = Balloon(colour + " " + (i + 1), colour, row.transform, (i % 14 - 6.5f) * 1.6f, 0, 0);
			// i 34 is the seventh balloon of row 2 (counting from 0), at x −0.8 and y 0.7,
			// coloured colours[4], red. Every mission has more than 34 coloured balloons, so it is
			// never the black one.
			if (i == 34) Add<balloonmovement>(balloon);
		}
		GameObject rising = Make("rising balloon", pack.transform, 8, 1, 20);
		GameObject blue = Balloon("rising blue", "blue", rising.transform, 0, 0, 0);
		blue.AddComponent<Rigidbody>().isKinematic = true;
		Add<move>(blue);
		Add<instantiation>(blue).prefebblack = black;
		// The obstacle sits 3 above the rising balloon at (8, 1, 20).
		Box(Make("obstacle", pack.transform, 8, 4, 20, "Avoid"), 1, 1, 1);
		return pack;
	}

	static GameObject Balloon(string name, string colour, Transform parent, float x, float y, float z)
	{
		// The balloon's tag is its colour, black included.
		GameObject balloon = Make(name, parent, x, y, z, colour);
		Box(balloon, 1, 1, 1);
		return balloon;
	}

	static void Rider(GameObject rider)
	{
		Box(rider, 1, 1, 1);
		rider.AddComponent<Rigidbody>().isKinematic = true;
		rider.AddComponent<AudioSource>();
		Add<tap>(rider);
	}

	static GameObject Trigger(string name, string tag, float z)
	{
		// Each trigger is a 1 by 1 by 1 box centred 0.5 up on the track line at x 0, tagged as
		// given.
		GameObject trigger = Make(name, null, 0, 0.5f, z, tag);
		Box(trigger, 1, 1, 1);
		return trigger;
	}

	static GameObject Set(string name, string pickup, float z)
	{
		GameObject set = Make(name, null, 0, 0, 0);
		set.SetActive(false);
		// The trigger is made at the root and then moved under the holder, which is at the origin,
		// so the trigger's place is unchanged. It is named for both, as "item1 Coin", and tagged
		// with the pickup.
		Trigger(name + " " + pickup, pickup, z).transform.SetParent(set.transform);
		return set;
	}

	static void NewSkin()
	{
		// There are 28 styles, named style0 to style27.
		skin = new GUISkin { name = "skin", customStyles = new GUIStyle[28] };
		for (int i = 0; i < 28; i++) skin.customStyles[i] = new GUIStyle { name = "style" + i };
	}

	static GameObject Make(string name, Transform parent, float x, float y, float z, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		// The parent is set before the position so that x, y and z count from the parent.
		o.transform.SetParent(parent);
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	static Collider Box(GameObject o, float x, float y, float z)
	{
		// Reusing an existing collider lets Box resize one that Trigger or Balloon already added.
		Collider box = o.GetComponent<Collider>() ?? o.AddComponent<Collider>();
		box.size = new Vector3(x, y, z);
		return box;
	}

	// Adds the script and fills its art, sound and skin fields as the scene file would.
	static T Add<T>(GameObject o) where T : MonoBehaviour, new()
	{
		T script = o.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields()) {
			// typeof(T).GetFields() sees public fields only. Static fields and fields the script's
			// own initialiser already set are left as they are.
			if (field.IsStatic || field.GetValue(script) != null) continue;
			if (field.FieldType == typeof(GUISkin)) field.SetValue(script, skin);
			if (field.FieldType == typeof(Texture)) field.SetValue(script, new Texture { name = field.Name });
			if (field.FieldType == typeof(Texture2D)) field.SetValue(script, new Texture2D { name = field.Name });
			if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
		}
		return script;
	}
}
