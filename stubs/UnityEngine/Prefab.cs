// Stands in for Unity's engine: prefab assets read from plain JSON, and their copies in the scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	internal static class Prefab
	{
		/// <summary>Builds a prefab GameObject, outside the scene, from its data file.</summary>
		internal static GameObject Load(string file)
		{
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
			{
				var fields = new List<KeyValuePair<Component, JsonElement>>();
				GameObject root = Build(doc.RootElement, null, fields);
				foreach (var f in fields) SetFields(f.Key, f.Value, root);
				return root;
			}
		}

		static GameObject Build(JsonElement e, Transform parent, List<KeyValuePair<Component, JsonElement>> fields)
		{
			var go = new GameObject(e.GetProperty("name").GetString(), false);
			JsonElement v;
			if (e.TryGetProperty("tag", out v)) go.tag = v.GetString();
			if (e.TryGetProperty("active", out v)) go.activeSelf_ = v.GetBoolean();
			if (e.TryGetProperty("lifetime", out v)) go.lifetime = v.GetSingle();
			if (e.TryGetProperty("position", out v)) go.transform.localPosition = (Vector3)Convert(v, typeof(Vector3), null);
			if (e.TryGetProperty("rotation", out v)) { Vector3 r = (Vector3)Convert(v, typeof(Vector3), null); go.transform.localRotation = Quaternion.Euler(r.x, r.y, r.z); }
			if (e.TryGetProperty("scale", out v)) go.transform.localScale = (Vector3)Convert(v, typeof(Vector3), null);
			if (parent != null) go.transform.SetParentLocal(parent);
			if (e.TryGetProperty("components", out v))
				foreach (JsonElement c in v.EnumerateArray())
				{
					var comp = (Component)Activator.CreateInstance(FindType(c.GetProperty("type").GetString()), true);
					go.Attach(comp);
					fields.Add(new KeyValuePair<Component, JsonElement>(comp, c));
				}
			if (e.TryGetProperty("children", out v))
				foreach (JsonElement child in v.EnumerateArray()) Build(child, go.transform, fields);
			return go;
		}

		static Type FindType(string name)
		{
			Type t = typeof(Object).Assembly.GetType("UnityEngine." + name);
			if (t != null) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				if ((t = a.GetType(name)) != null) return t;
			throw new InvalidDataException("No component type " + name);
		}

		static void SetFields(Component comp, JsonElement e, GameObject root)
		{
			foreach (JsonProperty p in e.EnumerateObject())
			{
				if (p.Name == "type") continue;
				if (p.Name == "clips") { AddClips((Animation)comp, p.Value); continue; }
				FieldInfo f = comp.GetType().GetField(p.Name, BindingFlags.Instance | BindingFlags.Public);
				if (f == null) throw new InvalidDataException(comp.GetType().Name + " has no field " + p.Name);
				f.SetValue(comp, Convert(p.Value, f.FieldType, root));
			}
		}

		/// <summary>Clips: name, length, and optional events (time, function).</summary>
		static void AddClips(Animation anim, JsonElement clips)
		{
			foreach (JsonElement c in clips.EnumerateArray())
			{
				var s = new AnimationState(c.GetProperty("name").GetString(), c.GetProperty("length").GetSingle());
				JsonElement events;
				if (c.TryGetProperty("events", out events))
					foreach (JsonElement ev in events.EnumerateArray())
						s.events.Add(new KeyValuePair<float, string>(ev.GetProperty("time").GetSingle(), ev.GetProperty("function").GetString()));
				anim.states.Add(s);
			}
		}

		static object Convert(JsonElement v, Type t, GameObject root)
		{
			if (t == typeof(float)) return v.GetSingle();
			if (t == typeof(int)) return v.GetInt32();
			if (t == typeof(bool)) return v.GetBoolean();
			if (t == typeof(string)) return v.GetString();
			if (t.IsEnum) return Enum.Parse(t, v.GetString());
			var n = new List<float>();
			if (v.ValueKind == JsonValueKind.Array)
				foreach (JsonElement x in v.EnumerateArray()) n.Add(x.GetSingle());
			if (t == typeof(Vector3)) return new Vector3(n[0], n[1], n[2]);
			if (t == typeof(Vector2)) return new Vector2(n[0], n[1]);
			if (t == typeof(Rect)) return new Rect(n[0], n[1], n[2], n[3]);
			// A field of an object type names an object inside the prefab by its path.
			GameObject target = root;
			foreach (string part in v.GetString().Split('/'))
				if (part != root.name) target = target.transform.FindChild(part).gameObject;
			return t == typeof(GameObject) ? (object)target : target.GetComponent(t);
		}

		/// <summary>A fresh copy in the scene: objects, engine parts and scripts' public fields, references inside remapped.</summary>
		internal static GameObject Clone(GameObject src, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(src, null, map);
			root.name = src.name + "(Clone)";
			foreach (var pair in map)
			{
				var from = pair.Key as Component;
				if (from == null) continue;
				var to = (Component)pair.Value;
				from.CopyTo(to);
				if (!(from is MonoBehaviour)) continue;
				((Behaviour)to).enabled = ((Behaviour)from).enabled;
				// Only public fields are copied, including ones Unity would not serialize, and
				// private fields marked for serialization stay at their defaults, where Unity's
				// Instantiate copies every serialized field and skips the rest.
				for (Type t = from.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(from);
						Object mapped;
						// An array or list is passed on as the same instance, shared by prefab and
						// copy, and Object references in its elements are not remapped, whereas
						// Unity gives the copy its own remapped collections.
						if (value is Object && map.TryGetValue((Object)value, out mapped)) value = mapped;
						f.SetValue(to, value);
					}
			}
			root.transform.localPosition = position;
			root.transform.localRotation = rotation;
			if (!Engine.deferAwake) Engine.Awaken(root);
			if (src.lifetime > 0f) Object.Destroy(root, src.lifetime);
			return root;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name, true) { tag = src.tag };
			go.activeSelf_ = src.activeSelf_;
			map[src] = go;
			if (parent != null) go.transform.SetParentLocal(parent);
			foreach (Component c in src.components)
			{
				Component copy = c is Transform ? go.transform : (Component)Activator.CreateInstance(c.GetType(), true);
				if (!(c is Transform)) go.Attach(copy);
				map[c] = copy;
			}
			foreach (Transform child in src.transform.children) CopyTree(child.gameObject, go.transform, map);
			return go;
		}
	}
}
