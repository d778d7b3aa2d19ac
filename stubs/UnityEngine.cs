// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts call, kept in
// memory with nothing drawn or played, plus Engine, through which the host program and the tests run
// frames, pass input and load levels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's Object, == is not overloaded here, so a destroyed object still compares
	/// unequal to null.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Destruction happens at once here, components and OnDestroy included, whereas Unity
		/// delays it until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj == null || obj.destroyed)
				return;
			obj.destroyed = true;
			(obj as MonoBehaviour)?.Receive("OnDestroy", null);
			if (obj is Component component)
				component.gameObject.components.Remove(component);
			else if (obj is GameObject gameObject)
			{
				GameObject.live.Remove(gameObject);
				foreach (var each in gameObject.components.ToArray())
					Destroy(each);
			}
		}

		public static Object[] FindObjectsOfType(Type type) => GameObject.live.SelectMany(each => each.components).Where(type.IsInstanceOfType).ToArray();

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			live.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
			foreach (var type in components)
				AddComponent(type);
		}

		public Transform transform { get; }
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

		public static GameObject Find(string name) => live.Find(each => each.name == name);

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Calls the method of that name, private ones too, on each MonoBehaviour of this object.
		/// </summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
				received |= behaviour.Receive(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException(name + " has no receiver for " + methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public sealed class Transform : Component
	{
		public Vector3 position;
		/// <summary>
		/// Stored as given, so a set -20 reads back as -20, whereas Unity keeps a rotation and
		/// reads eulerAngles back in the range 0 to 360.
		/// </summary>
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public sealed class Renderer : Component
	{
		public int sortingOrder;
	}

	public sealed class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Nothing is played, and isPlaying stays true until Stop, whereas in Unity it turns false
		/// when a non-looping clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public sealed class BoxCollider : Component
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored and nothing is added, whereas Unity adds the required component when
		/// the script is added.
		/// </summary>
		public RequireComponent(Type type)
		{
		}
	}

	public class MonoBehaviour : Component
	{
		sealed class Routine
		{
			public IEnumerator body;
			public int frame;
			public float time;
		}

		readonly List<Routine> routines = new List<Routine>();
		internal bool started;

		public void StartCoroutine(string methodName) => Receive(methodName, null);

		/// <summary>
		/// Runs the routine to its first yield; yield return null resumes it next frame, WaitForSeconds
		/// after that many seconds of game time.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Advance(new Routine { body = routine });

		void Advance(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			routine.frame = Time.frameCount + 1;
			routine.time = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
			if (!routines.Contains(routine))
				routines.Add(routine);
		}

		internal void RunCoroutines()
		{
			foreach (var routine in routines.ToArray())
				if (!destroyed && Time.frameCount >= routine.frame && Time.time >= routine.time)
					Advance(routine);
		}

		internal bool Receive(string methodName, object value)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			var parameters = method.GetParameters();
			var args = parameters.Length == 0 ? null : new[] { Convert.ChangeType(value, parameters[0].ParameterType) };
			if (method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
				StartCoroutine(routine);
			return true;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right => new Vector3(1, 0, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
	}

	public static class Mathf
	{
		public static float Repeat(float t, float length) => Math.Clamp(t - (float)Math.Floor(t / length) * length, 0f, length);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode { Escape }

	/// <summary>
	/// Set by whoever drives the engine.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) => held.Contains(key);
	}

	public static class Screen
	{
		public static bool showCursor = true;
		/// <summary>
		/// Fixed here, whereas Unity reports the actual screen or window size.
		/// </summary>
		public static int width => 1024;
		public static int height => 768;
	}

	/// <summary>
	/// A fixed orthographic camera: 100 pixels a world unit around the screen's centre.
	/// </summary>
	public sealed class Camera
	{
		const float PixelsPerUnit = 100;

		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 point) => new Vector3((point.x - Screen.width / 2f) / PixelsPerUnit, (point.y - Screen.height / 2f) / PixelsPerUnit, point.z);
		public Vector3 WorldToScreenPoint(Vector3 point) => new Vector3(point.x * PixelsPerUnit + Screen.width / 2f, point.y * PixelsPerUnit + Screen.height / 2f, point.z);
	}

	public static class Application
	{
		internal static int? levelToLoad;

		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The level is loaded at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index) => levelToLoad = index;

		/// <summary>
		/// Only prints the address, whereas Unity opens it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("Open URL " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	/// <summary>
	/// Not part of Unity: the host's side of the engine. Frames run at a fixed step; levels are built by
	/// the loader that the host registers; pressed is the object under the held pointer (null when none).
	/// </summary>
	public static class Engine
	{
		public const float step = 0.05f;
		public static Action<int> loader;
		public static GameObject pressed;
		static GameObject held;

		/// <summary>
		/// Clears every object, kept ones too, and loads the level.
		/// </summary>
		public static void Start(int level)
		{
			foreach (var each in GameObject.live.ToArray())
				Object.Destroy(each);
			pressed = held = null;
			Load(level);
		}

		public static void Run(float seconds)
		{
			for (int frames = (int)Math.Round(seconds / step); frames > 0; frames--)
				Frame();
		}

		public static void Frame()
		{
			Time.frameCount++;
			Time.deltaTime = step;
			Time.time += step;
			if (pressed != held)
			{
				Send(held, "OnMouseUp");
				Send(pressed, "OnMouseDown");
				held = pressed;
			}
			else
				Send(held, "OnMouseDrag");
			var behaviours = GameObject.live.ToArray().SelectMany(each => each.components.OfType<MonoBehaviour>()).ToArray();
			foreach (var behaviour in behaviours.Where(each => !each.started && !each.destroyed))
			{
				behaviour.started = true;
				Safely(() => behaviour.Receive("Start", null));
			}
			foreach (var behaviour in behaviours)
				if (!behaviour.destroyed)
					Safely(() => behaviour.Receive("Update", null));
			foreach (var behaviour in behaviours)
				Safely(behaviour.RunCoroutines);
			if (Application.levelToLoad is int level)
				Load(level);
		}

		static void Load(int level)
		{
			Application.levelToLoad = null;
			foreach (var each in GameObject.live.ToArray())
				if (!each.kept)
					Object.Destroy(each);
			Application.loadedLevel = level;
			loader(level);
			Console.WriteLine("Loaded level " + level);
		}

		static void Send(GameObject target, string message) => Safely(() => target?.SendMessage(message, null, SendMessageOptions.DontRequireReceiver));

		/// <summary>
		/// As in Unity, a script's exception is logged and the frame goes on.
		/// </summary>
		static void Safely(Action action)
		{
			try
			{
				action();
			}
			catch (Exception exception)
			{
				Console.WriteLine(exception);
			}
		}
	}
}
