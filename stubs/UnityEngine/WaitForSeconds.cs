// Stands in for Unity's engine: a coroutine yield that waits on Time.time.
namespace UnityEngine
{
	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
