// Stands in for Unity's engine: the base of what a coroutine yields.
namespace UnityEngine
{
	public class YieldInstruction { }
}
