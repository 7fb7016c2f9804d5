// Stands in for Unity's engine: Time, advanced by the host's fixed step each frame.
namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}
}
