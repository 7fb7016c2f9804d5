// Stands in for Unity's engine: the scene and the frame loop, in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<float, Object>> destroys = new List<KeyValuePair<float, Object>>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		internal static readonly List<GameObject> taps = new List<GameObject>();
		internal static bool deferAwake, quit;
		internal static int frame;
		internal static int pendingLevel = -1;
		/// <summary>
		/// Every frame advances by this fixed step, unlike Unity, where deltaTime follows the real
		/// time elapsed.
		/// </summary>
		internal static float step = 1f / 30f;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>A message on the most derived class that has it, private ones and base classes included.</summary>
		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (candidate.Name == name && candidate.GetParameters().Length <= 1) { m = candidate; break; }
			methods[key] = m;
			return m;
		}

		internal static void Call(MonoBehaviour target, string name, object arg)
		{
			if (target.destroyed) return;
			MethodInfo m = FindMethod(target.GetType(), name);
			if (m == null) return;
			object result;
			try { result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (result is IEnumerator) target.StartCoroutine((IEnumerator)result);
		}

		internal static void Broadcast(string name, object arg)
		{
			foreach (MonoBehaviour b in Behaviours()) Call(b, name, arg);
		}

		/// <summary>The scripts of active objects, in creation order.</summary>
		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		/// <summary>Awake for the scripts of an object and its active children that have not had it.</summary>
		internal static void Awaken(GameObject root)
		{
			if (!root.activeInHierarchy || !root.inScene) return;
			foreach (Component c in root.components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b == null || b.awoken) continue;
				b.awoken = true;
				Call(b, "Awake", null);
			}
			foreach (Transform child in root.transform.children.ToArray()) Awaken(child.gameObject);
		}

		internal static void Frame()
		{
			frame++;
			Time.deltaTime = step;
			Time.time += step;

			foreach (GameObject go in taps.ToArray())
			{
				Collider col = go.collider;
				if (go.destroyed || !go.activeInHierarchy || col == null || !col.enabled) continue;
				// A queued tap sends OnMouseDown and OnMouseUp together in one frame, before Start
				// and Update, and needs only an enabled collider, where Unity needs a ray from the
				// camera to hit it.
				go.SendMessage("OnMouseDown");
				go.SendMessage("OnMouseUp");
			}
			taps.Clear();

			Triggers();

			foreach (MonoBehaviour b in Behaviours())
				if (b.awoken && !b.started && b.enabled && !b.destroyed)
				{
					b.started = true;
					Call(b, "Start", null);
				}

			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "Update", null);

			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) co.done = true;
				else if (co.lastFrame != frame && co.Ready) co.Resume();
				if (co.done) coroutines.Remove(co);
			}

			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is Animation && ((Animation)c).enabled) ((Animation)c).Advance(step);

			foreach (KeyValuePair<float, Object> d in destroys.ToArray())
				if (d.Key <= Time.time + 1e-4f)
				{
					destroys.Remove(d);
					Kill(d.Value);
				}

			Input.keysDown.Clear();
			if (pendingLevel >= 0) LoadNow(pendingLevel);
		}

		static void Kill(Object o)
		{
			var go = o as GameObject;
			if (go != null) { go.Kill(); return; }
			var c = o as Component;
			if (c != null && !c.destroyed)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		/// <summary>Every pair of overlapping enabled colliders, one a trigger, gets OnTriggerStay on both sides.</summary>
		static void Triggers()
		{
			// Unlike Unity, only OnTriggerStay is sent, never OnTriggerEnter or OnTriggerExit, and
			// no Rigidbody is needed; boxes are compared as axis-aligned world bounds, so a
			// rotated box reaches further than its own shape.
			var cols = new List<Collider>();
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider && ((Collider)c).enabled) cols.Add((Collider)c);
			var min = new Vector3[cols.Count];
			var max = new Vector3[cols.Count];
			for (int i = 0; i < cols.Count; i++) cols[i].WorldBounds(out min[i], out max[i]);
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					Collider a = cols[i], b = cols[j];
					if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject) continue;
					if (min[i].x > max[j].x || min[j].x > max[i].x || min[i].y > max[j].y || min[j].y > max[i].y || min[i].z > max[j].z || min[j].z > max[i].z) continue;
					if (a.destroyed || b.destroyed) continue;
					a.gameObject.SendMessage("OnTriggerStay", b);
					b.gameObject.SendMessage("OnTriggerStay", a);
				}
		}

		/// <summary>Every object of the scene goes, with its coroutines, pending destroys and taps.</summary>
		internal static void ClearScene()
		{
			pendingLevel = -1;
			foreach (GameObject go in objects.ToArray()) go.Kill();
			objects.Clear();
			coroutines.Clear();
			destroys.Clear();
			taps.Clear();
		}

		/// <summary>The scene's objects go, the level's builder makes new ones, then all are awakened together.</summary>
		internal static void LoadNow(int level)
		{
			ClearScene();
			Application.loadedLevel = level;
			Action build;
			if (builders.TryGetValue(level, out build))
			{
				deferAwake = true;
				try { build(); }
				finally { deferAwake = false; }
			}
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null) Awaken(go);
		}
	}
}
