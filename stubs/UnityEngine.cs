// Stand-in for the Unity engine (UnityEngine), which cannot be had here: only the members the
// game's scripts call, doing their work on one fixed frame of 1/50 s, plus Engine, the small driver
// that a host or a test uses to build scenes, load them and run frames. What a player would see or
// hear is printed, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The driver: the build list, the loaded scene's objects, the frame clock.</summary>
	public static class Engine
	{
		public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
		public static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<Routine> Routines = new List<Routine>();
		internal static readonly List<GameObject> Doomed = new List<GameObject>();
		internal static int Frames, Level;
		static string pendingLoad;

		internal static void Say(string line) => Console.WriteLine(line);

		/// <summary>Builds the named scene of the build list in place of the loaded one.</summary>
		public static void Load(string name)
		{
			Level = Scenes.FindIndex(s => s.name == name);
			if (Level < 0) throw new ArgumentException("no scene " + name + " in the build list");
			foreach (GameObject o in Objects) o.gone = true;
			Objects.Clear();
			Routines.Clear();
			Physics2D.Contacts.Clear();
			Scenes[Level].build();
			foreach (GameObject o in Objects) o.seen = o.activeSelf;
			Say(name + " loaded");
			Begin();
		}

		internal static void LoadAtEndOfFrame(string name) => pendingLoad = name;

		/// <summary>Runs frames for that many seconds; 0 only prints what was shown or hidden.</summary>
		public static void Run(float seconds)
		{
			for (int n = (int) Math.Round(seconds / Time.deltaTime); n > 0; n--)
			{
				Frames++;
				Begin();
				Physics2D.Step();
				foreach (MonoBehaviour b in Live().ToList())
					if (b.gameObject.activeInHierarchy) b.Call("Update");
				foreach (Routine r in Routines.ToList())
					if (!r.owner.gameObject.activeInHierarchy) Routines.Remove(r);
					else if (Frames >= r.wakeFrame) r.Step();
				foreach (GameObject g in Objects.Where(g => Doomed.Any(g.IsUnder))) g.gone = true;
				Objects.RemoveAll(g => g.gone);
				foreach (GameObject o in Doomed) Say(o.name + " destroyed");
				Doomed.Clear();
				Flush();
				if (pendingLoad != null)
				{
					string name = pendingLoad;
					pendingLoad = null;
					Load(name);
				}
			}
			Flush();
		}

		static IEnumerable<MonoBehaviour> Scripts() => Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>());

		static IEnumerable<MonoBehaviour> Live() => Scripts().Where(b => b.enabled && b.started);

		// All Awakes of the scripts of active objects, then their Starts.
		static void Begin()
		{
			List<MonoBehaviour> fresh;
			while ((fresh = Scripts().Where(b => !b.awoken).ToList()).Count > 0)
				foreach (MonoBehaviour b in fresh)
				{
					b.awoken = true;
					b.Call("Awake");
				}
			foreach (MonoBehaviour b in Scripts().Where(b => b.enabled && !b.started).ToList())
			{
				b.started = true;
				b.Call("Start");
			}
		}

		// Prints each object shown or hidden since the last frame.
		static void Flush()
		{
			foreach (GameObject o in Objects.Where(o => o.seen != o.activeSelf))
			{
				o.seen = o.activeSelf;
				Say(o.name + (o.activeSelf ? " shown" : " hidden"));
			}
		}
	}

	internal class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator steps;
		public int wakeFrame;

		// Runs to the next yield; a wait resumes at the first frame at least that long after.
		public void Step()
		{
			if (!steps.MoveNext()) Engine.Routines.Remove(this);
			else wakeFrame = Engine.Frames + Math.Max(1, (int) Math.Ceiling(((steps.Current as WaitForSeconds)?.seconds ?? 0) / Time.deltaTime - 1e-3));
		}
	}

	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// Only a GameObject is queued, and any other Object passed here is ignored, whereas
			// Unity destroys components and assets too.
			if (obj is GameObject o && !Engine.Doomed.Contains(o) && !o.gone) Engine.Doomed.Add(o);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			((GameObject) original).Clone(position, rotation);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool seen, gone;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public bool activeInHierarchy =>
			activeSelf && !gone && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public bool active
		{
			get => activeInHierarchy;
			set => SetActive(value);
		}

		/// <summary>
		/// This only sets the flag. Unity also calls OnEnable or OnDisable at once, and Awake on
		/// first activation; here Awake and Start wait for the next frame's Begin.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>Calls the method of that name on every script, starting one that returns
		/// IEnumerator as a coroutine.</summary>
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				if (b.Has(methodName))
				{
					received = true;
					if (b.Call(methodName) is IEnumerator steps) b.StartCoroutine(steps);
				}
			if (!received) Engine.Say("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Gives an empty array for any tag, whereas Unity throws for a tag that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

		internal bool IsUnder(GameObject root) => this == root || (transform.parent != null && transform.parent.gameObject.IsUnder(root));

		/// <summary>
		/// Copies the components but no child objects and leaves the clone without a parent,
		/// whereas Unity's Instantiate copies the whole hierarchy below the original.
		/// </summary>
		internal GameObject Clone(Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(name + "(Clone)") { tag = tag, activeSelf = activeSelf };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				Component copy = c.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual Component Copy() => (Component) MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain field: setting it keeps localPosition, so the world position jumps, whereas
		/// Unity's parent setter keeps the world position.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion rotation = new Quaternion { w = 1 };

		/// <summary>
		/// Adds only the parent's position, ignoring the parent's rotation and scale, which Unity
		/// applies.
		/// </summary>
		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		const BindingFlags AnyMethod = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		internal bool Has(string method) => GetType().GetMethod(method, AnyMethod, null, Type.EmptyTypes, null) != null;

		internal object Call(string method, params object[] args) =>
			GetType().GetMethod(method, AnyMethod, null, args.Select(a => a.GetType()).ToArray(), null)?.Invoke(this, args);

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour) base.Copy();
			copy.awoken = copy.started = false;
			return copy;
		}

		/// <summary>Runs the coroutine to its first yield at once.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { owner = this, steps = routine };
			Engine.Routines.Add(r);
			r.Step();
		}

		public void StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			StartCoroutine(Repeat(methodName, time, repeatRate));

		IEnumerator Repeat(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			while (true)
			{
				Call(methodName);
				yield return new WaitForSeconds(repeatRate);
			}
		}

		public static void print(object message) => Engine.Say(message.ToString());
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 1/50 s here, whereas in Unity it is the time the last frame took.
		/// </summary>
		public static float deltaTime => 0.02f;
	}

	public static class Random
	{
		static readonly System.Random rolls = new System.Random();

		public static int Range(int min, int max) => rolls.Next(min, max);
	}

	public static class Application
	{
		public static int loadedLevel => Engine.Level;

		public static void LoadLevel(string name) => Engine.LoadAtEndOfFrame(name);
	}

	/// <summary>Kept in memory and in the plain key=value file PlayerPrefs.txt of the working folder.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values => values ??= File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll()
		{
			Values.Clear();
			File.Delete(FileName);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) => Engine.Say(gameObject.name + " plays sound " + clip.name);
	}

	public class Animation : Behaviour
	{
		public void Play(string animation) => Engine.Say(gameObject.name + " plays animation " + animation);

		public void Stop(string animation) => Engine.Say(gameObject.name + " stops animation " + animation);
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
	}

	public struct Color
	{
		public float r, g, b, a;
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

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	public struct Quaternion
	{
		public float x, y, z, w;
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string shown = "";

		public string text
		{
			get => shown;
			set
			{
				if (value != shown) Engine.Say(gameObject.name + " text: " + value);
				shown = value;
			}
		}
	}

	public class Image : Behaviour
	{
	}
}
