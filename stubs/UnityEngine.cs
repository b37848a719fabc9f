// Stand-in for the Unity engine (UnityEngine, UnityEngine.Events, UnityEngine.UI): only the members
// that the project calls, and Engine, the frame loop through which the example does the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// This stub removes the component at once and accepts only components, since anything else
		/// fails the cast. Unity destroys the object after the current Update loop and also accepts
		/// GameObjects.
		/// </summary>
		public static void Destroy(Object obj)
		{
			var component = (Component)obj;
			component.gameObject.components.Remove(component);
			Engine.live.Remove(component as MonoBehaviour);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class ScriptableObject : Object { }

	public class GameObject : Object
	{
		internal readonly List<Component> components = new();
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		/// <summary>
		/// Here activeSelf is only a flag: Engine still calls Start, Update and messages on an
		/// inactive object's behaviours, which Unity does not do.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				Engine.live.Add(behaviour);
				Engine.Call(behaviour, "Awake");
			}
			return component;
		}
	}

	public class Transform : Component, IEnumerable
	{
		readonly List<Transform> children = new();

		/// <summary>
		/// This stub only appends the transform to the new parent: it stays in its old parent's
		/// children, and a null parent throws. Unity instead moves the transform and treats null as
		/// the scene root.
		/// </summary>
		public void SetParent(Transform parent) => parent.children.Add(this);
		public Transform Find(string path) => path.Split('/').Aggregate(this, (t, name) => t?.children.Find(c => c.name == name));
		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}

	public class Camera : Component
	{
		public static Camera main { get; private set; }
		public Camera() => main = this;
	}

	public class Canvas : Component
	{
		public Camera worldCamera;
	}

	public class AudioSource : Component
	{
		// Playing from the start, as a source with a clip and playOnAwake does.
		public bool isPlaying { get; private set; } = true;
		public void Play() => isPlaying = true;
		public void Pause() => isPlaying = false;
	}

	public class AndroidJavaObject { }

	public enum ScreenOrientation { Portrait, AutoRotation }

	public static class Screen
	{
		public static ScreenOrientation orientation = ScreenOrientation.AutoRotation;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static string version => "1.0";
		// The folder comes from the setting PERSISTENT_DATA_PATH, else "save" in the working folder.
		public static string persistentDataPath => Directory.CreateDirectory(Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? "save").FullName;
		public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
	}

	public static class PlayerPrefs
	{
		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

		static Dictionary<string, string> Read() =>
			File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new();

		public static string GetString(string key) => Read().GetValueOrDefault(key, "");
		public static int GetInt(string key) => int.TryParse(GetString(key), out var value) ? value : 0;
		public static void SetInt(string key, int value) => SetString(key, value.ToString());

		public static void SetString(string key, string value)
		{
			var prefs = Read();
			prefs[key] = value;
			File.WriteAllText(FilePath, JsonSerializer.Serialize(prefs));
		}
	}

	public static class JsonUtility
	{
		internal static readonly JsonSerializerOptions options = new() { IncludeFields = true };
		public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
	}

	public static class Engine
	{
		internal static readonly List<MonoBehaviour> live = new();

		// The project's types, for lookups by name as the engine and its plug-ins make them.
		internal static IEnumerable<Type> Types => AppDomain.CurrentDomain.GetAssemblies()
			.Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == typeof(Engine).Assembly.GetName().Name))
			.SelectMany(a => a.GetTypes());

		public static void LoadScene() => live.Clear();

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (var behaviour in live.ToArray())
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			foreach (var behaviour in live.ToArray())
				if (live.Contains(behaviour)) Call(behaviour, "Update");
		}

		public static void Send(string message, params object[] args)
		{
			foreach (var behaviour in live.ToArray()) Call(behaviour, message, args);
		}

		internal static void Call(MonoBehaviour behaviour, string method, params object[] args) =>
			behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, args);
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		event Action calls;
		public void AddListener(Action call) => calls += call;
		public void Invoke() => calls?.Invoke();
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Button : Component
	{
		public Events.UnityEvent onClick = new();
	}
}
