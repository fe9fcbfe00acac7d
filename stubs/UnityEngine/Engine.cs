// Stand-in for the Unity player loop: loads the scenes that stubs/Player builds in code, sends the
// script messages (Awake, OnEnable, Start, Update, FixedUpdate, OnGUI, OnDisable) found by name,
// advances coroutines on simulated time and carries out Destroy and LoadLevel at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal int resumeFrame;
		internal float resumeTime;
		internal Coroutine waitingFor;
	}

	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool building;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static string pendingLevel;
		internal static int frame;

		/// <summary>Where a sound cue or other screen output goes.</summary>
		public static Action<string> Screen = Console.WriteLine;
		/// <summary>The GUI labels drawn by OnGUI in the last frame, with the drawing object.</summary>
		public static readonly List<KeyValuePair<GameObject, string>> GuiLabels = new List<KeyValuePair<GameObject, string>>();
		/// <summary>Every error and exception the scripts logged, as Unity's console would hold them.</summary>
		public static readonly List<string> Errors = new List<string>();
		public static bool QuitRequested;
		public static string LoadedLevel = "";

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed).ToList(); } }

		/// <summary>Clears every object and the clock, as a fresh start of the player.</summary>
		public static void Reset()
		{
			foreach (var o in objects) o.destroyed = true;
			objects.Clear(); pendingDestroy.Clear(); coroutines.Clear(); GuiLabels.Clear(); Errors.Clear();
			pendingLevel = null; QuitRequested = false; LoadedLevel = ""; frame = 0; Time.time = 0;
		}

		internal static void RequestLevel(string name)
		{
			if (!scenes.ContainsKey(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			pendingLevel = name;
		}

		/// <summary>Loads a scene now: the old scene's objects go, the new ones are built, woken and enabled.</summary>
		public static void LoadScene(string name)
		{
			foreach (var o in objects.Where(o => !o.transform.root.gameObject.keepOnLoad).ToList()) DestroyNow(o);
			int first = objects.Count;
			building = true;
			try { scenes[name](); }
			finally { building = false; }
			LoadedLevel = name;
			foreach (var o in objects.Skip(first).ToList())
				if (o.activeInHierarchy) WakeObject(o);
		}

		/// <summary>Runs one frame of simulated time.</summary>
		public static void Frame()
		{
			frame++;
			Time.time += Time.deltaTime;
			StartPending();
			// FixedUpdate runs exactly once per frame, just before Update, unlike Unity, which
			// runs it on its own fixed timestep, zero or more times in a frame.
			ForEachBehaviour("FixedUpdate");
			ForEachBehaviour("Update");
			foreach (var co in coroutines.ToList())
			{
				if (co.done || co.owner.destroyed) continue;
				if (co.waitingFor != null ? co.waitingFor.done : (co.resumeFrame <= frame && co.resumeTime <= Time.time)) Step(co);
			}
			coroutines.RemoveAll(c => c.done);
			GuiLabels.Clear();
			// Each behaviour's OnGUI is called once per frame, unlike Unity, which calls it once
			// for each GUI event, so several times a frame.
			foreach (var b in Behaviours())
			{
				GUI.drawing = b.gameObject;
				Call(b, "OnGUI");
			}
			GUI.drawing = null;
			foreach (var o in pendingDestroy.ToList()) DestroyNow(o);
			pendingDestroy.Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadScene(level);
			}
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Ceiling(seconds / Time.deltaTime);
			for (int i = 0; i < frames && !QuitRequested; i++) Frame();
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>())
				.Where(b => !b.destroyed && b.enabled && b.awoken).ToList();
		}

		static void StartPending()
		{
			List<MonoBehaviour> pending;
			while ((pending = Behaviours().Where(b => !b.started).ToList()).Count > 0)
				foreach (var b in pending)
				{
					if (b.started || !b.isActiveAndEnabled) continue;
					b.started = true;
					Call(b, "Start");
				}
		}

		static void ForEachBehaviour(string message)
		{
			foreach (var b in Behaviours())
				if (b.started && b.isActiveAndEnabled) Call(b, message);
		}

		internal static void Step(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext()) { co.done = true; return; }
			}
			catch (Exception e)
			{
				co.done = true;
				Debug.LogException(e);
				return;
			}
			object current = co.routine.Current;
			co.waitingFor = null;
			co.resumeFrame = frame + 1;
			co.resumeTime = 0;
			if (current is WaitForSeconds wait) co.resumeTime = Time.time + wait.seconds;
			else if (current is Coroutine inner) co.waitingFor = inner;
			else if (current is IEnumerator nested) co.waitingFor = co.owner.StartCoroutine(nested);
		}

		/// <summary>Sends a message to a behaviour: the method of that name with no parameters, of any access.</summary>
		internal static void Call(MonoBehaviour b, string message)
		{
			var key = (b.GetType(), message);
			if (!messages.TryGetValue(key, out MethodInfo method))
			{
				for (Type t = b.GetType(); t != null && method == null; t = t.BaseType)
					method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[key] = method;
			}
			if (method == null) return;
			try
			{
				object result = method.Invoke(b, null);
				if (result is IEnumerator routine) b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		public static bool Handles(MonoBehaviour b, string message)
		{
			for (Type t = b.GetType(); t != null; t = t.BaseType)
				if (t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) != null)
					return true;
			return false;
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			if (!b.live && b.enabled && b.gameObject.activeInHierarchy)
			{
				b.live = true;
				Call(b, "OnEnable");
			}
		}

		static void WakeObject(GameObject o)
		{
			foreach (var b in o.components.OfType<MonoBehaviour>().ToList())
				if (!b.destroyed && o.activeInHierarchy) Wake(b);
		}

		static IEnumerable<GameObject> Subtree(GameObject o)
		{
			yield return o;
			foreach (Transform child in o.transform)
				foreach (var d in Subtree(child.gameObject)) yield return d;
		}

		internal static void Activate(GameObject o)
		{
			foreach (var d in Subtree(o).ToList())
				if (d.activeInHierarchy) WakeObject(d);
		}

		internal static void Deactivate(GameObject o)
		{
			foreach (var b in o.components.OfType<MonoBehaviour>().ToList())
			{
				foreach (var co in coroutines.Where(c => c.owner == b)) co.done = true;
				Disable(b);
			}
			foreach (Transform child in o.transform)
				if (child.gameObject.activeSelf) Deactivate(child.gameObject);
		}

		internal static void Disable(MonoBehaviour b)
		{
			if (!b.live) return;
			b.live = false;
			Call(b, "OnDisable");
		}

		/// <summary>
		/// No OnDestroy message is sent here, unlike Unity, which sends OnDestroy to each destroyed
		/// script; only behaviours that are live get OnDisable.
		/// </summary>
		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy) Deactivate(go);
				foreach (var d in Subtree(go).ToList())
				{
					foreach (var c in d.components) c.destroyed = true;
					d.destroyed = true;
					objects.Remove(d);
				}
				go.transform.Detach();
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour b) Disable(b);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		/// <summary>As Unity's serializer leaves them: "" in each null public string, an empty list or array in each null public list or array.</summary>
		internal static void Serialize(Component c)
		{
			// Only public fields are filled, unlike Unity's serializer, which also fills private
			// fields marked SerializeField and creates instances of serializable class fields,
			// which stay null here.
			foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) != null || f.IsInitOnly) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
		}
	}
}
