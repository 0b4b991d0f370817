// Stand-in for the Unity engine (namespace UnityEngine): objects, components, scripts and their life
// cycle, frames, coroutines, scenes, PlayerPrefs and input. It is not Unity: there is no renderer,
// no editor and no scene files. The program that plays the engine's part (example/, tests/) builds
// each scene in code, registers it with Host.RegisterScene and runs frames with Host.Frame.
// Only the members that the game's scripts, the start and the tests call are here.
using System;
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

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object other) => base.Equals (other);
		public override int GetHashCode () => base.GetHashCode ();

		// A copy of the object, its scripts (field values copied) and its children, awake at once.
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Host.Copy (original);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Wake (copy);
			return copy;
		}

		public static void Destroy (Object obj, float t = 0f) => Host.doomed.Add ((obj, Host.Now + t));

		public static void DontDestroyOnLoad (Object target) => ((target as GameObject) ?? ((Component)target).gameObject).kept = true;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool active = true, inScene = true, kept;

		// Joins the current scene.
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Host.objects.Add (this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			active = value;
			Host.Wake (this);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			Host.Wake (this);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T[] GetComponents<T> () => components.OfType<T> ().ToArray ();

		public static GameObject Find (string name) => Host.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);

		public static GameObject FindWithTag (string tag) => Host.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);

		public static GameObject FindGameObjectWithTag (string tag) => FindWithTag (tag);

		public void SendMessage (string methodName) => Send (methodName, new object[0]);

		public void SendMessage (string methodName, object value) => Send (methodName, new[] { value });

		void Send (string methodName, object[] args)
		{
			bool heard = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ())
				heard |= Host.Call (script, methodName, args);
			if (!heard)
				Host.Error ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		internal Component Copy () => (Component)MemberwiseClone ();
	}

	public class Transform : Component
	{
		internal Vector3 local;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; private set; }

		// The stand-in's hierarchy only translates: a child sits at its parent's position plus its offset.
		public Vector3 position {
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}

		// Keeps the world position.
		public void SetParent (Transform newParent)
		{
			Vector3 world = position;
			parent?.children.Remove (this);
			parent = newParent;
			newParent?.children.Add (this);
			position = world;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		// Runs the routine to its first yield at once; it ends with this script's object.
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			if (Host.Step (coroutine))
				Host.coroutines.Add (coroutine);
			return coroutine;
		}

		public static void print (object message) => Debug.Log (message);
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int resumeFrame;
		internal float resumeAt;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	// The engine's part, played by the program that hosts the scripts.
	public static class Host
	{
		public const float step = 0.02f;
		internal static int frame;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Coroutine> coroutines = new List<Coroutine> ();
		internal static List<(Object obj, float at)> doomed = new List<(Object, float)> ();
		internal static string nextScene;
		static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static bool building;

		internal static float Now => frame * step;

		// Every object of the current scene, active or not, prefabs left out.
		public static IReadOnlyList<GameObject> Objects => objects;

		public static void RegisterScene (string name, Action build) => scenes[name] = build;

		// Keeps an object and its children out of the scene: not found, not woken, not updated.
		public static void Prefab (GameObject original)
		{
			original.inScene = false;
			objects.Remove (original);
			foreach (Transform child in original.transform.children)
				Prefab (child.gameObject);
		}

		// A new process: no objects, scenes, coroutines, PlayerPrefs or input.
		public static void Reset ()
		{
			objects.ToList ().ForEach (Kill);
			coroutines.Clear ();
			doomed.Clear ();
			scenes.Clear ();
			nextScene = null;
			frame = 0;
			PlayerPrefs.DeleteAll ();
			Input.Clear ();
		}

		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds / step); i++)
				Frame ();
		}

		// One frame: Start where due, physics, Update, coroutines, LateUpdate, then the end of the frame.
		public static void Frame ()
		{
			frame++;
			foreach (MonoBehaviour script in Scripts ().Where (s => !s.started)) {
				script.started = true;
				Call (script, "Start", new object[0]);
			}
			foreach (Rigidbody body in objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<Rigidbody> ()).ToList ())
				body.Simulate ();
			foreach (MonoBehaviour script in Scripts ().Where (s => s.started))
				Call (script, "Update", new object[0]);
			foreach (Coroutine coroutine in coroutines.ToList ())
				if (coroutine.owner.destroyed || coroutine.owner.gameObject.destroyed)
					coroutines.Remove (coroutine);
				else if (frame >= coroutine.resumeFrame && Now >= coroutine.resumeAt - 0.001f && !Step (coroutine))
					coroutines.Remove (coroutine);
			foreach (MonoBehaviour script in Scripts ().Where (s => s.started))
				Call (script, "LateUpdate", new object[0]);
			foreach (var due in doomed.Where (d => d.at <= Now + 0.001f).ToList ()) {
				doomed.Remove (due);
				if (due.obj is GameObject gameObject)
					Kill (gameObject);
				else if (due.obj is Component component) {
					component.destroyed = true;
					component.gameObject.components.Remove (component);
				}
			}
			if (nextScene != null)
				Load ();
			Input.EndFrame ();
		}

		static void Load ()
		{
			string name = nextScene;
			nextScene = null;
			objects.Where (o => !Kept (o)).ToList ().ForEach (Kill);
			building = true;
			try {
				scenes[name] ();
			} finally {
				building = false;
			}
			foreach (GameObject root in objects.Where (o => o.transform.parent == null).ToList ())
				Wake (root);
		}

		static bool Kept (GameObject gameObject) => gameObject.kept || (gameObject.transform.parent != null && Kept (gameObject.transform.parent.gameObject));

		static void Kill (GameObject gameObject)
		{
			foreach (Transform child in gameObject.transform.children.ToList ())
				Kill (child.gameObject);
			gameObject.destroyed = true;
			gameObject.components.ForEach (c => c.destroyed = true);
			gameObject.transform.parent?.children.Remove (gameObject.transform);
			objects.Remove (gameObject);
		}

		static List<MonoBehaviour> Scripts () =>
			objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (s => s.awoken).ToList ();

		// Awake, once, on every script of an active object in the scene and of its active children.
		internal static void Wake (GameObject gameObject)
		{
			if (building || !gameObject.inScene || gameObject.destroyed || !gameObject.activeInHierarchy)
				return;
			foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour> ().Where (s => !s.awoken).ToList ()) {
				script.awoken = true;
				Call (script, "Awake", new object[0]);
			}
			foreach (Transform child in gameObject.transform.children.ToList ())
				Wake (child.gameObject);
		}

		internal static GameObject Copy (GameObject original)
		{
			GameObject copy = new GameObject (original.name) { tag = original.tag, active = original.active };
			copy.transform.local = original.transform.local;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component component in original.components.Where (c => !(c is Transform))) {
				Component clone = component.Copy ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script)
					script.awoken = script.started = false;
				copy.components.Add (clone);
			}
			foreach (Transform child in original.transform.children) {
				Transform childCopy = Copy (child.gameObject).transform;
				childCopy.SetParent (copy.transform);
				childCopy.local = child.local;
			}
			return copy;
		}

		internal static bool Step (Coroutine coroutine)
		{
			bool more = false;
			Guard (() => more = coroutine.routine.MoveNext ());
			if (!more)
				return false;
			coroutine.resumeFrame = frame + 1;
			coroutine.resumeAt = coroutine.routine.Current is WaitForSeconds wait ? Now + wait.seconds : 0f;
			return true;
		}

		// Calls the script's method of that name (public or not) that takes these arguments; false when it has none.
		internal static bool Call (MonoBehaviour script, string methodName, object[] args)
		{
			if (script.destroyed || script.gameObject.destroyed)
				return false;
			MethodInfo method = script.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (m => m.Name == methodName && m.GetParameters ().Length == args.Length);
			if (method == null)
				return false;
			Guard (() => method.Invoke (script, args));
			return true;
		}

		// As in Unity, an exception in a script is logged and the engine goes on.
		internal static void Guard (Action action)
		{
			try {
				action ();
			} catch (Exception e) {
				if (e is TargetInvocationException && e.InnerException != null)
					e = e.InnerException;
				Error (e.GetType ().Name + ": " + e.Message);
			}
		}

		internal static void Error (string message) => Console.WriteLine ("Error: " + message);
	}

	public static class Time
	{
		public static float deltaTime => Host.step;
	}

	public enum KeyCode { Escape }

	// The host sets the mouse and keys frame by frame.
	public static class Input
	{
		static bool held, down, up;
		static HashSet<KeyCode> keys = new HashSet<KeyCode> ();

		public static Vector3 mousePosition { get; private set; }
		public static bool GetMouseButton (int button) => held;
		public static bool GetMouseButtonDown (int button) => down;
		public static bool GetMouseButtonUp (int button) => up;
		public static bool GetKey (KeyCode key) => keys.Contains (key);

		public static void SetMouse (Vector3 position, bool isHeld)
		{
			mousePosition = position;
			down = isHeld && !held;
			up = !isHeld && held;
			held = isHeld;
		}

		public static void SetKey (KeyCode key, bool isHeld)
		{
			if (isHeld)
				keys.Add (key);
			else
				keys.Remove (key);
		}

		internal static void EndFrame () => down = up = false;

		internal static void Clear ()
		{
			held = down = up = false;
			keys.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	// Kept for the life of the process.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static void SetInt (string key, int value) => values[key] = value;
		public static int GetInt (string key) => values.TryGetValue (key, out int value) ? value : 0;
		public static bool HasKey (string key) => values.ContainsKey (key);
		public static void DeleteAll () => values.Clear ();
	}

	public enum RuntimePlatform { OSXPlayer, IPhonePlayer, LinuxPlayer }

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header) { }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage (AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public RangeAttribute (float min, float max) { }
	}
}
