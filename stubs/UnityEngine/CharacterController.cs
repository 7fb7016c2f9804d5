// Stands in for Unity's engine (and its physics): CharacterController. Move shifts the transform with no
// collision, except that the level's floor, the plane y = 0, stops a fall onto it.
namespace UnityEngine
{
	public class CharacterController : Collider
	{
		public Vector3 center = new Vector3(0, 1, 0);
		public float radius = 0.5f;
		public float height = 2f;

		public void Move(Vector3 motion)
		{
			Vector3 from = transform.position, to = from + motion;
			if (to.y < 0f && from.y >= 0f) to.y = 0f;
			transform.position = to;
		}

		internal override void LocalBox(out Vector3 c, out Vector3 s) { c = center; s = new Vector3(2 * radius, height, 2 * radius); }

		internal override void CopyTo(Component copy)
		{
			base.CopyTo(copy);
			var cc = (CharacterController)copy;
			cc.center = center;
			cc.radius = radius;
			cc.height = height;
		}
	}
}
