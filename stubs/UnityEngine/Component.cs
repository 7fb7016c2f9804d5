// Stands in for Unity's engine: Component, a part attached to a GameObject, with its shortcuts.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject gameObject_;

		public GameObject gameObject { get { return gameObject_; } }
		public Transform transform { get { return gameObject_.transform; } }
		public string tag { get { return gameObject_.tag; } }

		public Collider collider { get { return gameObject_.collider; } }
		public Renderer renderer { get { return gameObject_.renderer; } }
		public Animation animation { get { return gameObject_.animation; } }
		public GUITexture guiTexture { get { return gameObject_.guiTexture; } }

		public T GetComponent<T>() where T : Component { return gameObject_.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject_.GetComponent(type); }
		public T GetComponentInChildren<T>() where T : Component { return gameObject_.GetComponentInChildren<T>(); }

		/// <summary>Copies the engine's own state into a clone; scripts are copied field by field instead.</summary>
		internal virtual void CopyTo(Component copy) { }
	}
}
