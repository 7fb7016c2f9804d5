// Stands in for Unity's engine (and its renderer): Renderer, one material per renderer, drawn nowhere.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material material_;

		public Material material
		{
			get { return material_ ?? (material_ = new Material()); }
			set { material_ = value; }
		}

		internal override void CopyTo(Component copy)
		{
			if (material_ != null) ((Renderer)copy).material_ = material_.Copy();
		}
	}
}
