// Stand-in for the Unity engine, so that the scripts in src/ build and run with dotnet. The engine is
// not rebuilt: no scene files, physics, rendering or path finding, and a child does not move with its
// parent. The host builds scenes in code, reports triggers with SendMessage and plays frames with Engine.Run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity, this accepts only a GameObject and copies its components member by member,
		/// so reference fields stay shared with the original. It copies no children.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var o = (GameObject)original;
			var g = new GameObject(o.name + "(Clone)") { tag = o.tag, layer = o.layer };
			g.transform.position = position;
			g.transform.rotation = rotation;
			foreach (var c in o.components.Where(c => c is not Transform))
			{
				var k = (Component)c.MemberwiseClone();
				k.gameObject = g;
				if (k is MonoBehaviour m)
					m.started = false;
				g.components.Add(k);
			}
			return g;
		}

		/// <summary>
		/// Takes effect at once and gives a removed component no OnDestroy call. Unity destroys at
		/// the end of the frame and calls OnDestroy on a destroyed script.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is Component c)
				c.gameObject.components.Remove(c);
			else if (o is GameObject g && GameObject.scene.Remove(g))
				foreach (var k in g.components)
					GameObject.Call(k, "OnDestroy");
		}

		public static void DontDestroyOnLoad(Object o) => ((GameObject)o).kept = true;
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new();
		internal List<Component> components = new();
		internal bool kept;
		/// <summary>
		/// A plain field: changing it calls no OnEnable or OnDisable, which Unity does.
		/// </summary>
		public bool active = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public static GameObject Find(string name) => scene.Find(g => g.active && g.name == name);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Never calls Awake, and calls OnEnable even on an inactive object. Unity calls Awake
		/// first and calls OnEnable only when the object is active.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			Call(c, "OnEnable");
			return c;
		}

		/// <summary>
		/// Says nothing when no component has the method, where Unity's default SendMessage logs an
		/// error.
		/// </summary>
		public void SendMessage(string method, object value)
		{
			foreach (var c in components.ToList())
				Call(c, method, value);
		}

		internal static void Call(Component c, string method, object value = null)
		{
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		// Degrees in Unity's order (z, then x, then y), as Quaternion.Euler takes them.
		public Vector3 eulerAngles
		{
			get
			{
				var (x, y, z, w) = (rotation.x, rotation.y, rotation.z, rotation.w);
				return new Vector3(MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1)), MathF.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y)), MathF.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z))) * (180 / MathF.PI);
			}
		}

		public Transform FindChild(string name) => GameObject.scene.Find(g => g.transform.parent == this && g.name == name)?.transform;

		public void LookAt(Vector3 target)
		{
			var d = target - position;
			rotation = N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.x, d.z), -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), 0);
		}
	}

	// The host's part, which Unity has no API for: frames of 0.1 s with Start, Update and coroutines.
	public static class Engine
	{
		static List<(MonoBehaviour m, IEnumerator e, float at)> waiting = new();

		internal static void Step(MonoBehaviour m, IEnumerator e)
		{
			if (e.MoveNext())
				waiting.Add((m, e, Time.time + (e.Current is WaitForSeconds w ? w.seconds : 0)));
		}

		public static void Run(float seconds)
		{
			for (float end = Time.time + seconds - 0.05f; Time.time < end;)
			{
				Time.deltaTime = 0.1f;
				Time.time += 0.1f;
				var due = waiting.Where(c => c.at <= Time.time + 0.001f).ToList();
				foreach (var m in GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
				{
					if (!m.enabled || !m.gameObject.active || !GameObject.scene.Contains(m.gameObject))
						continue;
					if (!m.started)
					{
						m.started = true;
						GameObject.Call(m, "Start");
					}
					GameObject.Call(m, "Update");
				}
				foreach (var c in due)
				{
					waiting.Remove(c);
					if (GameObject.scene.Contains(c.m.gameObject))
						Step(c.m, c.e);
				}
			}
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => N.Vector3.Subtract(a, b);
		public static Vector3 operator *(Vector3 a, float d) => N.Vector3.Multiply(a, d);
		public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a, b);
		public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity => N.Quaternion.Identity;
		public static implicit operator N.Quaternion(Quaternion q) => new(q.x, q.y, q.z, q.w);
		public static implicit operator Quaternion(N.Quaternion q) => new() { x = q.X, y = q.Y, z = q.Z, w = q.W };
		public static Quaternion Euler(float x, float y, float z) => N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => N.Quaternion.Lerp(a, b, t);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new(1, 0, 0, 1);
		public override string ToString() => $"RGBA({r:0.000}, {g:0.000}, {b:0.000}, {a:0.000})";
	}

	public struct LayerMask
	{
		int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new() { value = value };
	}

	public class Material
	{
		public Color color;
	}

	public class Renderer : Component
	{
		public Material material = new();
	}

	public class Collider : Component { }

	public class Sprite : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Stays true after Play until code clears it. Unity's turns false once the clip has
		/// finished.
		/// </summary>
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public class Animator : Component
	{
		Dictionary<string, bool> bools = new();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.GetValueOrDefault(name);
	}

	// Keeps the destination that it is given; it does not walk there.
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;
		public void SetDestination(Vector3 target) => destination = target;
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	// No scene file is loaded: the host builds the new scene's objects after LoadLevel.
	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (var g in GameObject.scene.Where(g => !g.kept).ToList())
				Object.Destroy(g);
		}
	}

	// Kept in memory only.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public class WWWForm
	{
		internal Dictionary<string, string> fields = new();
		public void AddField(string name, string value) => fields[name] = value;
	}

	// Posts the form at once and waits for the answer; text is empty when the request fails.
	public class WWW
	{
		public string text = "";

		public WWW(string url, WWWForm form)
		{
			try
			{
				text = new HttpClient().PostAsync(url, new FormUrlEncodedContent(form.fields)).Result.Content.ReadAsStringAsync().Result;
			}
			catch (Exception) { }
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Text : Component
	{
		public string text;
	}
}
