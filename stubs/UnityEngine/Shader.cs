// Stands in for Unity's engine: Shader, a name and its render queue.
namespace UnityEngine
{
	public class Shader : Object
	{
		public int renderQueue { get { return name.StartsWith("Transparent/") ? 3000 : 2000; } }

		public static Shader Find(string name) { return new Shader { name = name }; }
	}
}
