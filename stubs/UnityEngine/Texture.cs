// Stands in for Unity's engine: Texture, an image known by its name only.
namespace UnityEngine
{
	public class Texture : Object { }
}
