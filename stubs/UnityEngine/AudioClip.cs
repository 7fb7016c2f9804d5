// Stands in for Unity's engine (and its audio): AudioClip, a sound asset.
namespace UnityEngine
{
	public class AudioClip : Object { }
}
