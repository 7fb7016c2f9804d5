// Stands in for Unity's engine: the phone's screen size in pixels.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}
}
