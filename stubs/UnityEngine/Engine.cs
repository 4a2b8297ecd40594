// Stand-in of the Unity engine (not the engine itself): the frame loop, scene loading, cloning,
// coroutines and plain 2D physics that a host (the example, or a test) drives one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Where the engine prints: Debug.Log, sounds, level loads, script exceptions.</summary>
		public static Action<string> Print = Console.WriteLine;

		/// <summary>The host's part: builds the scene of the given name.</summary>
		public static Action<string> BuildScene = name => { };

		public static bool QuitRequested;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static string pendingLevel;
		internal static AsyncOperation pendingAsync;
		static bool building;
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Component, Component)> contacts = new HashSet<(Component, Component)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public object wait;
		}

		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

		/// <summary>Saved values are read from and written to this file; null keeps them in memory.</summary>
		public static void UsePrefs(string file) { PlayerPrefs.Use(file); }

		/// <summary>Removes every object, kept ones too, and every running coroutine.</summary>
		public static void Reset()
		{
			foreach (var go in objects.ToArray())
				Kill(go);
			objects.Clear();
			pendingDestroy.Clear();
			routines.Clear();
			contacts.Clear();
			pendingLevel = null;
			pendingAsync = null;
			QuitRequested = false;
			Time.timeScale = 1;
			Input.Clear(true);
		}

		/// <summary>Unloads the scene (all but the kept objects) and builds the named one.</summary>
		public static void LoadLevel(string name)
		{
			foreach (var go in SceneObjects().Where(g => g.transform.parent == null && !g.kept).ToArray())
				Kill(go);
			Print("level: " + name);
			Application.loadedLevelName = name;
			building = true;
			try { BuildScene(name); }
			finally { building = false; }
			foreach (var go in SceneObjects().ToArray())
				Wake(go);
		}

		/// <summary>A game object that is not in the scene: it can only be instantiated.</summary>
		public static GameObject Prefab(string name)
		{
			var go = new GameObject(name);
			go.prefab = true;
			return go;
		}

		public static IEnumerable<GameObject> SceneObjects()
		{
			return objects.Where(g => !g.destroyed && !g.transform.root.gameObject.prefab);
		}

		public static IEnumerable<Component> ActiveComponents()
		{
			return SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToArray();
		}

		public static string PathOf(GameObject go)
		{
			return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
		}

		/// <summary>One frame of Time.deltaTime.</summary>
		public static void Frame()
		{
			// No FixedUpdate, LateUpdate or OnEnable is ever called in this loop, unlike Unity's.
			// Physics runs once per frame with the same deltaTime.
			Input.BeginFrame();
			Time.time += Time.deltaTime;
			foreach (var c in ActiveComponents().OfType<MonoBehaviour>())
				if (!c.started && !c.destroyed)
				{
					c.started = true;
					if (Call(c, "Start", null) is IEnumerator routine)
						StartCoroutine(c, routine);
				}
			Physics();
			if (Input.clicked)
				MouseDown();
			foreach (var c in ActiveComponents().OfType<MonoBehaviour>())
				if (c.started && !c.destroyed && c.gameObject.activeInHierarchy)
					Call(c, "Update", null);
			foreach (var r in routines.ToArray())
				if (r.wait is WaitForSeconds w ? Time.time >= w.until : !(r.wait is AsyncOperation a) || a.isDone)
					Step(r);
			GUI.BeginFrame();
			foreach (var c in ActiveComponents().OfType<MonoBehaviour>())
				if (c.started && !c.destroyed && c.gameObject.activeInHierarchy)
					Call(c, "OnGUI", null);
			foreach (var o in pendingDestroy.ToArray())
				if (o is GameObject go)
					Kill(go);
				else if (o is Component c && c.owner != null)
				{
					c.owner.components.Remove(c);
					c.destroyed = true;
				}
			pendingDestroy.Clear();
			Input.Clear(false);
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevel(level);
				if (pendingAsync != null)
					pendingAsync.isDone = true;
				pendingAsync = null;
			}
		}

		static void Kill(GameObject go)
		{
			// Sends OnDisable only to components that have woken, and never sends OnDestroy, which
			// Unity also sends when an object is destroyed.
			if (go.destroyed)
				return;
			foreach (var child in go.transform.children.ToArray())
				Kill(child.gameObject);
			foreach (var c in go.components)
			{
				if (c.awoken)
					Call(c, "OnDisable", null);
				c.destroyed = true;
			}
			go.destroyed = true;
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
		}

		/// <summary>Awakes the components of an active scene object that have not woken yet.</summary>
		internal static void Wake(GameObject go)
		{
			if (building || go.destroyed || go.transform.root.gameObject.prefab || !go.activeInHierarchy)
				return;
			foreach (var c in go.components.ToArray())
				if (!c.awoken)
				{
					c.awoken = true;
					Call(c, "Awake", null);
				}
			foreach (var child in go.transform.children.ToArray())
				Wake(child.gameObject);
		}

		/// <summary>
		/// Calls a message method found by name whatever its access, with or without its parameter.
		/// An exception is printed and the frame goes on.
		/// </summary>
		public static object Call(Component c, string name, object arg)
		{
			if (!(c is MonoBehaviour))
				return null;
			var key = (c.GetType(), name);
			if (!methods.TryGetValue(key, out var m))
			{
				for (var t = c.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
				methods[key] = m;
			}
			if (m == null)
				return null;
			try
			{
				var ps = m.GetParameters();
				return m.Invoke(c, ps.Length == 0 ? null : new[] { arg != null && ps[0].ParameterType == typeof(int) && !(arg is int) ? Convert.ToInt32(arg) : arg });
			}
			catch (TargetInvocationException e)
			{
				var inner = e.InnerException;
				Print(string.Format("exception in {0}.{1}: {2}: {3}", c.GetType().Name, name, inner.GetType().Name, inner.Message));
				return null;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine { owner = owner };
			r.stack.Push(routine);
			Step(r);
			if (r.stack.Count > 0)
				routines.Add(r);
			return new Coroutine();
		}

		/// <summary>Runs a coroutine to its next yield; a stopped owner stops it.</summary>
		static void Step(Routine r)
		{
			if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
			{
				routines.Remove(r);
				return;
			}
			r.wait = null;
			while (r.stack.Count > 0)
			{
				bool more;
				try { more = r.stack.Peek().MoveNext(); }
				catch (Exception e)
				{
					Print(string.Format("exception in {0} coroutine: {1}: {2}", r.owner.GetType().Name, e.GetType().Name, e.Message));
					more = false;
					r.stack.Clear();
				}
				if (!more)
				{
					if (r.stack.Count > 0)
						r.stack.Pop();
					continue;
				}
				var current = r.stack.Peek().Current;
				if (current is IEnumerator nested)
				{
					r.stack.Push(nested);
					continue;
				}
				if (current is WaitForSeconds w)
					w.until = Time.time + w.seconds;
				r.wait = current;
				return;
			}
			routines.Remove(r);
		}

		/// <summary>
		/// Deep-copies a game object with its children and components; references inside the copy
		/// point to the copies. Given a component, returns the copy's component.
		/// </summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion rotation)
		{
			// Every instance field is copied, private and non-serialized ones too, whereas Unity's
			// Instantiate copies only serialized fields.
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			var copy = CloneTree(source, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map.ToArray())
				if (pair.Key is Component c && !(c is Transform))
					for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							f.SetValue(pair.Value, Remap(f.GetValue(c), map));
			copy.transform.position = position ?? source.transform.position;
			copy.transform.rotation = position.HasValue ? rotation : source.transform.rotation;
			Wake(copy);
			return (Object)map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, activeSelfValue = source.activeSelfValue };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (var c in source.components.Skip(1))
				map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
			foreach (var child in source.transform.children)
			{
				var t = CloneTree(child.gameObject, map).transform;
				t.parentTransform = copy.transform;
				copy.transform.children.Add(t);
			}
			return copy;
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value is Object o && map.TryGetValue(o, out var mapped))
				return mapped;
			if (value is Array array)
			{
				var a = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					a.SetValue(Remap(array.GetValue(i), map), i);
				return a;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				var l = (IList)Activator.CreateInstance(value.GetType());
				foreach (var item in list)
					l.Add(Remap(item, map));
				return l;
			}
			if (value is IDictionary dict)
			{
				var d = (IDictionary)Activator.CreateInstance(value.GetType());
				foreach (DictionaryEntry e in dict)
					d[e.Key] = e.Value;
				return d;
			}
			return value;
		}

		/// <summary>
		/// Moves the rigidbodies, then sends trigger and collision messages for overlapping boxes of
		/// which at least one belongs to a rigidbody.
		/// </summary>
		static void Physics()
		{
			// There is no gravity and no push-back: bodies move only by their velocity and pass
			// through each other, while Unity's dynamic 2D bodies fall and collide. Boxes ignore
			// rotation, and circles are taken as squares.
			var all = ActiveComponents();
			foreach (var rb in all.OfType<Rigidbody2D>())
				if (!rb.isKinematic)
					rb.transform.position += (Vector3)rb.velocity * Time.deltaTime;
			var colliders = all.Where(c => c is Collider2D || c is Collider).ToArray();
			var bodies = colliders.Select(c => Body(c.gameObject)).ToArray();
			var now = new HashSet<(Component, Component)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Component a = colliders[i], b = colliders[j];
					if ((bodies[i] == null && bodies[j] == null) || bodies[i] == bodies[j] || (a is Collider) != (b is Collider) || !Overlap(a, b))
						continue;
					now.Add((a, b));
					bool entered = !contacts.Contains((a, b)), trigger = IsTrigger(a) || IsTrigger(b);
					// 3D colliders only ever get OnTriggerEnter here, with no stay, exit or
					// collision messages, all of which Unity also sends. 2D contacts never get
					// OnCollisionStay2D.
					if (a is Collider)
					{
						if (entered && trigger)
							Send(a, b, "OnTriggerEnter", false);
					}
					else if (trigger)
						Send(a, b, entered ? "OnTriggerEnter2D" : "OnTriggerStay2D", false);
					else if (entered)
						Send(a, b, "OnCollisionEnter2D", true);
				}
			foreach (var (a, b) in contacts)
				if (!now.Contains((a, b)) && a is Collider2D && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy && !a.destroyed && !b.destroyed)
				{
					bool trigger = IsTrigger(a) || IsTrigger(b);
					Send(a, b, trigger ? "OnTriggerExit2D" : "OnCollisionExit2D", !trigger);
				}
			contacts = now;
		}

		/// <summary>Sends to the scripts on each collider's own object: the other collider, or a Collision2D.</summary>
		static void Send(Component a, Component b, string message, bool collision)
		{
			foreach (var c in a.gameObject.components.ToArray())
				Call(c, message, collision ? new Collision2D(b) : (object)b);
			foreach (var c in b.gameObject.components.ToArray())
				Call(c, message, collision ? new Collision2D(a) : (object)a);
		}

		static Rigidbody2D Body(GameObject go)
		{
			for (var t = go.transform; t != null; t = t.parent)
				if (t.gameObject.rigidbody2D != null)
					return t.gameObject.rigidbody2D;
			return null;
		}

		static bool IsTrigger(Component c) { return c is Collider2D c2 ? c2.isTrigger : ((Collider)c).isTrigger; }

		/// <summary>The collider's box on the screen plane, scaled with its object.</summary>
		internal static Rect Box(Component c)
		{
			Vector3 size = c is BoxCollider2D b2 ? (Vector3)b2.size : c is CircleCollider2D circle ? new Vector3(circle.radius * 2, circle.radius * 2)
				: c is BoxCollider b3 ? b3.size : Vector3.one;
			Vector3 s = c.transform.lossyScale, p = c.transform.position;
			float w = Math.Abs(size.x * s.x), h = Math.Abs(size.y * s.y);
			return new Rect(p.x - w / 2, p.y - h / 2, w, h);
		}

		static bool Overlap(Component a, Component b)
		{
			Rect r = Box(a), q = Box(b);
			return r.x < q.x + q.width && q.x < r.x + r.width && r.y < q.y + q.height && q.y < r.y + r.height;
		}

		/// <summary>A click on an object's collider, seen through the camera, sends it OnMouseDown.</summary>
		static void MouseDown()
		{
			// The first collider whose box holds the point gets the message, not the nearest along
			// a ray as in Unity, and the camera is always treated as orthographic.
			var cam = Object.FindObjectOfType<Camera>();
			if (cam == null)
				return;
			Vector3 m = Input.mousePosition, c = cam.transform.position;
			float unit = cam.orthographicSize / (Screen.height / 2f);
			var point = new Vector2(c.x + (m.x - Screen.width / 2f) * unit, c.y + (m.y - Screen.height / 2f) * unit);
			var hit = ActiveComponents().FirstOrDefault(x => (x is Collider2D || x is Collider) && Box(x).Contains(point));
			if (hit != null)
				hit.gameObject.SendMessage("OnMouseDown");
		}
	}

	public class Coroutine { }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds, until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}
}
