// Stands in for Unity's engine: Collider, a box in world space that the frame loop tests for overlaps.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		/// <summary>The local box, centre and size, before the transform.</summary>
		internal virtual void LocalBox(out Vector3 center, out Vector3 size) { center = Vector3.zero; size = Vector3.zero; }

		internal void WorldBounds(out Vector3 min, out Vector3 max)
		{
			Vector3 c, s;
			LocalBox(out c, out s);
			min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
			max = -min;
			for (int i = 0; i < 8; i++)
			{
				var corner = new Vector3(c.x + ((i & 1) == 0 ? -0.5f : 0.5f) * s.x, c.y + ((i & 2) == 0 ? -0.5f : 0.5f) * s.y, c.z + ((i & 4) == 0 ? -0.5f : 0.5f) * s.z);
				Vector3 w = transform.TransformPoint(corner);
				min = new Vector3(System.Math.Min(min.x, w.x), System.Math.Min(min.y, w.y), System.Math.Min(min.z, w.z));
				max = new Vector3(System.Math.Max(max.x, w.x), System.Math.Max(max.y, w.y), System.Math.Max(max.z, w.z));
			}
		}

		internal override void CopyTo(Component copy)
		{
			var c = (Collider)copy;
			c.enabled = enabled;
			c.isTrigger = isTrigger;
		}
	}
}
