// Stand-in for the Unity engine: time, screen, input, levels, saved values, the log, and the
// player loop through which a host (the example, the tests) registers scenes, gives input and
// runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		public static float time { get { return (float)now; } }

		/// <summary>
		/// The frame's step times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }

		public static float smoothDeltaTime { get { return deltaTime; } }

		public static float timeScale { get; set; } = 1;

		/// <summary>
		/// Whether the scaled time has come to at, give or take rounding.
		/// </summary>
		internal static bool Reached(double at) {
			return now + 1e-6 >= at;
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 800;
		public static int height { get; private set; } = 480;

		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		UpArrow
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>
	/// The host sets the mouse, the touches and any held button, axis or key; they hold until it
	/// changes them.
	/// </summary>
	public static class Input
	{
		static Vector3 mouse;
		static bool held;
		static bool wasHeld;
		internal static bool pressedNow;
		internal static bool releasedNow;
		static Touch[] current = new Touch[0];
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool multiTouchEnabled { get; set; }
		public static Vector3 mousePosition { get { return mouse; } }
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static int touchCount { get { return current.Length; } }

		/// <summary>
		/// True only in the frame in which the press begins.
		/// </summary>
		public static bool GetMouseButtonDown(int button) {
			return button == 0 && pressedNow;
		}

		public static Touch GetTouch(int index) {
			return current[index];
		}

		public static float GetAxis(string axisName) {
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		public static bool GetButton(string buttonName) {
			return GetAxis(buttonName) != 0;
		}

		public static bool GetKey(KeyCode key) {
			return GetAxis(key.ToString()) != 0;
		}

		public static void SetMouse(Vector3 position, bool pressed) {
			mouse = position;
			held = pressed;
		}

		public static void SetTouches(params Touch[] touches) {
			current = touches;
		}

		/// <summary>
		/// Holds a button, axis or key (by its KeyCode name) at value; 0 lets it go.
		/// </summary>
		public static void SetAxis(string name, float value) {
			axes[name] = value;
		}

		internal static void NextFrame() {
			pressedNow = held && !wasHeld;
			releasedNow = !held && wasHeld;
			wasHeld = held;
		}

		internal static void Reset() {
			SetMouse(Vector3.zero, false);
			wasHeld = false;
			current = new Touch[0];
			axes.Clear();
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// At the end of the frame every object goes and scene level is built.
		/// </summary>
		public static void LoadLevel(int index) {
			PlayerLoop.loads.Add(new KeyValuePair<int, bool>(index, false));
		}

		/// <summary>
		/// At the end of the frame scene level is built beside what is there.
		/// </summary>
		public static void LoadLevelAdditive(int index) {
			PlayerLoop.loads.Add(new KeyValuePair<int, bool>(index, true));
		}

		/// <summary>
		/// A local build holds every level.
		/// </summary>
		public static float GetStreamProgressForLevel(int levelIndex) {
			return 1;
		}
	}

	/// <summary>
	/// Saved values, kept in memory.
	/// </summary>
	public class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// The art is not in the repository: a blank placeholder of that name, in the scene only
		/// once instantiated.
		/// </summary>
		public static Object Load(string path) {
			return new GameObject(path, false);
		}
	}

	/// <summary>
	/// The host's side of the engine: scene builders by build index, and frames run one by one.
	/// </summary>
	public static class PlayerLoop
	{
		internal sealed class Invoke
		{
			internal readonly MonoBehaviour owner;
			internal readonly string methodName;
			internal double at;
			readonly float rate;

			internal Invoke(MonoBehaviour owner, string methodName, double at, float rate) {
				this.owner = owner;
				this.methodName = methodName;
				this.at = at;
				this.rate = rate;
			}

			internal void Run() {
				if (owner.gameObject.active && Time.Reached(at)) {
					at += rate;
					Call(owner, methodName, new object[0]);
				}
			}
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<MonoBehaviour> toAwake = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invoke> invokes = new List<Invoke>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<KeyValuePair<int, bool>> loads = new List<KeyValuePair<int, bool>>();
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly List<GameObject> pressed = new List<GameObject>();
		internal static int frame;

		/// <summary>
		/// Builds scene level when it is loaded, as its scene file would.
		/// </summary>
		public static void Register(int level, Action build) {
			builders[level] = build;
		}

		/// <summary>
		/// An empty scene at level 0, time 0, no input, 800 x 480; saved values and registered
		/// scenes stay.
		/// </summary>
		public static void Reset() {
			EndScene();
			destroyQueue.Clear();
			loads.Clear();
			frame = 0;
			Time.now = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.Reset();
			Screen.SetResolution(800, 480, true);
			Application.loadedLevel = 0;
		}

		static void EndScene() {
			scene.ForEach(g => g.destroyed = true);
			scene.Clear();
			toAwake.Clear();
			toStart.Clear();
			coroutines.Clear();
			invokes.Clear();
			pressed.Clear();
		}

		public static void Run(int frames = 1, float step = 0.02f) {
			for (int i = 0; i < frames; i++)
				Frame(step);
		}

		static void Frame(float step) {
			frame++;
			Time.deltaTime = step * Time.timeScale;
			Time.now += Time.deltaTime;
			Input.NextFrame();
			toAwake.RemoveAll(b => b.gameObject.destroyed);
			foreach (MonoBehaviour b in toAwake.ToArray()) {
				if (b.gameObject.active) {
					toAwake.Remove(b);
					toStart.Add(b);
					Call(b, "Awake", new object[0]);
				}
			}
			foreach (MonoBehaviour b in toStart.ToArray()) {
				if (b.gameObject.active && b.enabled) {
					toStart.Remove(b);
					b.started = true;
					IEnumerator routine = Call(b, "Start", new object[0]) as IEnumerator;
					if (routine != null)
						b.StartCoroutine(routine);
				}
			}
			if (Time.timeScale > 0)
				Send("FixedUpdate");
			MouseMessages();
			Send("Update");
			coroutines.ToList().ForEach(c => c.Resume());
			coroutines.RemoveAll(c => c.done);
			invokes.RemoveAll(i => i.owner.gameObject.destroyed);
			invokes.ToList().ForEach(i => i.Run());
			Send("LateUpdate");
			Send("OnGUI");
			foreach (Object o in destroyQueue) {
				o.destroyed = true;
				if (o is GameObject)
					scene.Remove((GameObject)o);
				else
					((Component)o).gameObject.components.Remove((Component)o);
			}
			destroyQueue.Clear();
			foreach (KeyValuePair<int, bool> load in loads.ToArray()) {
				if (!load.Value) {
					EndScene();
					Application.loadedLevel = load.Key;
				}
				Action build;
				if (builders.TryGetValue(load.Key, out build))
					build();
			}
			loads.Clear();
		}

		/// <summary>
		/// OnMouseDown goes to the objects whose GUITexture is under the mouse as the button goes
		/// down, and OnMouseUp to the same objects as it goes up.
		/// </summary>
		static void MouseMessages() {
			if (Input.pressedNow) {
				pressed.Clear();
				pressed.AddRange(scene.Where(g => g.active && g.guiTexture != null && g.guiTexture.HitTest(Input.mousePosition)));
				pressed.ForEach(g => g.SendMessage("OnMouseDown"));
			}
			if (Input.releasedNow) {
				pressed.Where(g => !g.destroyed).ToList().ForEach(g => g.SendMessage("OnMouseUp"));
				pressed.Clear();
			}
		}

		/// <summary>
		/// The message goes to every started, enabled behaviour on an active object.
		/// </summary>
		static void Send(string message) {
			foreach (GameObject g in scene.ToArray())
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour && ((MonoBehaviour)c).started && ((MonoBehaviour)c).enabled && g.active && !g.destroyed && !c.destroyed)
						Call(c, message, new object[0]);
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// Calls the method of that name and number of arguments, as the engine finds messages, if
		/// the component has one.
		/// </summary>
		internal static object Call(Component target, string methodName, object[] args) {
			string key = target.GetType().FullName + "." + methodName + "/" + args.Length;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method)) {
				method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
				methods[key] = method;
			}
			return method == null ? null : method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
