// Stand-in for UnityEngine.AsyncOperation: an operation that a coroutine can yield on until it is done.
namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_bDone;
		public bool isDone { get { return m_bDone; } }
		public float progress { get { return m_bDone ? 1f : 0f; } }
		internal override bool IsDone() { return m_bDone; }
		internal static AsyncOperation Done() { return new AsyncOperation { m_bDone = true }; }
	}
}
