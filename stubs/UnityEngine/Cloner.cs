// Part of the engine stand-in: Instantiate (a deep copy of a hierarchy) and the blank children that stand in for
// art the text assets leave out: every still-null serialized field of an engine-object type gets one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Cloner
	{
		const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static Object Instantiate(Object original, Transform parent)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = (original as GameObject) ?? (original as Component)?.gameObject;
			if (src == null) return original.CloneAsset();
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CloneTree(src, map);
			copy.name = src.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> kv in map)
				if (kv.Key is Component c) CopyFields(c, (Component)kv.Value, map);
			FillBlanks(copy);
			if (parent != null) copy.transform.SetParent(parent, false);
			Engine.AddToScene(copy);
			return map[original];
		}

		// Builds the copy off-scene (as an asset) so that no script wakes before every field is in place.
		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name, true);
			go.m_bActiveSelf = src.m_bActiveSelf;
			go.layer = src.layer;
			map[src] = go;
			foreach (Component c in src.m_lstComponent)
			{
				if (c.m_bDestroyed) continue;
				Component d = c is Transform ? go.transform : go.AddComponent(c.GetType());
				map[c] = d;
			}
			Transform ts = src.transform, td = go.transform;
			td.localPosition = ts.localPosition; td.localRotation = ts.localRotation; td.localScale = ts.localScale;
			foreach (Transform child in ts.m_lstChild)
			{
				if (child.m_bDestroyed) continue;
				GameObject c = CloneTree(child.gameObject, map);
				c.transform.SetParent(td, false);
			}
			return go;
		}

		// A serialized field: public (not static, not [NonSerialized]) or [SerializeField].
		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(ALL))
					if (!f.IsInitOnly && !f.IsLiteral && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
						yield return f;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			if (src is Transform) return;
			if (src is Behaviour b) ((Behaviour)dst).m_bEnabled = b.m_bEnabled;
			foreach (FieldInfo f in SerializedFields(src.GetType()))
				f.SetValue(dst, CopyValue(f.GetValue(src), f.GetValue(dst), map, 0));
		}

		static object CopyValue(object v, object fresh, Dictionary<Object, Object> map, int depth)
		{
			if (v == null) return null;
			if (v is Object o) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Type t = v.GetType();
			if (t.IsValueType || v is string || v is Delegate) return v;
			if (v is Array a)
			{
				Array n = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), null, map, depth + 1), i);
				return n;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList n = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) n.Add(CopyValue(e, null, map, depth + 1));
				return n;
			}
			if (t.IsSerializable && depth < 7)
			{
				object n = RuntimeHelpers.GetUninitializedObject(t);
				for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
					foreach (FieldInfo f in bt.GetFields(ALL))
						if (!f.IsStatic) f.SetValue(n, CopyValue(f.GetValue(v), null, map, depth + 1));
				return n;
			}
			return fresh;
		}

		// Blank children: a null GameObject/Transform/Component field gets a child named after the field with that
		// component; array or list elements get children "name[i]". A blank's own fields are filled in turn, except
		// with a type already on the chain (so a font's replacement font doesn't recurse).
		internal static void FillBlanks(GameObject root)
		{
			List<Component> lst = new List<Component>();
			foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
				lst.AddRange(t.gameObject.m_lstComponent);
			foreach (Component c in lst) FillComponent(c, new List<Type>());
		}

		static void FillComponent(Component c, List<Type> chain)
		{
			if (c is Transform || c.m_bDestroyed || chain.Count > 4) return;
			foreach (FieldInfo f in SerializedFields(c.GetType()))
			{
				Type ft = f.FieldType;
				object v = f.GetValue(c);
				if (IsBlankable(ft, chain))
				{
					if (v == null) f.SetValue(c, MakeBlank(c, f.Name, ft, chain));
					continue;
				}
				Type et = ft.IsArray ? ft.GetElementType() : ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) ? ft.GetGenericArguments()[0] : null;
				if (et == null || !IsBlankable(et, chain) || !(v is IList list)) continue;
				for (int i = 0; i < list.Count; i++)
					if (list[i] == null) list[i] = MakeBlank(c, f.Name + "[" + i + "]", et, chain);
			}
		}

		static bool IsBlankable(Type t, List<Type> chain)
		{
			if (t == typeof(GameObject) || t == typeof(Transform)) return true;
			if (!typeof(Component).IsAssignableFrom(t) || t.IsAbstract || t.ContainsGenericParameters) return false;
			foreach (Type x in chain) if (t.IsAssignableFrom(x) || x.IsAssignableFrom(t)) return false;
			return true;
		}

		static object MakeBlank(Component owner, string name, Type t, List<Type> chain)
		{
			GameObject go = new GameObject(name, owner.m_GameObject.m_bAsset);
			go.transform.SetParent(owner.transform, false);
			if (t == typeof(GameObject)) return go;
			if (t == typeof(Transform)) return go.transform;
			Component c = go.AddComponent(t);
			List<Type> next = new List<Type>(chain) { owner.GetType(), t };
			FillComponent(c, next);
			return c;
		}
	}
}
