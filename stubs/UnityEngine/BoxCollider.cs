// Stands in for Unity's engine: BoxCollider.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		/// <summary>
		/// Only the frame loop's overlap test reads this box; unlike Unity, it stops no motion.
		/// </summary>
		internal override void LocalBox(out Vector3 c, out Vector3 s) { c = center; s = size; }

		internal override void CopyTo(Component copy)
		{
			base.CopyTo(copy);
			((BoxCollider)copy).center = center;
			((BoxCollider)copy).size = size;
		}
	}
}
