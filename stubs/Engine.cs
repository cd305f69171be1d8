// Stand-in for the Unity engine: the frame loop that the host runs, input, scenes and saved settings.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>The engine's part, for the host: runs frames over the live objects.</summary>
	public static class Engine
	{
		static float physicsTime;

		/// <summary>The waiting coroutines count the frame, then Start once for each new active script, FixedUpdate once for each whole physics step that the time has reached (none in a shorter frame), Update and OnGUI; then the agents move and the frame's input is forgotten.</summary>
		public static void Frame(float deltaTime = 0.02f)
		{
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> scripts = GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour s in scripts.Where(s => s.gameObject.live))
				s.RunCoroutines();
			foreach (MonoBehaviour s in scripts.Where(s => Running(s) && !s.started)) {
				s.started = true;
				s.Call("Start");
			}
			int steps = 0;
			for (physicsTime += deltaTime; physicsTime >= Time.fixedDeltaTime; physicsTime -= Time.fixedDeltaTime)
				steps++;
			foreach (string message in Enumerable.Repeat("FixedUpdate", steps).Concat(new[] { "Update", "OnGUI" }))
				foreach (MonoBehaviour s in scripts.Where(s => Running(s) && s.started))
					s.Call(message);
			foreach (NavMeshAgent agent in GameObject.all.Where(g => g.live).SelectMany(g => g.components.OfType<NavMeshAgent>()).ToList())
				if (agent.enabled)
					agent.Advance(deltaTime);
			Input.Clear();
		}

		/// <summary>Empties the scene, the saved settings and the requested scene.</summary>
		public static void Reset()
		{
			GameObject.all.Clear();
			physicsTime = 0;
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = null;
			Application.loadedLevel = -1;
			Input.Clear();
		}

		static bool Running(MonoBehaviour s) { return s.enabled && s.gameObject.live; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; } = 0.02f;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, Return, Escape, Mouse0 }

	public static class Input
	{
		static readonly HashSet<string> pressed = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;

		/// <summary>For the host: holds a key (by its KeyCode name) or a button (such as "Fire1") down for the next frame.</summary>
		public static void Press(string keyOrButton) { pressed.Add(keyOrButton.ToLowerInvariant()); }
		/// <summary>For the host: an axis value (such as "Mouse X") for the next frame.</summary>
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		/// <summary>For the host: a mouse click at this position in the next frame.</summary>
		public static void Click(float x, float y)
		{
			mousePosition = new Vector3(x, y, 0);
			Press(KeyCode.Mouse0.ToString());
		}

		public static bool GetKey(string name) { return pressed.Contains(name.ToLowerInvariant()); }
		public static bool GetKeyDown(KeyCode key) { return GetKey(key.ToString()); }
		public static bool GetButtonDown(string buttonName) { return GetKey(buttonName); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }

		internal static void Clear()
		{
			pressed.Clear();
			axes.Clear();
		}
	}

	public static class GUI
	{
		/// <summary>True in a frame where the host clicked inside the button.</summary>
		public static bool Button(Rect position, string text) { return Input.GetKeyDown(KeyCode.Mouse0) && position.Contains(Input.mousePosition); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; } = -1;
		public static event Action quitting;

		/// <summary>Records the requested scene: there are no scene files to load.</summary>
		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static void LoadLevel(int index) { loadedLevel = index; }
		public static void Quit() { quitting?.Invoke(); }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Cursor
	{
		public static bool visible;
	}
}
