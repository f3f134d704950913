// Part of the engine stand-in: reads the text assets (prefabs) that stand in for Unity's serialized ones.
//
// A prefab file (Resources/<path>.prefab, or a section of a bundle):
//   # comment
//   Patch                                 an object: its name alone on a line; 2 spaces of indent per level
//     :CpUI_Patch                         a component (class name, from any loaded assembly) on the object above
//       m_nState = 3                      a field (or settable property): int, float, bool, string (rest of line,
//                                         "\n" = new line), enum member name, Vector2/3 or Color as "1,2,3"
//       m_goPatchOK = @Anchor/PatchOK     a reference: object path relative to the prefab root ("@" alone = the
//                                         root); the object, its transform, or its component of the field's type
//       m_aSlot[] = 5                     array/list size
//       Value = 1,2,3                     array/list values (comma-separated; references too)
//     Anchor
//       -PatchOK                          leading '-': the object starts inactive
// On Instantiate, every still-null serialized field of an engine-object type gets a blank child (see Cloner).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	internal static class Prefab
	{
		static readonly Dictionary<string, Type> s_dicType = new Dictionary<string, Type>();

		internal static GameObject Parse(string text, string assetName)
		{
			GameObject root = null;
			List<(int indent, GameObject go, Component comp)> stack = new List<(int, GameObject, Component)>();
			List<(Component comp, string field, string value, bool bSize)> fields = new List<(Component, string, string, bool)>();
			foreach (string raw in text.Replace("\r", "").Split('\n'))
			{
				string trimmed = raw.Trim();
				if (trimmed.Length == 0 || trimmed.StartsWith("#")) continue;
				int indent = (raw.Length - raw.TrimStart(' ').Length) / 2;
				while (stack.Count > 0 && stack[stack.Count - 1].indent >= indent) stack.RemoveAt(stack.Count - 1);
				var top = stack.Count > 0 ? stack[stack.Count - 1] : (indent: -1, go: (GameObject)null, comp: (Component)null);
				if (top.comp != null)
				{
					int eq = trimmed.IndexOf('=');
					if (eq < 0) { Debug.LogWarning(assetName + ": no '=' in field line: " + trimmed); continue; }
					string name = trimmed.Substring(0, eq).Trim();
					string value = raw.TrimStart().Substring(eq + 1);
					if (value.StartsWith(" ")) value = value.Substring(1);
					bool bSize = name.EndsWith("[]");
					fields.Add((top.comp, bSize ? name.Substring(0, name.Length - 2) : name, value, bSize));
				}
				else if (trimmed.StartsWith(":"))
				{
					if (top.go == null) { Debug.LogWarning(assetName + ": component without an object: " + trimmed); continue; }
					Type t = FindComponentType(trimmed.Substring(1).Trim());
					if (t == null) { Debug.LogWarning(assetName + ": no component class " + trimmed.Substring(1)); continue; }
					Component c = t == typeof(Transform) ? top.go.transform : top.go.AddComponent(t);
					stack.Add((indent, top.go, c));
				}
				else
				{
					bool bInactive = trimmed.StartsWith("-");
					GameObject go = new GameObject(bInactive ? trimmed.Substring(1) : trimmed, true);
					go.m_bActiveSelf = !bInactive;
					if (top.go != null) go.transform.SetParent(top.go.transform, false);
					else if (root == null) root = go;
					stack.Add((indent, go, null));
				}
			}
			foreach (var f in fields) SetField(f.comp, f.field, f.value, f.bSize, root, assetName);
			return root;
		}

		internal static Type FindComponentType(string name)
		{
			lock (s_dicType)
			{
				Type found;
				if (s_dicType.TryGetValue(name, out found) && found != null) return found;
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				{
					Type[] types;
					try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
					foreach (Type t in types)
						if (t != null && (t.FullName == name || t.Name == name) && typeof(Component).IsAssignableFrom(t) && (found == null || t.FullName == name))
							found = t;
				}
				s_dicType[name] = found;
				return found;
			}
		}

		static void SetField(Component c, string name, string value, bool bSize, GameObject root, string assetName)
		{
			const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			FieldInfo f = null; PropertyInfo p = null;
			for (Type t = c.GetType(); t != null && f == null && p == null; t = t.BaseType)
			{
				f = t.GetField(name, ALL | BindingFlags.DeclaredOnly);
				if (f == null) { p = t.GetProperty(name, ALL | BindingFlags.DeclaredOnly); if (p != null && !p.CanWrite) p = null; }
			}
			if (f == null && p == null) { Debug.LogWarning(assetName + ": " + c.GetType().Name + " has no field " + name); return; }
			Type type = f != null ? f.FieldType : p.PropertyType;
			try
			{
				object v = bSize ? MakeSized(type, int.Parse(value.Trim())) : Convert(value, type, root);
				if (f != null) f.SetValue(c, v); else p.SetValue(c, v);
			}
			catch (Exception e) { Debug.LogWarning(assetName + ": " + c.GetType().Name + "." + name + " = " + value + ": " + e.Message); }
		}

		static Type ElementType(Type t)
		{
			if (t.IsArray) return t.GetElementType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return t.GetGenericArguments()[0];
			return null;
		}

		static object MakeSized(Type t, int n)
		{
			Type et = ElementType(t);
			if (t.IsArray) return Array.CreateInstance(et, n);
			IList l = (IList)Activator.CreateInstance(t);
			for (int i = 0; i < n; i++) l.Add(et.IsValueType ? Activator.CreateInstance(et) : null);
			return l;
		}

		static object Convert(string value, Type t, GameObject root)
		{
			Type et = ElementType(t);
			if (et != null)
			{
				string[] parts = value.Split(',');
				IList l = t.IsArray ? Array.CreateInstance(et, parts.Length) : (IList)Activator.CreateInstance(t);
				for (int i = 0; i < parts.Length; i++)
				{
					object v = Convert(parts[i].Trim(), et, root);
					if (t.IsArray) l[i] = v; else l.Add(v);
				}
				return l;
			}
			if (typeof(Object).IsAssignableFrom(t))
			{
				string path = value.Trim();
				if (!path.StartsWith("@")) throw new FormatException("a reference starts with @");
				path = path.Substring(1).Trim();
				Transform tr = path.Length == 0 ? root.transform : root.transform.Find(path);
				if (tr == null) throw new FormatException("no object " + path);
				if (t == typeof(GameObject) || t == typeof(Object)) return tr.gameObject;
				if (t == typeof(Transform)) return tr;
				Component comp = tr.gameObject.GetComponent(t);
				if (comp == null) throw new FormatException(path + " has no " + t.Name);
				return comp;
			}
			if (t == typeof(string)) return value.Replace("\\n", "\n");
			string s = value.Trim();
			if (t == typeof(bool)) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
			if (t.IsEnum) return Enum.Parse(t, s, true);
			if (t == typeof(Vector3) || t == typeof(Vector2) || t == typeof(Color))
			{
				float[] a = Array.ConvertAll(s.Split(','), x => float.Parse(x.Trim(), CultureInfo.InvariantCulture));
				float At(int i, float d) { return i < a.Length ? a[i] : d; }
				if (t == typeof(Vector2)) return new Vector2(At(0, 0), At(1, 0));
				if (t == typeof(Vector3)) return new Vector3(At(0, 0), At(1, 0), At(2, 0));
				return new Color(At(0, 1), At(1, 1), At(2, 1), At(3, 1));
			}
			return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
		}
	}
}
