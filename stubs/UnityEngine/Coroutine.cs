// Stand-in for UnityEngine.Coroutine: a running IEnumerator owned by a MonoBehaviour. Yielding it waits for its end.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Root;
		internal string m_strMethod;
		internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal object m_Wait;          // what the coroutine last yielded
		internal float m_fWaitUntil;     // for WaitForSeconds, in game time
		internal int m_nWaitFrame;       // the frame it yielded in: it goes on at a later frame
		internal bool m_bDone;

		internal override bool IsDone() { return m_bDone; }

		internal bool IsReady()
		{
			if (Time.frameCount <= m_nWaitFrame) return false;
			if (m_Wait is WaitForSeconds) return Time.time >= m_fWaitUntil;
			if (m_Wait is YieldInstruction y) return y.IsDone();
			return true;
		}

		// Runs the coroutine up to its next yield; a yielded IEnumerator runs nested, as a coroutine of its own would.
		internal void Step()
		{
			while (!m_bDone)
			{
				IEnumerator top = m_Stack.Peek();
				bool bMoved;
				try { bMoved = top.MoveNext(); }
				catch (System.Exception e) { Debug.LogException(e); m_bDone = true; return; }
				if (!bMoved)
				{
					m_Stack.Pop();
					if (m_Stack.Count == 0) m_bDone = true;
					continue;
				}
				object cur = top.Current;
				if (cur is IEnumerator nested) { m_Stack.Push(nested); continue; }
				m_Wait = cur;
				m_nWaitFrame = Time.frameCount;
				if (cur is WaitForSeconds w) m_fWaitUntil = Time.time + w.m_fSeconds;
				return;
			}
		}
	}
}
