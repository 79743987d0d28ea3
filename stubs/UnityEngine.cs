// Stand-in for the Unity engine (UnityEngine), which can't be had here: not the engine, only the
// members the scripts use. Engine.Frame and Engine.Clear, outside Unity's surface, stand for the
// engine's loop. Physics and rendering are not simulated: whoever plays the scene delivers
// OnTriggerEnter and OnTriggerStay with SendMessage and the other object's Collider.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>Takes a component off its object, or an object out of the scene, at the end of the frame.</summary>
		public static void Destroy(Object obj) { if (obj != null) Engine.doomed.Add(obj); }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}
		public Transform transform { get { return GetComponent<Transform>(); } }
		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>The first active object in the scene with exactly this name, or null.</summary>
		public static GameObject Find(string name)
		{
			return Engine.scene.Find(o => o.name == name && o.activeSelf);
		}
		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.Call(c, "Awake", null);
			return c;
		}
		/// <summary>Calls the method, public or not, on each behaviour of an active object; none needs to have it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeSelf) return;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Engine.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	/// <summary>Keeps no hierarchy math: eulerAngles is the local rotation, parent only a link.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Transform parent;
		public Vector3 eulerAngles { get { return localEulerAngles; } set { localEulerAngles = value; } }
		public void Rotate(float x, float y, float z) { localEulerAngles += new Vector3(x, y, z); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Calls the method once that much frame time has passed, unless this is destroyed first.</summary>
		public void Invoke(string methodName, float time) { Engine.Wait(this, time, methodName, null); }
		/// <summary>Runs the routine to its first yield, then resumes it each frame or after its WaitForSeconds.</summary>
		public object StartCoroutine(IEnumerator routine)
		{
			Engine.Step(this, routine);
			return routine;
		}
		public static void print(object message) { Debug.Log(message); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		internal static double now;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)now; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>The engine's loop, outside Unity's surface: plays frames and empties the scene.</summary>
	public static class Engine
	{
		class Timer
		{
			public MonoBehaviour owner;
			public double due;
			public string method;
			public IEnumerator routine;
		}

		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		static List<Timer> timers = new List<Timer>();

		/// <summary>
		/// Plays one frame of the given length: Start before a behaviour's first Update, Update for each
		/// enabled behaviour of an active object, the Invokes and coroutines that are due, then the
		/// destruction of what Destroy named.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			Time.now += seconds;
			foreach (GameObject o in scene.ToArray())
				foreach (Component c in o.components.ToArray())
				{
					MonoBehaviour m = c as MonoBehaviour;
					if (m == null || !m.enabled || !o.activeSelf || m.destroyed) continue;
					if (!m.started)
					{
						m.started = true;
						Call(m, "Start", null);
					}
					Call(m, "Update", null);
				}
			foreach (Timer t in timers.ToArray())
			{
				if (t.owner.destroyed)
					timers.Remove(t);
				else if (t.due <= Time.now)
				{
					timers.Remove(t);
					if (t.routine == null) Call(t.owner, t.method, null);
					else Step(t.owner, t.routine);
				}
			}
			foreach (Object d in doomed)
			{
				d.destroyed = true;
				GameObject g = d as GameObject;
				if (g != null)
				{
					scene.Remove(g);
					foreach (Component c in g.components) c.destroyed = true;
				}
				else ((Component)d).gameObject.components.Remove((Component)d);
			}
			doomed.Clear();
		}

		/// <summary>Empties the scene, as a scene load does.</summary>
		public static void Clear()
		{
			scene.Clear();
			doomed.Clear();
			timers.Clear();
		}

		internal static void Wait(MonoBehaviour owner, float seconds, string method, IEnumerator routine)
		{
			timers.Add(new Timer { owner = owner, due = Time.now + seconds, method = method, routine = routine });
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			WaitForSeconds w = routine.Current as WaitForSeconds;
			Wait(owner, w == null ? 0 : w.seconds, null, routine);
		}

		internal static void Call(object target, string method, object value)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 1 ? new[] { value } : null, null);
		}
	}
}
