// Stand-in for UnityEngine.Object: the base of every engine object (scene objects and assets).
// A destroyed object compares equal to null and converts to false, as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int s_nNextID = 1;
		internal int m_nInstanceID = s_nNextID++;
		internal bool m_bDestroyed;
		string m_strName = "";

		public virtual string name
		{
			get { return m_strName; }
			set { m_strName = value; }
		}


		// Instantiate of an asset that isn't a GameObject (a material, a texture): a copy of it.
		internal Object CloneAsset()
		{
			Object o = (Object)MemberwiseClone();
			o.m_nInstanceID = s_nNextID++;
			o.name = name + "(Clone)";
			return o;
		}

		public override string ToString() { return name + " (" + GetType().Name + ")"; }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
		public override int GetHashCode() { return m_nInstanceID; }

		static bool IsNull(Object o) { return (object)o == null || o.m_bDestroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		// Instantiate: a deep copy of a GameObject hierarchy (or of the hierarchy holding a component),
		// serialized field values copied, references inside the copy pointing into the copy.
		public static Object Instantiate(Object original) { return Cloner.Instantiate(original, null); }

		// Destroy happens at the end of the frame (or after t seconds of game time).
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			Engine.QueueDestroy(obj, t);
		}
		public static void DestroyImmediate(Object obj)
		{
			if (IsNull(obj)) return;
			Engine.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = (target as GameObject) ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.m_bDontDestroyOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (Object o in Engine.FindObjectsOfType(type)) return o;
			return null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static T[] FindObjectsOfType<T>() where T : Object { return Engine.FindObjectsOfType(typeof(T)).ConvertAll(o => (T)o).ToArray(); }
	}
}
