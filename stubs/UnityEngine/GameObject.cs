// Stands in for Unity's engine: GameObject, a named, tagged holder of components in the scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf_ = true;
		internal bool inScene;
		/// <summary>Prefab data: an effect that ends itself after this many seconds, as particle autodestruct.</summary>
		internal float lifetime;
		readonly Transform transform_;

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform_ = new Transform();
			Attach(transform_);
			if (inScene) Engine.objects.Add(this);
		}

		public Transform transform { get { return transform_; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelf_; } }
		public bool activeInHierarchy
		{
			get { return activeSelf_ && (transform_.parent == null || transform_.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf_ = value;
			if (value && inScene && !Engine.deferAwake) Engine.Awaken(this);
		}

		internal void Attach(Component c)
		{
			c.gameObject_ = this;
			c.name = name;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (inScene && !Engine.deferAwake && c is MonoBehaviour) Engine.Awaken(this);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }
		public Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy) return null;
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform child in transform_.children)
			{
				c = child.gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		/// <summary>Calls the named method on every script of this object, as Unity's SendMessage.</summary>
		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Engine.Call((MonoBehaviour)c, methodName, value);
		}

		/// <summary>
		/// A tag no object carries gives null here, including a tag that is not defined, for which
		/// Unity throws instead.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.objects)
				if (go.tag == tag && go.activeInHierarchy && !go.destroyed) return go;
			return null;
		}

		/// <summary>
		/// The name is matched whole, so a path with slashes finds nothing here, while Unity walks
		/// such a path down the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy && !go.destroyed) return go;
			return null;
		}

		internal override void OnDestroyed()
		{
			foreach (Transform child in transform_.children.ToArray())
				child.gameObject.Kill();
			foreach (Component c in components) c.destroyed = true;
			Engine.objects.Remove(this);
		}

		internal void Kill()
		{
			if (destroyed) return;
			destroyed = true;
			OnDestroyed();
		}
	}
}
