// Stand-in for the Unity engine's host side, which the real engine keeps to itself: the level table,
// the frame loop with its small physics, the input that a player would give, and a log of what the
// engine did. The example and the tests drive the game through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly Dictionary<string, Action> Levels = new Dictionary<string, Action>();
		public static readonly List<string> Log = new List<string>();
		public static int Errors;
		public static bool Quitted;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(GameObject obj, float time)> destroys = new List<(GameObject, float)>();
		static List<(Collider, Collider)> touching = new List<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Write(string line)
		{
			Console.WriteLine(line);
			Log.Add(line);
		}

		public static void Error(string line)
		{
			Errors++;
			Write("ERROR " + line);
		}

		// A fresh start for a test: no objects, time 0, no input, an empty log and saved data under dataPath.
		public static void Reset(string dataPath)
		{
			Drop();
			Time.frames = 0;
			Input.held.Clear();
			Input.down.Clear();
			Input.up.Clear();
			Input.mouseDown = Input.mouseUp = false;
			Log.Clear();
			Errors = 0;
			Quitted = false;
			Application.pendingLevel = null;
			Application.persistentDataPath = dataPath;
			PlayerPrefs.Forget();
		}

		static void Drop()
		{
			foreach (GameObject g in objects.ToList())
				Kill(g);
			destroys.Clear();
			touching.Clear();
		}

		// Drops every scene object and builds the level.
		public static void Load(string level)
		{
			Write("LoadLevel " + level);
			Drop();
			Application.loadedLevelName = level;
			if (Levels.TryGetValue(level, out Action build))
				build();
			else
				Error("Level '" + level + "' is not in the build");
		}

		// Keeps a built object, and its children, out of the scene as a template for Instantiate.
		public static void Prefab(GameObject prefab)
		{
			objects.Remove(prefab);
			foreach (Transform child in prefab.transform.children)
				Prefab(child.gameObject);
		}

		internal static IEnumerable<GameObject> Active() { return objects.Where(g => g.activeInHierarchy).ToList(); }

		public static void KeyDown(string key)
		{
			Input.held.Add(key);
			Input.down.Add(key);
		}

		public static void KeyUp(string key)
		{
			Input.held.Remove(key);
			Input.up.Add(key);
		}

		public static void TouchDown(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.mouseDown = true;
		}

		public static void TouchUp() { Input.mouseUp = true; }

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Time.fixedStep); i > 0 && !Quitted; i--)
				Frame();
		}

		// One frame: Awake and Start for new scripts, FixedUpdate, physics, Update, OnGUI, then the
		// destroys that are due and a level load.
		public static void Frame()
		{
			Time.frames++;
			List<MonoBehaviour> scripts = Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour m in scripts.Where(m => !m.awoken))
			{
				m.awoken = true;
				Call(m, "Awake", null);
			}
			foreach (MonoBehaviour m in scripts.Where(m => !m.started))
			{
				m.started = true;
				Call(m, "Start", null);
			}
			Each(scripts, "FixedUpdate");
			Physics();
			Each(scripts, "Update");
			Each(scripts, "OnGUI");
			foreach (var d in destroys.Where(d => d.time <= Time.time + 0.001f).ToList())
			{
				destroys.Remove(d);
				Kill(d.obj);
			}
			Input.down.Clear();
			Input.up.Clear();
			Input.mouseDown = Input.mouseUp = false;
			if (Application.pendingLevel != null)
			{
				string level = Application.pendingLevel;
				Application.pendingLevel = null;
				Load(level);
			}
		}

		static void Each(List<MonoBehaviour> scripts, string method)
		{
			foreach (MonoBehaviour m in scripts)
				if (!m.destroyed && m.gameObject.activeInHierarchy)
					Call(m, method, null);
		}

		static void Kill(GameObject g)
		{
			if (!g)
				return;
			g.destroyed = true;
			foreach (Component c in g.components)
				c.destroyed = true;
			foreach (Transform child in g.transform.children.ToList())
				Kill(child.gameObject);
			g.transform.parent?.children.Remove(g.transform);
			objects.Remove(g);
		}

		// Calls a script's method of that name with no or one parameter; false when it has none.
		internal static bool Call(Component c, string name, object value)
		{
			if (!methods.TryGetValue((c.GetType(), name), out MethodInfo method))
				methods[(c.GetType(), name)] = method = c.GetType()
					.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			if (method == null)
				return false;
			ParameterInfo[] ps = method.GetParameters();
			try
			{
				method.Invoke(c, ps.Length == 0 ? null
					: new[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
			}
			catch (Exception e)
			{
				Exception inner = e is TargetInvocationException ? e.InnerException : e;
				Error(inner.GetType().Name + ": " + inner.Message + " (" + c.GetType().Name + "." + name + ")");
			}
			return true;
		}

		// Bodies move by their velocity and stand on the top of a solid box they fall onto; colliders
		// that start or stop overlapping, one of them a trigger, tell each other.
		static void Physics()
		{
			List<Collider> colliders = Active().SelectMany(g => g.components.OfType<Collider>()).ToList();
			foreach (Rigidbody body in Active().SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
			{
				Transform t = body.transform;
				Vector3 before = t.position;
				t.position = before + body.velocity * Time.fixedStep;
				Collider own = body.GetComponent<Collider>();
				if (own == null || own.isTrigger || body.velocity.y > 0)
					continue;
				float half = own.size.y / 2;
				foreach (Collider c in colliders.Where(c => !c.isTrigger && c.transform.root != t.root))
				{
					float top = c.transform.position.y + c.size.y / 2;
					if (before.y - half >= top - 0.001f && t.position.y - half < top && Overlap(own, c, 0) && Overlap(own, c, 2))
					{
						t.position = new Vector3(t.position.x, top + half, t.position.z);
						body.velocity = new Vector3(body.velocity.x, 0, body.velocity.z);
					}
				}
			}
			var now = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if ((a.isTrigger || b.isTrigger) && a.transform.root != b.transform.root && Overlap(a, b, 0) && Overlap(a, b, 1) && Overlap(a, b, 2))
					{
						now.Add((a, b));
						if (!touching.Contains((a, b)))
							Tell("OnTriggerEnter", a, b);
					}
				}
			foreach (var (a, b) in touching.Where(p => !now.Contains(p) && p.Item1 && p.Item2).ToList())
				Tell("OnTriggerExit", a, b);
			touching = now;
		}

		static bool Overlap(Collider a, Collider b, int axis)
		{
			return Math.Abs(Axis(a.transform.position, axis) - Axis(b.transform.position, axis)) < (Axis(a.size, axis) + Axis(b.size, axis)) / 2;
		}

		static float Axis(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }

		static void Tell(string method, Collider a, Collider b)
		{
			foreach (var (self, other) in new[] { (a, b), (b, a) })
				if (self && self.gameObject.activeInHierarchy)
					foreach (MonoBehaviour m in self.gameObject.components.OfType<MonoBehaviour>().ToList())
						Call(m, method, other);
		}
	}
}
