// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that the
// game's scripts call, doing their work for real, and the engine's frame loop (Engine.Frame).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

		/// <summary>
		/// Unity's Instantiate copies the original with all its components and applies the
		/// rotation. This stub makes a bare GameObject with only a Transform, named with "(Clone)",
		/// and ignores the rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			return clone;
		}

		/// <summary>
		/// Here destruction takes effect at once and removes the object from the scene list. Unity
		/// delays it until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			Engine.scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value) => activeSelf = value;

		public static GameObject Find(string name) => Engine.scene.Find(g => g.activeSelf && g.name == name);

		/// <summary>
		/// A method that no component has is skipped silently here. Unity's SendMessage defaults to
		/// RequireReceiver and logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToArray())
				Engine.Call(component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Renderer renderer => GetComponent<Renderer>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Engine.Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(coroutine);
			coroutine.Step();
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.GetValueOrDefault(name);
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
	}

	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = new Material[0];
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 offset) => offsets[name] = offset;
		public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
	}

	public struct Vector2
	{
		public float x, y;
		public static Vector2 zero => new Vector2(0, 0);

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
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
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity => new Quaternion { w = 1 };
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => System.Console.WriteLine(message);
	}

	public static class Application
	{
		public static string loadedLevelName;

		// Scene files are not written: the caller lays out the objects of the level loaded.
		public static void LoadLevel(string name)
		{
			// Unity's LoadLevel destroys the current scene's objects and does not switch at once.
			// Here only the name changes, immediately, and every object stays in Engine.scene.
			Debug.Log("LoadLevel: " + name);
			loadedLevelName = name;
		}
	}

	// The engine's part: the objects of the scene and its frame loop.
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

		internal class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public float resumeAt;

			public void Step()
			{
				if (routine.MoveNext())
					resumeAt = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
				else
					coroutines.Remove(this);
			}
		}

		internal static void Call(Component component, string methodName, object value = null)
		{
			var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}

		static bool Live(Component component) => component.gameObject && component.gameObject.activeSelf;

		static List<MonoBehaviour> Behaviours() => scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		// Plays one frame, as Unity does: Awake then Start for the behaviours not yet started,
		// then Update, the coroutines that are due, and LateUpdate, on active objects only.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var fresh = Behaviours().Where(b => !b.started).ToList();
			fresh.ForEach(b => b.started = true);
			fresh.ForEach(b => Call(b, "Awake"));
			fresh.ForEach(b => Call(b, "Start"));
			Behaviours().ForEach(b => Call(b, "Update"));
			foreach (var coroutine in coroutines.ToList())
			{
				if (!Live(coroutine.owner))
					coroutines.Remove(coroutine);
				else if (Time.time >= coroutine.resumeAt)
					coroutine.Step();
			}
			Behaviours().ForEach(b => Call(b, "LateUpdate"));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
