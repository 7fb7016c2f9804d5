// Stands in for Unity's engine: GUITexture, a screen rectangle placed at transform.position times the screen size.
namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			var r = new Rect(pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height, pixelInset.width, pixelInset.height);
			return r.Contains(screenPosition);
		}

		internal override void CopyTo(Component copy)
		{
			((GUITexture)copy).pixelInset = pixelInset;
			((GUITexture)copy).enabled = enabled;
		}
	}
}
