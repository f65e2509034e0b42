// Stand-in for the Unity engine (namespace UnityEngine), not the engine itself: a plain object model
// with names, tags, active states, components and SendMessage, so that the game's scripts build and
// run here. Only the members that the scripts, the project's classes and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (!(bool)a && !(bool)b); }

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object o) { return base.Equals(o); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Only a GameObject can be cloned here, since the original is cast to one; Unity also
		/// clones a single component together with its object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = GameObject.CloneTree((GameObject)original, null, map);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (MonoBehaviour m in map.Values.OfType<MonoBehaviour>())
				Repoint(m, map);
			return copy;
		}

		// A field that points into the cloned hierarchy, or an array of such, points at the copies.
		static void Repoint(MonoBehaviour m, Dictionary<Object, Object> map)
		{
			for (Type t = m.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(m);
					if (v is Object o && map.TryGetValue(o, out Object copy))
						f.SetValue(m, copy);
					else if (v is Object[] a)
					{
						var b = (Object[])a.Clone();
						for (int i = 0; i < b.Length; i++)
							if (b[i] is Object e && map.TryGetValue(e, out Object c))
								b[i] = c;
						f.SetValue(m, b);
					}
				}
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		/// <summary>
		/// Only a GameObject is queued for removal; destroying a component does nothing in this
		/// stub, while Unity removes the component from its object.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj is GameObject g)
				Engine.destroys.Add((g, Time.time + t));
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.Active().SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		// Calls the method of that name on every script of an active object; inactive ones receive nothing.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (destroyed)
				throw new NullReferenceException("The object " + name + " has been destroyed but you are still trying to access it.");
			bool received = false;
			if (activeInHierarchy)
				foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
					received |= Engine.Call(m, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Engine.Error("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) { return Engine.Active().FirstOrDefault(g => g.name == name); }

		// The newest active object with that tag: a player made in this frame, not the one whose destroy is due.
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.Active().LastOrDefault(g => g.tag == tag); }

		/// <summary>
		/// A tag that is not defined gives an empty array here, where Unity throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Active().Where(g => g.tag == tag).ToArray(); }

		internal static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				Component k = c.Clone();
				k.gameObject = copy;
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in source.transform.children.ToList())
				CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }

		internal virtual Component Clone()
		{
			var c = (Component)MemberwiseClone();
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Engine.Write(message + ""); }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		// Plain hierarchy: the position is the parent's position plus the local one.
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		/// <summary>
		/// Always the world x axis, whatever the rotation, unlike Unity, where it turns with the
		/// transform.
		/// </summary>
		public Vector3 right { get { return new Vector3(1, 0, 0); } }

		/// <summary>
		/// Adds to the local position as given, while Unity's Translate moves along the transform's
		/// own rotated axes by default.
		/// </summary>
		public void Translate(float x, float y, float z) { localPosition += new Vector3(x, y, z); }

		/// <summary>
		/// Only direct children are matched, by exact name; Unity also takes a path such as a/b to
		/// reach deeper ones.
		/// </summary>
		public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }

		public Transform FindChild(string name) { return Find(name); }
	}
}
