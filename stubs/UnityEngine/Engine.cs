// Stand-in for the Unity engine's player loop, and the host side that the console player (example/) drives:
// the build order, loading levels, stepping frames at a fixed step, pressing, moving and releasing the mouse,
// and the output lines (`TIME EVENT DETAIL`). Messages reach scripts' private methods by name, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		public static TextWriter Output = Console.Out;
		public static readonly List<string> Lines = new List<string>();
		public static readonly List<string> Errors = new List<string>();
		public static readonly Dictionary<int, Action> BuildOrder = new Dictionary<int, Action>();

		internal static double time;
		internal static int level;
		internal static int? pendingLevel;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		private static long frame, invokeCount;
		private static readonly List<Invocation> invokes = new List<Invocation>();
		private static readonly List<Coroutine> routines = new List<Coroutine>();
		private static readonly List<(Object target, double at)> doomed = new List<(Object, double)>();
		private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		private static GameObject pressed;
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		private sealed class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double at;
			public long order;
		}

		// Host side.

		public static void Reset()
		{
			foreach (var g in objects)
			{
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear(); invokes.Clear(); routines.Clear(); doomed.Clear(); touching.Clear();
			Resources.prefabs.Clear(); BuildOrder.Clear(); Lines.Clear(); Errors.Clear();
			iTween.Clear();
			pressed = null; pendingLevel = null;
			time = 0; frame = 0; level = 0;
			Random.generator = new System.Random(1);
			Input.mousePosition = Vector3.zero;
		}

		public static IEnumerable<GameObject> Scene() => objects.Where(g => g.InScene);

		public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

		public static void Resource(string name, Object prefab) => Resources.prefabs[name] = prefab;

		public static void LoadLevel(int index)
		{
			Log("level", index.ToString(CultureInfo.InvariantCulture));
			if (!BuildOrder.TryGetValue(index, out var setUp))
				return;
			foreach (var g in objects.Where(g => g.transform.parent is null && !g.keep).ToList())
				Kill(g);
			invokes.RemoveAll(i => i.owner.destroyed);
			touching.Clear();
			Resources.prefabs.Clear();
			pressed = null;
			level = index;
			setUp();
		}

		public static void Wait(float seconds)
		{
			for (int n = (int)Math.Round(seconds / Step); n > 0; n--)
				Frame();
		}

		public static bool Press(GameObject target)
		{
			// Unity sends OnMouseDown to the collider hit by a ray from the camera and pays no
			// heed to Canvas. This stub sends it straight to the given object without checking
			// what lies in front of it. It refuses the press when the object or one of its
			// ancestors has a disabled Canvas.
			if (target == null || !target.InScene || !target.activeInHierarchy || !target.components.OfType<Collider2D>().Any(c => c.enabled))
				return false;
			for (var t = target.transform; t != null; t = t.parent)
				if (t.gameObject.GetComponent<Canvas>() is Canvas canvas && !canvas.enabled)
					return false;
			RunStarts(); // as in Unity, Start comes before any input, also right after a load
			pressed = target;
			Input.mousePosition = target.transform.position;
			Send(target, "OnMouseDown", null, false);
			return true;
		}

		public static void MoveMouse(Vector3 position) => Input.mousePosition = position;

		public static void Release()
		{
			var target = pressed;
			pressed = null;
			if (target != null && target.activeInHierarchy)
				Send(target, "OnMouseUp", null, false);
		}

		public static void Log(string what, string detail)
		{
			string line = string.Format(CultureInfo.InvariantCulture, "{0:0.00} {1} {2}", time, what, detail).TrimEnd();
			Lines.Add(line);
			Output.WriteLine(line);
		}

		// The frame loop.

		public static void Frame()
		{
			RunStarts();
			Physics();
			if (pressed != null && pressed.activeInHierarchy)
				Send(pressed, "OnMouseDrag", null, false);
			RunStarts();
			foreach (var b in Behaviours())
				if (b.enabled && b.started && !b.destroyed && b.gameObject.activeInHierarchy)
					Call(b, "Update", null, false);
			iTween.Tick(Step);
			RunInvokes();
			RunCoroutines();
			foreach (var d in doomed.Where(d => d.at <= time + 1e-6).ToList())
			{
				doomed.Remove(d);
				Kill(d.target);
			}
			if (pendingLevel is int next)
			{
				pendingLevel = null;
				LoadLevel(next);
			}
			frame++;
			time = frame * (double)Step;
		}

		private static List<MonoBehaviour> Behaviours() =>
			Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		private static void RunStarts()
		{
			foreach (var b in Behaviours())
			{
				if (b.started || !b.enabled || b.destroyed)
					continue;
				b.started = true;
				Awake(b);
				if (Call(b, "Start", null, false) is IEnumerator routine)
					StartCoroutine(b, routine);
			}
		}

		/// <summary>
		/// Unity's 2D physics runs on its own fixed step, resolves contacts between solid colliders
		/// and also sends stay and exit messages. This stub only moves bodies by gravity each frame
		/// and tests enabled BoxCollider2Ds as axis-aligned boxes that ignore rotation. It lets
		/// solid bodies pass through each other and sends only enter messages.
		/// </summary>
		private static void Physics()
		{
			var live = Scene().Where(g => g.activeInHierarchy).ToList();
			foreach (var body in live.Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null))
			{
				body.velocity = new Vector2(body.velocity.x, body.velocity.y - 9.81f * body.gravityScale * Step);
				body.transform.position += (Vector3)body.velocity * Step;
			}
			var boxes = live.SelectMany(g => g.components.OfType<BoxCollider2D>()).Where(c => c.enabled).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			var enters = new List<(Collider2D a, Collider2D b)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					var bodyA = Body(boxes[i]);
					var bodyB = Body(boxes[j]);
					if (ReferenceEquals(bodyA, bodyB) || !Overlap(boxes[i].Box, boxes[j].Box))
						continue;
					now.Add((boxes[i], boxes[j]));
					if (!touching.Contains((boxes[i], boxes[j])))
						enters.Add((boxes[i], boxes[j]));
				}
			touching = now;
			foreach (var (a, b) in enters)
			{
				if (a.isTrigger || b.isTrigger)
				{
					Send(a.gameObject, "OnTriggerEnter2D", b, false);
					Send(b.gameObject, "OnTriggerEnter2D", a, false);
				}
				else
				{
					Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { collider = b }, false);
					Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { collider = a }, false);
				}
			}
		}

		private static Rigidbody2D Body(Component c)
		{
			for (var t = c.transform; t != null; t = t.parent)
				if (t.gameObject.GetComponent<Rigidbody2D>() is Rigidbody2D body)
					return body;
			return null;
		}

		private static bool Overlap(Bounds a, Bounds b) =>
			a.size.x > 0 && a.size.y > 0 && b.size.x > 0 && b.size.y > 0 &&
			a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y;

		private static void RunInvokes()
		{
			var due = invokes.Where(i => i.at <= time + 1e-6).OrderBy(i => i.at).ThenBy(i => i.order).ToList();
			foreach (var i in due)
			{
				invokes.Remove(i);
				if (!i.owner.destroyed)
					Call(i.owner, i.method, null, true);
			}
		}

		private static void RunCoroutines()
		{
			foreach (var co in routines.ToList())
			{
				if (co.done || co.frame == frame || (co.waitFor != null && !co.waitFor.done) || time + 1e-6 < co.waitUntil)
					continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
					co.done = true;
				else
					Advance(co);
			}
			routines.RemoveAll(c => c.done || c.owner.destroyed);
		}

		// What the object model calls.

		internal static void Invoke(MonoBehaviour owner, string method, float delay) =>
			invokes.Add(new Invocation { owner = owner, method = method, at = time + delay, order = invokeCount++ });

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
				return null;
			var co = new Coroutine { owner = owner, routine = routine };
			Advance(co);
			if (!co.done)
				routines.Add(co);
			return co;
		}

		private static void Advance(Coroutine co)
		{
			co.frame = frame;
			co.waitFor = null;
			co.waitUntil = 0;
			try
			{
				co.done = !co.routine.MoveNext();
			}
			catch (Exception e)
			{
				co.done = true;
				Error(e, co.owner.GetType().Name + " coroutine");
			}
			if (co.done)
				return;
			if (co.routine.Current is WaitForSeconds wait)
				co.waitUntil = time + wait.seconds;
			else if (co.routine.Current is Coroutine other)
				co.waitFor = other;
			else if (co.routine.Current is IEnumerator nested)
				co.waitFor = StartCoroutine(co.owner, nested);
		}

		internal static void Destroy(Object target, float delay)
		{
			if (!(target is null))
				doomed.Add((target, time + delay));
		}

		private static void Kill(Object target)
		{
			if (target is null || target.destroyed)
				return;
			target.destroyed = true;
			if (target is GameObject g)
			{
				foreach (var child in g.transform.children.ToList())
					Kill(child.gameObject);
				g.transform.Detach();
				g.components.ForEach(c => c.destroyed = true);
				objects.Remove(g);
			}
			else if (target is Component c)
				c.gameObject.components.Remove(c);
		}

		internal static GameObject Root(Object target)
		{
			var g = target as GameObject ?? ((Component)target).gameObject;
			while (!(g.transform.parent is null))
				g = g.transform.parent.gameObject;
			return g;
		}

		internal static Object Instantiate(Object original)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copy = Clone(source, null, map);
			copy.transform.position = source.transform.position;
			copy.name = source.name + "(Clone)";
			foreach (var c in map.Values.OfType<Component>())
				for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(c) is Object value && map.TryGetValue(value, out var inside))
							f.SetValue(c, inside);
			if (copy.activeInHierarchy)
				AwakeAll(copy);
			return map[original];
		}

		private static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(source.name) { tag = source.tag, active = source.active };
			map[source] = g;
			map[source.transform] = g.transform;
			g.transform.parent = parent;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localScale = source.transform.localScale;
			g.transform.localRotation = source.transform.localRotation;
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				// Unity's Instantiate copies serialized fields. This stub copies every field of
				// each component, private ones too, and only shallowly, so a list or array a
				// script holds is shared by the original and the clone.
				var copy = (Component)c.Copy();
				copy.gameObject = g;
				if (copy is MonoBehaviour m)
					m.awoken = m.started = false;
				g.components.Add(copy);
				map[c] = copy;
			}
			foreach (var child in source.transform.children)
				Clone(child.gameObject, g.transform, map);
			return g;
		}

		internal static void Awake(Component c)
		{
			if (c is MonoBehaviour b && !b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake", null, false);
			}
		}

		internal static void AwakeAll(GameObject g)
		{
			if (!g.activeInHierarchy)
				return;
			g.components.ToList().ForEach(Awake);
			g.transform.children.ToList().ForEach(t => AwakeAll(t.gameObject));
		}

		internal static void Send(GameObject target, string method, object value, bool requireReceiver)
		{
			bool received = false;
			foreach (var b in target.components.OfType<MonoBehaviour>().ToList())
				if (!b.destroyed && Method(b.GetType(), method) != null)
				{
					received = true;
					Call(b, method, value, false);
				}
			if (!received && requireReceiver)
				Error(new MissingMethodException(method), "SendMessage to " + target.name);
		}

		internal static object Call(MonoBehaviour b, string method, object value, bool requireReceiver)
		{
			var m = Method(b.GetType(), method);
			if (m == null)
			{
				if (requireReceiver)
					Error(new MissingMethodException(method), b.GetType().Name);
				return null;
			}
			try
			{
				return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Error(e.InnerException, b.GetType().Name + "." + method);
				return null;
			}
		}

		private static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var found))
				return found;
			for (var t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			return methods[(type, name)] = found;
		}

		private static void Error(Exception e, string where)
		{
			string message = e.GetType().Name + ": " + e.Message + " (" + where + ")";
			Errors.Add(message);
			Log("exception", message);
		}
	}
}
