// Stand-in for UnityEngine.Behaviour: a component that can be enabled or disabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool m_bEnabled = true;

		public bool enabled
		{
			get { return m_bEnabled; }
			set
			{
				if (m_bEnabled == value) return;
				m_bEnabled = value;
				Engine.OnBehaviourEnabledChanged(this, value);
			}
		}
		public bool isActiveAndEnabled { get { return m_bEnabled && m_GameObject != null && m_GameObject.activeInHierarchy; } }
	}
}
