// Stand-in for UnityEngine.GameObject: a named, activatable object holding a Transform and components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_lstComponent = new List<Component>();
		internal bool m_bActiveSelf = true;
		internal bool m_bAsset;              // part of a loaded prefab: not in the scene, never updated
		internal bool m_bDontDestroyOnLoad;
		Transform m_Transform;

		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool bAsset)
		{
			this.name = name;
			m_bAsset = bAsset;
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_lstComponent.Add(m_Transform);
			if (!bAsset) Engine.AddRoot(this);
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return m_bActiveSelf; } }
		public bool activeInHierarchy
		{
			get { return m_bActiveSelf && !m_bAsset && (m_Transform.parent == null || m_Transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (m_bActiveSelf == value) return;
			bool bWas = activeInHierarchy;
			m_bActiveSelf = value;
			bool bNow = activeInHierarchy;
			if (bWas != bNow) Engine.OnHierarchyActiveChanged(this, bNow);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.m_GameObject = this;
			m_lstComponent.Add(c);
			Engine.OnComponentAdded(c);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in m_lstComponent)
				if (!c.m_bDestroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T[] GetComponents<T>() { return Collect<T>(false, true).ToArray(); }

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive)
		{
			List<T> lst = Collect<T>(true, includeInactive);
			return lst.Count > 0 ? lst[0] : default(T);
		}
		public T[] GetComponentsInChildren<T>() { return Collect<T>(true, false).ToArray(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Collect<T>(true, includeInactive).ToArray(); }

		internal List<T> Collect<T>(bool bChildren, bool includeInactive)
		{
			List<T> lst = new List<T>();
			CollectInto(lst, bChildren, includeInactive);
			return lst;
		}
		void CollectInto<T>(List<T> lst, bool bChildren, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy && !m_bAsset) return;
			foreach (Component c in m_lstComponent)
				if (!c.m_bDestroyed && c is T t) lst.Add(t);
			if (!bChildren) return;
			foreach (Transform child in m_Transform) child.gameObject.CollectInto(lst, true, includeInactive);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options) { Messages.Send(this, methodName, value, true, options); }
		public void SendMessage(string methodName, SendMessageOptions options) { Messages.Send(this, methodName, null, false, options); }
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { Messages.Broadcast(this, methodName, parameter, true, options); }


		// Finds an active scene object by name, or by a path "A/B" ("/A/B" from a root).
		public static GameObject Find(string name) { return Engine.FindGameObject(name); }
	}
}
