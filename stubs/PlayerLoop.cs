// Stand-in for Unity's player loop, scene loading, Time, Application, AsyncOperation and Debug.
// The example registers its scene builders here and drives it frame by frame. Not Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float time;
		}

		public const float frameTime = 0.02f;
		public static List<GameObject> objects = new List<GameObject>();
		public static List<Invocation> invokes = new List<Invocation>();
		public static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		public static List<string> log = new List<string>();
		public static List<string> drawn = new List<string>();
		public static List<string> renders = new List<string>();
		public static bool quit;
		static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static int pendingLevel = -1;
		internal static AsyncOperation loading;
		static float fixedTime;
		static double scaledTime;
		// What falls due within a frame's rounding is due now.
		const float rounding = 0.0001f;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		internal static int IndexOf(string name)
		{
			return scenes.FindIndex(s => s.Key == name);
		}

		internal static void Load(int index)
		{
			pendingLevel = index;
		}

		// Loads build index 0, as Unity does when the game starts.
		public static void Start()
		{
			quit = false;
			Time.timeScale = 1f;
			pendingLevel = 0;
			LoadPending();
		}

		public static void Frame()
		{
			// Each frame advances a fixed 0.02 s scaled by timeScale in this stub, unlike Unity,
			// where deltaTime follows the real time the frame took.
			Time.deltaTime = frameTime * Time.timeScale;
			scaledTime += Time.deltaTime;
			Time.time = (float)scaledTime;
			StartComponents();
			for (fixedTime += Time.deltaTime; fixedTime >= frameTime * 0.999f; fixedTime -= frameTime) {
				Time.deltaTime = frameTime;
				Call("FixedUpdate");
				Physics.Step(frameTime);
				Time.deltaTime = frameTime * Time.timeScale;
				StartComponents();
			}
			Call("Update");
			foreach (Invocation due in invokes.Where(i => i.time <= Time.time + rounding).ToList()) {
				invokes.Remove(due);
				if (!due.target.destroyed) Send(due.target, due.method);
			}
			renders.Clear();
			foreach (Camera camera in Live<Camera>()) {
				CallOn(camera.gameObject, "OnPreRender");
				renders.Add(camera.gameObject.name + (GL.wireframe ? " wireframe" : " solid"));
				CallOn(camera.gameObject, "OnPostRender");
			}
			drawn.Clear();
			Call("OnGUI");
			EndFrame();
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / frameTime) && !quit; i++) Frame();
		}

		// Components of active objects, in the order they were made; enabled ones only, for behaviours.
		public static List<T> Live<T>() where T : Component
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>())
				.Where(c => !(c is Behaviour) || (c as Behaviour).enabled).ToList();
		}

		static void StartComponents()
		{
			List<MonoBehaviour> fresh;
			while ((fresh = Live<MonoBehaviour>().Where(m => !m.started).ToList()).Count > 0) {
				foreach (MonoBehaviour m in fresh) {
					m.started = true;
					Send(m, "Start");
				}
			}
		}

		static void Call(string method)
		{
			foreach (MonoBehaviour m in Live<MonoBehaviour>()) {
				if (m.started && !m.destroyed && m.enabled && m.gameObject.activeInHierarchy) Send(m, method);
			}
		}

		static void CallOn(GameObject target, string method)
		{
			foreach (MonoBehaviour m in target.components.OfType<MonoBehaviour>().ToList()) {
				if (m.enabled) Send(m, method);
			}
		}

		// Lifecycle methods are private and found by name, as Unity finds them.
		static void Send(MonoBehaviour target, string method, params object[] args)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null || info.GetParameters().Length != args.Length) return;
			try {
				info.Invoke(target, args);
			} catch (TargetInvocationException e) {
				log.Add("Exception in " + target.GetType().Name + "." + method + ": " + e.InnerException);
			}
		}

		static void EndFrame()
		{
			foreach (KeyValuePair<Object, float> due in destroys.Where(d => d.Value <= Time.time + rounding).ToList()) {
				destroys.Remove(due);
				if (due.Key is GameObject) {
					Remove((GameObject)due.Key);
				} else if (due.Key is Component) {
					due.Key.destroyed = true;
					((Component)due.Key).gameObject.components.Remove((Component)due.Key);
				}
			}
			if (loading != null) {
				// Progress grows by 0.25 a frame here, so the scene loads at the end of the fourth
				// frame; in Unity it follows the actual loading work.
				loading.progress = Math.Min(1f, loading.progress + 0.25f);
				if (loading.progress >= 1f) pendingLevel = loading.level;
			}
			Input.EndFrame();
			LoadPending();
		}

		static void Remove(GameObject target)
		{
			foreach (Transform child in target.transform.children.ToArray()) Remove(child.gameObject);
			target.transform.SetParent(null);
			target.destroyed = true;
			foreach (Component c in target.components) c.destroyed = true;
			objects.Remove(target);
		}

		// The scene's objects go, the named or numbered scene is built; statics keep their values.
		static void LoadPending()
		{
			if (pendingLevel < 0) return;
			int index = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject o in objects.ToList()) Remove(o);
			invokes.Clear();
			destroys.Clear();
			touching.Clear();
			loading = null;
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			scenes[index].Value();
		}

		// Each fixed step: bodies move, then colliders that start to overlap, where one object has a
		// Rigidbody, send OnCollisionEnter to the scripts on both objects.
		internal static void Collide()
		{
			List<Collider> colliders = Live<Collider>();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider a in colliders) {
				if (a.GetComponent<Rigidbody>() == null) continue;
				foreach (Collider b in colliders) {
					if (a == b || !a.Overlaps(b) || now.Contains((b, a))) continue;
					now.Add((a, b));
					if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
					// Only OnCollisionEnter is sent in this stub; Unity also sends OnCollisionStay
					// and OnCollisionExit.
					Collide(a.gameObject, b.gameObject);
					Collide(b.gameObject, a.gameObject);
				}
			}
			touching = now;
		}

		// Collision messages reach disabled scripts too, as in Unity.
		static void Collide(GameObject target, GameObject other)
		{
			foreach (MonoBehaviour m in target.components.OfType<MonoBehaviour>().ToList()) {
				Send(m, "OnCollisionEnter", new Collision { gameObject = other });
			}
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
		public static float time;
	}

	public static class Application
	{
		public static bool isEditor;
		public static int loadedLevel;
		public static string loadedLevelName;

		public static void LoadLevel(int index)
		{
			PlayerLoop.Load(index);
		}

		public static void LoadLevel(string name)
		{
			// An unregistered name gives -1 here, which clears any pending load and loads nothing;
			// Unity logs an error for a scene that is not in the build.
			PlayerLoop.Load(PlayerLoop.IndexOf(name));
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			PlayerLoop.loading = new AsyncOperation { level = PlayerLoop.IndexOf(levelName) };
			return PlayerLoop.loading;
		}

		public static void Quit()
		{
			PlayerLoop.quit = true;
		}
	}

	public class AsyncOperation
	{
		public float progress;
		internal int level;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			PlayerLoop.log.Add("" + message);
		}

		/// <summary>
		/// Draws nothing in this stub, unlike Unity, which draws the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}
}
