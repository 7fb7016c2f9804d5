// Stands in for Unity's engine: Material, the texture, tiling, shader and queue a renderer would use.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Shader shader = Shader.Find("Diffuse");
		int renderQueue_ = -1;
		internal readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		/// <summary>The shader's queue until set.</summary>
		public int renderQueue
		{
			get { return renderQueue_ >= 0 ? renderQueue_ : shader.renderQueue; }
			set { renderQueue_ = value; }
		}

		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }

		internal Material Copy()
		{
			var m = new Material { mainTexture = mainTexture, mainTextureScale = mainTextureScale, shader = shader, renderQueue_ = renderQueue_ };
			foreach (var kv in colors) m.colors[kv.Key] = kv.Value;
			return m;
		}
	}
}
