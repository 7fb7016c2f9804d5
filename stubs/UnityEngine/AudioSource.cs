// Stands in for Unity's engine (and its audio): there is no sound device, so a clip plays nowhere.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}
}
