// Stand-in for the Unity engine: only the members the game's scripts call, plus Engine, the
// host's side (frames, clock, fresh state). No rendering; time moves only when Engine.Step runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			if (obj is GameObject go && !go.destroyed)
			{
				go.destroyed = true;
				Engine.objects.Remove(go);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (target is GameObject go) Engine.kept.Add(go);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public class Transform
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class GameObject : Object
	{
		public string name;
		public readonly Transform transform = new Transform();
		public bool activeSelf = true;
		internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		/// <summary>Runs the component's Awake at once and its Start before the next frame.</summary>
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			component.Call("Awake");
			Engine.starts.Add(component);
			return component;
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((Engine.time + time, this, methodName));
		}

		internal void Call(string method)
		{
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	/// <summary>The host's side of the engine: the loaded objects, the clock and the frames.</summary>
	public static class Engine
	{
		public static float time;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static readonly List<MonoBehaviour> starts = new List<MonoBehaviour>();
		internal static readonly List<(float at, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();

		public static int pendingStarts { get { return starts.Count; } }

		/// <summary>One frame: the pending Starts, the Invokes whose time has come, then every Update.</summary>
		public static void Step(float seconds = 1 / 60f)
		{
			time += seconds;
			MonoBehaviour[] starting = starts.ToArray();
			starts.Clear();
			foreach (MonoBehaviour component in starting)
				if (!component.gameObject.destroyed) component.Call("Start");
			foreach (var due in invokes.Where(i => i.at <= time).OrderBy(i => i.at).ToList())
			{
				invokes.Remove(due);
				if (!due.target.gameObject.destroyed) due.target.Call(due.method);
			}
			foreach (MonoBehaviour component in objects.ToList().SelectMany(o => o.components.ToList()))
				if (!component.gameObject.destroyed) component.Call("Update");
		}

		/// <summary>A fresh install: no objects, no saved values, no purchases, no ads, clock at 0.</summary>
		public static void Reset()
		{
			time = 0;
			objects.Clear();
			kept.Clear();
			starts.Clear();
			invokes.Clear();
			PlayerPrefs.values.Clear();
			SceneManagement.SceneManager.Reset();
			Prime31.GoogleIAB.Reset();
			Prime31.AdMobAndroid.Reset();
		}
	}

	/// <summary>Kept in memory for the process, so each start is a fresh install.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static void SetInt(string key, int value) { values[key] = value; }
		public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string activeScene { get; private set; }

		/// <summary>Told of each scene load, so that the host can make that scene's objects.</summary>
		public static event Action<string> sceneLoaded;

		public static void LoadScene(string sceneName)
		{
			foreach (GameObject go in Engine.objects.Where(o => !Engine.kept.Contains(o)).ToList())
				Object.Destroy(go);
			activeScene = sceneName;
			sceneLoaded?.Invoke(sceneName);
		}

		internal static void Reset()
		{
			activeScene = null;
			sceneLoaded = null;
		}
	}
}

namespace UnityEngine.UI
{
	// Only a using line names this namespace.
	internal class Placeholder { }
}
