// Stand-in for the Unity engine (UnityEngine and UnityEngine.SceneManagement), which can't be had
// here. It holds only the members that the game's scripts and its start call: a frame loop with a
// fixed step, game objects with their components, coroutines and invokes, and scenes built from
// the setups that the start registers. It draws nothing: sounds, particles, URLs and scene loads
// print a line to the log instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Bounds
	{
		public Vector3 min;
		public Vector3 max;
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Engine.destroyed.Add(obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>
		/// An object that the scene does not hold yet is made at the origin, as the unwritten scene
		/// files would have held it.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject obj in Engine.objects)
				if (obj.name == name)
					return obj;
			return new GameObject(name);
		}

		/// <summary>
		/// An engine or 2D Toolkit component that the object lacks is made, as the scene would have
		/// held it; a project script that it lacks is null.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return typeof(T).Assembly == typeof(GameObject).Assembly ? AddComponent<T>() : null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T t)
					found.Add(t);
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T));
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// Calls the method of that name, public or private, on every behaviour of the object.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && components.Contains(b))
					b.Call(methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>
		/// Runs the coroutine at once up to its first yield.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Start(new Engine.Routine { owner = this, body = routine });
		}

		public void StartCoroutine(string methodName)
		{
			IEnumerator body = (IEnumerator)Method(methodName).Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			Engine.Start(new Engine.Routine { owner = this, name = methodName, body = body });
		}

		/// <summary>
		/// Stops every coroutine of this behaviour that was started under that name.
		/// </summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Engine.Routine r in Engine.routines)
				if (r.owner == this && r.name == methodName)
					r.done = true;
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Routine { owner = this, name = methodName, due = Engine.frame + Engine.Frames(time) });
		}

		internal void Call(string methodName)
		{
			MethodInfo m = Method(methodName);
			if (m != null)
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		private MethodInfo Method(string methodName)
		{
			(Type, string) key = (GetType(), methodName);
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = GetType(); m == null && t != null; t = t.BaseType)
					m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			return m;
		}
	}

	public class Renderer : Component
	{
		/// <summary>
		/// A box of the object's scale around its position.
		/// </summary>
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.localScale;
				Vector3 half = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f;
				return new Bounds { min = transform.position - half, max = transform.position + half };
			}
		}
	}

	public class BoxCollider2D : Component
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Engine.Log("sound " + name + " play");
		}

		public void Stop()
		{
			Engine.Log("sound " + name + " stop");
		}
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
			Engine.Log("particles " + name + " play");
		}

		public void Stop()
		{
			Engine.Log("particles " + name + " stop");
		}
	}

	public class Camera
	{
		public static readonly Camera main = new Camera();

		/// <summary>
		/// Screen x and y are world x and y.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Engine.Log("url " + url);
		}
	}

	/// <summary>
	/// The host's side of the stand-in: the scenes by build index, the frame loop and the log.
	/// </summary>
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public long due;
			public bool done;
		}

		public const float step = 0.02f;
		public static long frame;

		public static readonly List<string> log = new List<string>();
		public static Action<string> print;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Routine> invokes = new List<Routine>();
		internal static readonly List<Object> destroyed = new List<Object>();
		private static readonly Dictionary<int, (string name, Action setup)> scenes = new Dictionary<int, (string, Action)>();
		internal static int sceneToLoad = -1;

		public static void Scene(int index, string name, Action setup)
		{
			scenes[index] = (name, setup);
		}

		/// <summary>
		/// Drops every scene, object, coroutine and log line, for a new boot.
		/// </summary>
		public static void Reset()
		{
			scenes.Clear();
			Clear();
			destroyed.Clear();
			log.Clear();
			frame = 0;
			sceneToLoad = -1;
		}

		internal static void Log(string line)
		{
			log.Add(line);
			print?.Invoke(line);
		}

		internal static long Frames(float seconds)
		{
			return Math.Max(1, (long)Math.Ceiling(seconds / step - 0.001f));
		}

		internal static void Start(Routine r)
		{
			routines.Add(r);
			Advance(r);
		}

		private static void Advance(Routine r)
		{
			if (!r.body.MoveNext())
				r.done = true;
			else
				r.due = frame + (r.body.Current is WaitForSeconds w ? Frames(w.seconds) : 1);
		}

		public static void Wait(float seconds)
		{
			for (long n = Frames(seconds); n > 0; n--)
				Step();
		}

		/// <summary>
		/// One frame: Start once for each new behaviour, then Update, then the coroutines and
		/// invokes whose wait is over, then the end of the frame.
		/// </summary>
		public static void Step()
		{
			frame++;
			List<MonoBehaviour> fresh;
			while ((fresh = Behaviours(false)).Count > 0)
				foreach (MonoBehaviour b in fresh)
				{
					b.started = true;
					b.Call("Start");
				}
			foreach (MonoBehaviour b in Behaviours(true))
				b.Call("Update");
			foreach (Routine r in routines.ToArray())
				if (!r.done && r.due <= frame)
					Advance(r);
			routines.RemoveAll(r => r.done);
			foreach (Routine r in invokes.ToArray())
				if (r.due <= frame && invokes.Remove(r))
					r.owner.Call(r.name);
			EndFrame();
		}

		private static List<MonoBehaviour> Behaviours(bool started)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject obj in objects.ToArray())
				foreach (Component c in obj.components.ToArray())
					if (c is MonoBehaviour b && b.started == started)
						found.Add(b);
			return found;
		}

		internal static void Remove(Component c)
		{
			c.gameObject.components.Remove(c);
			routines.RemoveAll(r => r.owner == c);
			invokes.RemoveAll(r => r.owner == c);
		}

		private static void EndFrame()
		{
			foreach (Object obj in destroyed)
				if (obj is Component c)
					Remove(c);
			destroyed.Clear();
			if (sceneToLoad < 0)
				return;
			int index = sceneToLoad;
			sceneToLoad = -1;
			Clear();
			Log("scene " + index + " " + scenes[index].name);
			scenes[index].setup();
		}

		private static void Clear()
		{
			objects.Clear();
			routines.Clear();
			invokes.Clear();
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// At the end of the frame the scene's objects go, with their coroutines, invokes and tweens,
		/// and the setup registered for that index builds the new scene.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			Engine.sceneToLoad = sceneBuildIndex;
		}
	}
}
