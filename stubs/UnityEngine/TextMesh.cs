// Stands in for Unity's engine: TextMesh, text shown in the scene.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";

		internal override void CopyTo(Component copy) { ((TextMesh)copy).text = text; }
	}
}
