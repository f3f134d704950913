// Stand-in for UnityEngine.YieldInstruction: what a coroutine may yield to wait.
namespace UnityEngine
{
	public class YieldInstruction
	{
		// True once the coroutine that yielded this may go on.
		internal virtual bool IsDone() { return true; }
	}
}
