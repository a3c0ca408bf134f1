// Stand-in for the Unity engine: the player loop, scenes, time, input, PlayerPrefs, Resources
// and the log. The host builds the scenes and calls Engine.Frame once per frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static List<Component> pendingWake;
		internal static string pendingScene;
		public static bool quit;
		/// <summary>How many scenes have loaded since the start.</summary>
		public static int loads;

		sealed class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float at, repeat;
			public bool cancelled;
		}

		/// <summary>Unloads everything, kept objects too, and sets time back to 0, as a new run of the program.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Live())
				if (go.transform.parent == null)
					DestroyNow(go);
			routines.Clear();
			invocations.Clear();
			doomed.Clear();
			pendingScene = null;
			quit = false;
			Time.time = 0;
			Time.timeScale = 1;
			Time.frameCount = 0;
			AudioListener.pause = false;
		}

		/// <summary>Every live object of the scene and those kept across loads, in creation order.</summary>
		public static List<GameObject> Live() { return new List<GameObject>(objects); }

		static IEnumerable<Component> Components()
		{
			foreach (GameObject go in Live())
				foreach (Component c in go.components.ToArray())
					yield return c;
		}

		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[key] = m;
			}
			return m;
		}

		/// <summary>Calls a script's message (Awake, Update, OnCollisionEnter...) if it has one;
		/// an exception is logged and the frame goes on, as in Unity.</summary>
		public static void Send(Component c, string message, object arg = null)
		{
			if (!(c is MonoBehaviour) || c.IsDestroyed)
				return;
			MethodInfo m = Method(c.GetType(), message);
			if (m == null)
				return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log("Exception in " + c.GetType().Name + "." + message + ": " + e.InnerException);
			}
		}

		internal static Component Attach(GameObject go, Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = go;
			go.components.Add(c);
			return c;
		}

		/// <summary>Awake once, then OnEnable, for the active components of an object and its children.</summary>
		internal static void Wake(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				Wake(c);
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeInHierarchy)
					Wake(child.gameObject);
		}

		internal static void Wake(Component c)
		{
			if (c.gameObject.asset)
				return;
			if (pendingWake != null)
			{
				pendingWake.Add(c);
				return;
			}
			if (!c.awoken)
			{
				c.awoken = true;
				Send(c, "Awake");
			}
			if (c is Behaviour && ((Behaviour)c).enabled)
				Send(c, "OnEnable");
		}

		/// <summary>Takes an object and its children out of the scene as a prefab: it is never
		/// updated or unloaded, only copied.</summary>
		public static GameObject Asset(GameObject go)
		{
			go.asset = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children)
				Asset(child.gameObject);
			return go;
		}

		internal static void Keep(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : (GameObject)target;
			go.kept = true;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj)
				doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.IsDestroyed)
				return;
			Component c = obj as Component;
			if (c != null)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = (GameObject)obj;
			foreach (Transform child in go.transform.children.ToArray())
				DestroyNow(child.gameObject);
			go.destroyed = true;
			foreach (Component comp in go.components)
				comp.destroyed = true;
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
		}

		/// <summary>Copies an object with its children and components; references inside the copy
		/// point at the copy. Fields marked NonSerialized are not copied.</summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, map);
			copy.name += "(Clone)";
			// Every field not marked NonSerialized is copied, private ones included. Unity's copy
			// keeps only the fields its serializer saves, so other private fields stay as the new
			// script's constructor leaves them.
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
				for (Type t = pair.Key.GetType(); pair.Key is Component && !(pair.Key is Transform) && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsDefined(typeof(NonSerializedAttribute)))
							f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy)
				Wake(copy);
			return map[original];
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.activeSelfValue = source.activeSelfValue;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components)
				if (!(c is Transform))
					map[c] = Attach(copy, c.GetType());
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = Copy(child.gameObject, map);
				childCopy.transform.parent = copy.transform;
				childCopy.transform.localPosition = child.localPosition;
				childCopy.transform.localRotation = child.localRotation;
			}
			return copy;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object mapped;
			if (value is Object && map.TryGetValue((Object)value, out mapped))
				return mapped;
			Array array = value as Array;
			if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			return value;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { routine = routine, owner = owner };
			routines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			co.until = 0;
			co.afterFrame = Time.frameCount;
			if (!co.routine.MoveNext())
			{
				co.done = true;
				return;
			}
			if (co.routine.Current is WaitForSeconds)
				co.until = Time.time + ((WaitForSeconds)co.routine.Current).seconds;
		}

		internal static void Schedule(MonoBehaviour owner, string method, float time, float repeat)
		{
			invocations.Add(new Invocation { owner = owner, method = method, at = Time.time + time, repeat = repeat });
		}

		internal static void Cancel(MonoBehaviour owner, string method)
		{
			foreach (Invocation i in invocations)
				if (i.owner == owner && i.method == method)
					i.cancelled = true;
		}

		/// <summary>One frame of the player loop: Start, FixedUpdate and physics while time runs,
		/// the host's input events, Update, Invoke, coroutines, OnGUI, then the frame's destroys and
		/// scene load.</summary>
		public static void Frame(float seconds, Action events = null)
		{
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (Component c in Components())
				if (c is MonoBehaviour && !c.started && ((Behaviour)c).isActiveAndEnabled)
				{
					c.started = true;
					Send(c, "Start");
				}
			if (Time.timeScale > 0)
			{
				// FixedUpdate runs once per frame in this stub, whatever the frame's length; Unity
				// runs it once per fixed time step, zero or more times a frame.
				foreach (Component c in Components())
					if (c is Behaviour && ((Behaviour)c).isActiveAndEnabled)
						Send(c, "FixedUpdate");
				Physics.Step(Time.deltaTime);
			}
			if (events != null)
				events();
			foreach (Component c in Components())
				if (c is Behaviour && ((Behaviour)c).isActiveAndEnabled && (c.started || !(c is MonoBehaviour)))
				{
					Send(c, "Update");
					if (c is Animation)
						((Animation)c).Step(Time.deltaTime);
					if (c is NavMeshAgent)
						((NavMeshAgent)c).Step(Time.deltaTime);
				}
			foreach (Invocation i in invocations.ToArray())
				if (!i.owner || !i.owner.gameObject.activeInHierarchy)
					i.cancelled = true;
				else if (!i.cancelled && Time.time >= i.at)
				{
					i.at += i.repeat;
					Send(i.owner, i.method);
				}
			invocations.RemoveAll(i => i.cancelled);
			foreach (Coroutine co in routines.ToArray())
			{
				if (co.done)
					continue;
				if (!co.owner || !co.owner.gameObject.activeInHierarchy)
					co.done = true;
				else if (co.afterFrame < Time.frameCount && Time.time >= co.until)
				{
					try
					{
						Advance(co);
					}
					catch (Exception e)
					{
						co.done = true;
						Debug.Log("Exception in coroutine of " + co.owner.GetType().Name + ": " + e);
					}
				}
			}
			routines.RemoveAll(co => co.done);
			GUI.drawn.Clear();
			foreach (Component c in Components())
				if (c is Behaviour && ((Behaviour)c).isActiveAndEnabled)
					Send(c, "OnGUI");
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
				if (Time.time >= d.Value || !d.Key)
				{
					doomed.Remove(d);
					if (d.Key)
						DestroyNow(d.Key);
				}
			Input.Clear();
			if (pendingScene != null)
				LoadScene();
		}

		static void LoadScene()
		{
			string scene = pendingScene;
			pendingScene = null;
			loads++;
			Debug.Log("[scene] " + scene);
			foreach (GameObject go in Live())
				if (!go.kept && go.transform.parent == null)
					DestroyNow(go);
			pendingWake = new List<Component>();
			SceneManager.Build(scene);
			List<Component> woken = pendingWake;
			pendingWake = null;
			foreach (Component c in woken)
				if (c.gameObject.activeInHierarchy)
					Wake(c);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 1280 by 720 in this stub; in Unity it is the window's or device's
		/// size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public enum KeyCode { None, Escape }

	public enum TouchPhase { Moved, Stationary }

	public struct Touch
	{
		/// <summary>Where the finger is, in pixels, y from the bottom.</summary>
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>What the host gives for one frame: touches and keys pressed.</summary>
	public static class Input
	{
		static Touch[] touches = new Touch[0];
		static KeyCode[] keysDown = new KeyCode[0];
		public static void Set(Touch[] frameTouches, params KeyCode[] frameKeys) { touches = frameTouches; keysDown = frameKeys; }
		internal static void Clear() { Set(new Touch[0]); }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return Array.IndexOf(keysDown, key) >= 0; }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { SceneManager.LoadScene(name); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			SceneManager.LoadScene(name);
			return new AsyncOperation();
		}
		public static void Quit()
		{
			Debug.Log("[quit]");
			Engine.quit = true;
		}
		public static void OpenURL(string url) { Debug.Log("[url] " + url); }
	}

	/// <summary>Integer prefs kept in a plain text file, one "key value" a line.</summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();
		static string path;

		public static void Open(string file)
		{
			path = file;
			ints.Clear();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					string[] kv = line.Split(' ');
					if (kv.Length == 2)
						ints[kv[0]] = int.Parse(kv[1]);
				}
		}
		public static IEnumerable<KeyValuePair<string, int>> All { get { return ints; } }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return ints.TryGetValue(key, out v) ? v : defaultValue;
		}
		/// <summary>
		/// Only Save writes the file in this stub; Unity also writes prefs to disk when the
		/// application quits.
		/// </summary>
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void Save()
		{
			if (path != null)
				File.WriteAllLines(path, ints.Select(kv => kv.Key + " " + kv.Value));
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		public static void Register(string path, GameObject prefab) { prefabs[path] = Engine.Asset(prefab); }
		public static Object Load(string path)
		{
			GameObject p;
			return prefabs.TryGetValue(path, out p) ? p : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	/// <summary>The scenes are built by the host, which registers a builder for each name.</summary>
	public static class SceneManager
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static string active;
		public static void Register(string name, Action build) { builders[name] = build; }
		public static void LoadScene(string name) { Engine.pendingScene = name; }
		public static Scene GetActiveScene() { return new Scene { name = active }; }
		internal static void Build(string name)
		{
			active = name;
			builders[name]();
		}
	}
}
