// Stands in for Unity's engine: which clips Animation.Play stops.
namespace UnityEngine
{
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
}
