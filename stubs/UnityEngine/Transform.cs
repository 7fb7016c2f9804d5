// Stands in for Unity's engine: Transform, the local pose of an object in its parent's space.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parent_;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parent_; }
			set
			{
				Vector3 pos = position;
				Quaternion rot = rotation;
				if (parent_ != null) parent_.children.Remove(this);
				parent_ = value;
				if (value != null) value.children.Add(this);
				position = pos;
				rotation = rot;
			}
		}

		/// <summary>Joins a parent keeping the local pose, as a prefab's hierarchy is built.</summary>
		internal void SetParentLocal(Transform p)
		{
			parent_ = p;
			p.children.Add(this);
		}

		Vector3 lossyScale
		{
			get { return parent_ == null ? localScale : Vector3.Scale(parent_.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get { return parent_ == null ? localPosition : parent_.TransformPoint(localPosition); }
			set { localPosition = parent_ == null ? value : parent_.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parent_ == null ? localRotation : parent_.rotation * localRotation; }
			set { localRotation = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * value; }
		}

		internal Vector3 TransformPoint(Vector3 p)
		{
			return position + rotation * Vector3.Scale(lossyScale, p);
		}

		Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = Quaternion.Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		/// <summary>A direct child by name, inactive ones included.</summary>
		public Transform FindChild(string name)
		{
			// Only direct children are matched by whole name; Unity also follows a path with
			// slashes down the hierarchy.
			foreach (Transform child in children)
				if (child.gameObject.name == name && !child.destroyed) return child;
			return null;
		}

		internal override void CopyTo(Component copy)
		{
			var t = (Transform)copy;
			t.localPosition = localPosition;
			t.localRotation = localRotation;
			t.localScale = localScale;
		}
	}
}
