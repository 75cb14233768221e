// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), which
// these machines lack. It is not the engine: it holds the scene's objects and runs their frames
// (Engine.Run), and writes one line where the engine would make a sound, play particles, switch
// scenes or open a URL. Only the members the game's scripts call are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The stand-in's own loop: runs frames at a fixed step, as the player would.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> tasks = new List<Coroutine>();

		public static void Run(float seconds, float step = 0.02f)
		{
			for (int i = 0; i < (int)Math.Round(seconds / step); i++)
			{
				Time.deltaTime = step;
				Time.time += step;
				Call("Awake", b => !b.awoken, b => b.awoken = true);
				Call("Start", b => b.enabled && !b.started, b => b.started = true);
				Call("Update", b => b.enabled && b.started, b => { });
				foreach (Coroutine c in tasks.ToArray())
					if (tasks.Contains(c) && c.owner.gameObject.activeInHierarchy && c.Ready()) c.Step();
				tasks.RemoveAll(c => c.done);
			}
		}

		static void Call(string method, Func<MonoBehaviour, bool> due, Action<MonoBehaviour> mark)
		{
			foreach (GameObject go in objects.ToArray())
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
					if (go.activeInHierarchy && go.components.Contains(b) && due(b))
					{
						mark(b);
						b.Send(method);
					}
		}

		/// <summary>Drops every object and pending call: a fresh start.</summary>
		public static void Reset()
		{
			objects.Clear();
			tasks.Clear();
			Time.time = 0;
		}
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Only null gives false here; in Unity a destroyed object also converts to false.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }

		/// <summary>
		/// The copy gets no children, its components are shallow copies, and their Awake waits for
		/// the next frame. Unity clones the whole hierarchy and runs Awake during Instantiate.
		/// </summary>
		public static GameObject Instantiate(GameObject original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
			copy.transform.localPosition = original.transform.position;
			copy.transform.localEulerAngles = original.transform.localEulerAngles;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Skip(1))
			{
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b) b.awoken = b.started = false;
				copy.components.Add(clone);
			}
			return copy;
		}

		public static void Destroy(Object o)
		{
			// Removal happens at once; Unity destroys at the end of the frame.
			if (o is Component c) c.gameObject.components.Remove(c);
			if (o is GameObject go)
			{
				while (go.transform.childCount > 0) Destroy(go.transform.GetChild(0).gameObject);
				go.transform.parent = null;
				Engine.objects.Remove(go);
			}
		}

		public static void DontDestroyOnLoad(Object o) { ((GameObject)o).kept = true; }

		public static T FindObjectOfType<T>() where T : Component
		{
			return Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<RectTransform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only the flag changes; Unity also runs OnEnable or OnDisable, and Awake on first
		/// activation.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			// Awake waits for the next frame here; Unity runs it inside AddComponent on an active
			// object.
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void Send(string method)
		{
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.tasks.Add(c);
			c.Step();
			return c;
		}

		public void Invoke(string methodName, float time)
		{
			StartCoroutine(Delayed(methodName, time));
		}

		IEnumerator Delayed(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Send(methodName);
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;

		internal bool Ready()
		{
			object wait = routine.Current;
			if (wait is WaitForSeconds w) return Time.time >= w.until - 0.0001f;
			if (wait is Coroutine c) return c.done;
			return true;
		}

		internal void Step() { done = !routine.MoveNext(); }
	}

	public class WaitForSeconds
	{
		internal readonly float until;
		public WaitForSeconds(float seconds) { until = Time.time + seconds; }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition, localEulerAngles, localScale = new Vector3(1, 1, 1);

		/// <summary>As in Unity, a new parent keeps the world position and scale; SetParent(parent, false) keeps the local ones.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		/// <summary>
		/// Rotation is ignored. With worldPositionStays Unity also keeps the world rotation, and it
		/// applies the parent's scale and rotation to local position, which here is only added.
		/// </summary>
		public void SetParent(Transform value, bool worldPositionStays)
		{
			Vector3 world = position, scale = lossyScale, by = value == null ? new Vector3(1, 1, 1) : value.lossyScale;
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
			if (!worldPositionStays) return;
			position = world;
			localScale = new Vector3(scale.x / by.x, scale.y / by.y, scale.z / by.z);
		}

		public Vector3 lossyScale
		{
			get
			{
				Vector3 by = parent == null ? new Vector3(1, 1, 1) : parent.lossyScale;
				return new Vector3(by.x * localScale.x, by.y * localScale.y, by.z * localScale.z);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion rotation
		{
			// These are local angles; Unity's rotation is the world rotation.
			get { return Quaternion.Euler(localEulerAngles.x, localEulerAngles.y, localEulerAngles.z); }
			set { localEulerAngles = value.eulerAngles; }
		}
	}

	/// <summary>Every object here carries one, so UI and sprite objects alike answer GetComponent&lt;RectTransform&gt;.</summary>
	public class RectTransform : Transform { }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
		public static int RandomRange(int min, int max) { return Range(min, max); }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) ? (int)v : defaultValue; }
		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static string identifier;
		public static void OpenURL(string url) { Console.WriteLine("[url] open " + url); }
	}

	/// <summary>Fetches its URL, file: or http:, at once; error is set when that fails.</summary>
	public class WWW
	{
		public readonly string text, error;

		public WWW(string url)
		{
			try
			{
				Uri uri = new Uri(url);
				using (var client = new System.Net.Http.HttpClient())
					text = uri.IsFile ? System.IO.File.ReadAllText(uri.LocalPath) : client.GetStringAsync(uri).Result;
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
			}
		}
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class SpriteRenderer : Behaviour { public Sprite sprite; }
	public class Animator : Behaviour { }
	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }
	public class PolygonCollider2D : Collider2D { }
	public class Canvas : Behaviour { public int sortingOrder; }

	public class ParticleSystem : Component
	{
		public void Play() { Console.WriteLine("[particles] " + gameObject.name + " play"); }
	}

	public class AudioSource : Behaviour
	{
		public bool loop;
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("[sound] " + clip?.name); }
	}

	/// <summary>Maps screen to world 1:1.</summary>
	public class Camera : Behaviour
	{
		public static readonly Camera main = new Camera();
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1;
		public Sprite sprite;
		public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
		public void SetNativeSize() { }
	}

	public class Text : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The name of the scene loaded last.</summary>
		public static string loaded;

		/// <summary>Drops every object not given to DontDestroyOnLoad; the caller lays out the new scene.</summary>
		public static void LoadScene(string sceneName)
		{
			// Objects go at once here; Unity finishes a scene load in the next frame.
			Console.WriteLine("[scene] load " + sceneName);
			loaded = sceneName;
			foreach (GameObject go in Engine.objects.Where(g => !g.kept && g.transform.parent == null).ToArray())
				Object.Destroy(go);
			Engine.tasks.RemoveAll(c => !Engine.objects.Contains(c.owner.gameObject));
		}
	}
}
