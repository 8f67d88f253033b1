// Stand-in for Unity's scene objects (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform): plain C#, the members src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Returns only the name here, while Unity's ToString also adds the type in brackets after
		/// the name.
		/// </summary>
		public override string ToString() { return name; }

		/// <summary>Clones the object's GameObject with all its components; returns the clone of what was given.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = source.Clone(position, rotation);
			return original is GameObject ? clone : clone.components[source.components.IndexOf((Component)original)];
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (!Dead(obj)) Host.doomed.Add(obj);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly bool prefab;
		internal readonly List<Component> components = new List<Component>();
		/// <summary>A prefab's other parts, cloned with it: its children, or objects that go along with it.</summary>
		internal GameObject[] parts = new GameObject[0];
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool prefab)
		{
			this.name = name;
			this.prefab = prefab;
			AddComponent<Transform>();
			if (!prefab) Host.scene.Add(this);
		}

		public bool activeSelf { get { return active; } }
		/// <summary>Active, and so are all its parents.</summary>
		public bool activeInHierarchy { get { return active && !prefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component
		{
			return (T)components.FirstOrDefault(c => c is T && !c.destroyed);
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			if (component is Transform t)
			{
				if (transform != null)
				{
					components.Remove(transform);
					t.parent = transform.parent;
					t.position = transform.position;
				}
				transform = t;
			}
			components.Add(component);
			return component;
		}

		static IEnumerable<GameObject> Active() { return Host.scene.Where(g => g.activeInHierarchy && !g.destroyed); }
		public static GameObject Find(string name) { return Active().FirstOrDefault(g => g.name == name); }
		/// <summary>
		/// A tag that matches nothing gives null in this stub, while Unity throws when the tag is
		/// not defined in the project.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Active().FirstOrDefault(g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Active().Where(g => g.tag == tag).ToArray(); }

		internal GameObject Clone(Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var copies = new List<GameObject>();
			foreach (GameObject g in parts.Prepend(this))
			{
				GameObject copy = new GameObject(g.name + "(Clone)") { tag = g.tag, active = g.active };
				copy.components.Clear();
				map[g] = copy;
				foreach (Component c in g.components) map[c] = c.Copy();
				copies.Add(copy);
			}
			foreach (GameObject g in parts.Prepend(this))
			{
				GameObject copy = (GameObject)map[g];
				foreach (Component c in g.components)
				{
					Component k = (Component)map[c];
					k.Remap(map);
					copy.components.Add(k);
				}
				copy.transform = (Transform)map[g.transform];
				// Each part keeps its world offset from the root unrotated and takes the given
				// rotation as its own rotation. Unity instead sets the root's pose and lets the
				// children keep their local offsets, so those offsets turn with the root.
				copy.transform.position = position + (g.transform.position - transform.position);
				copy.transform.rotation = rotation;
			}
			return copies[0];
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }

		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
		/// <summary>The engine's own work for the component, once a frame while its object is active in the hierarchy.</summary>
		internal virtual void Tick() { }

		static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();

		/// <summary>Points every field that refers to the original object or its components at the clone's.</summary>
		internal void Remap(Dictionary<object, object> map)
		{
			Type type = GetType();
			if (!fields.TryGetValue(type, out FieldInfo[] list))
			{
				var found = new List<FieldInfo>();
				for (Type t = type; t != typeof(Object); t = t.BaseType)
					found.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
				fields[type] = list = found.Where(f => !f.FieldType.IsValueType).ToArray();
			}
			foreach (FieldInfo f in list)
			{
				object value = f.GetValue(this);
				if (value != null && map.TryGetValue(value, out object replacement)) f.SetValue(this, replacement);
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
	}

	/// <summary>position and rotation are world values; localPosition and localRotation are relative to the parent (the world without one).</summary>
	public class Transform : Component
	{
		Transform parent_transform;
		/// <summary>Set, it keeps the world position and rotation, as the engine does.</summary>
		public Transform parent
		{
			get { return parent_transform; }
			set { Vector3 p = position; Quaternion r = rotation; parent_transform = value; position = p; rotation = r; }
		}
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
		public Vector3 position
		{
			// The parent's scale is not applied to the child's position here, while Unity's world
			// position includes the parents' scale.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Inverse(parent.rotation) * (value - parent.position); }
		}
		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Inverse(parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }
	}
}
