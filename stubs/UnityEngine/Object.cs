// Stand-in for the Unity engine (UnityEngine.dll): objects, components and the message-driven
// behaviours that the game's scripts rely on. Plain code, no rendering or physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		/// <summary>
		/// Compares references only, unlike Unity, where a destroyed object also equals null
		/// through Equals, as it does here through ==.
		/// </summary>
		public override bool Equals(object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { if (!ReferenceEquals(obj, null)) Engine.pendingDestroy.Add(obj); }

		public static void DestroyObject(Object obj) { Destroy(obj); }

		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.attachedTo = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool wasActive = activeInHierarchy;
			active = value;
			if (!wasActive && activeInHierarchy) Engine.Activate(this);
			else if (wasActive && !activeInHierarchy) Engine.Deactivate(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.attachedTo = this;
			components.Add(c);
			Engine.Serialize(c);
			if (!Engine.building && activeInHierarchy && c is MonoBehaviour b) Engine.Wake(b);
			return c;
		}

		public T GetComponent<T>() { return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault(); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }

		public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }

		public Component GetComponent(string type) { return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type); }

		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			if (!activeInHierarchy) return found.ToArray();
			found.AddRange(components.Where(c => !c.destroyed).OfType<T>());
			foreach (Transform child in transform) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		/// <summary>
		/// A name that no component defines is skipped in silence, unlike Unity, whose default
		/// SendMessage logs an error when nothing receives the message.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// An undefined tag gives null in this stub, unlike Unity, which throws an exception for a
		/// tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject attachedTo;
		public GameObject gameObject { get { return attachedTo; } }
		public Transform transform { get { return attachedTo.transform; } }
		public string tag { get { return attachedTo.tag; } set { attachedTo.tag = value; } }
		public override string name { get { return attachedTo.name; } set { attachedTo.name = value; } }
		public T GetComponent<T>() { return attachedTo.GetComponent<T>(); }
		public Component GetComponent(Type type) { return attachedTo.GetComponent(type); }
		public T[] GetComponents<T>() { return attachedTo.GetComponents<T>(); }
		public Component GetComponent(string type) { return attachedTo.GetComponent(type); }
		public T GetComponentInChildren<T>() { return attachedTo.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return attachedTo.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour b && b.awoken && gameObject.activeInHierarchy)
				{
					if (value) Engine.Wake(b);
					else Engine.Disable(b);
				}
			}
		}

		public bool isActiveAndEnabled { get { return isEnabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(co);
			Engine.Step(co);
			return co;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Transform() { }

		/// <summary>
		/// Adds the parent's position only and ignores the parent's rotation and scale, which Unity
		/// applies when it turns a local position into a world one.
		/// </summary>
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		/// <summary>
		/// Leaves localPosition as it is, so the world position follows the new parent, unlike
		/// Unity's SetParent, which by default keeps the world position; no OnEnable or OnDisable
		/// is sent when the move changes activeInHierarchy, as Unity would send.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public void Rotate(float x, float y, float z) { eulerAngles = eulerAngles + new Vector3(x, y, z); }

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		internal void Detach()
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = null;
		}
	}
}
