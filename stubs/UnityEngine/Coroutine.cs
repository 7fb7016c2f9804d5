// Stands in for Unity's engine: a running coroutine, resumed by the frame loop after Update.
using System.Collections;

namespace UnityEngine
{
	public class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal bool done;
		float resumeAt;
		internal int lastFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Ready { get { return Time.time >= resumeAt; } }

		internal void Resume()
		{
			lastFrame = Engine.frame;
			if (!routine.MoveNext()) { done = true; return; }
			var wait = routine.Current as WaitForSeconds;
			resumeAt = wait != null ? Time.time + wait.seconds : 0f;
		}
	}
}
