// Part of the engine stand-in: calls script methods by name through reflection, as Unity calls its messages
// (lifecycle messages, SendMessage, BroadcastMessage, StartCoroutine by name, Invoke). Private methods too.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Dictionary<(Type, string), MethodInfo[]> s_dicCache = new Dictionary<(Type, string), MethodInfo[]>();

		static MethodInfo[] Methods(Type type, string name)
		{
			lock (s_dicCache)
			{
				MethodInfo[] a;
				if (s_dicCache.TryGetValue((type, name), out a)) return a;
				List<MethodInfo> lst = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(ALL | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition
							&& !lst.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition()))
							lst.Add(m);
				a = lst.ToArray();
				s_dicCache[(type, name)] = a;
				return a;
			}
		}

		static MethodInfo Pick(MethodInfo[] a, bool bHasValue, object value)
		{
			MethodInfo none = null;
			foreach (MethodInfo m in a)
			{
				ParameterInfo[] p = m.GetParameters();
				if (p.Length == 0) { if (none == null) none = m; continue; }
				if (bHasValue && (value == null ? !p[0].ParameterType.IsValueType : p[0].ParameterType.IsInstanceOfType(value))) return m;
			}
			if (none != null) return none;
			foreach (MethodInfo m in a) if (m.GetParameters()[0].IsOptional) return m;
			return null;
		}

		// Calls method `name` on a script; returns what it returned (an IEnumerator starts as a coroutine for Start).
		internal static bool Call(MonoBehaviour mb, string name, bool bHasValue, object value, out object result)
		{
			result = null;
			MethodInfo m = Pick(Methods(mb.GetType(), name), bHasValue, value);
			if (m == null) return false;
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { m.GetParameters()[0].IsOptional && !bHasValue ? m.GetParameters()[0].DefaultValue : value };
			try { result = m.Invoke(mb, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return true;
		}

		// A lifecycle message (Awake, Start, Update, ...); an IEnumerator result runs as a coroutine.
		internal static void Lifecycle(MonoBehaviour mb, string name)
		{
			object result;
			if (Call(mb, name, false, null, out result) && result is IEnumerator routine)
				Engine.StartCoroutine(mb, routine);
		}
		internal static void Lifecycle(MonoBehaviour mb, string name, bool value)
		{
			object result;
			Call(mb, name, true, value, out result);
		}

		internal static bool Has(Type type, string name) { return Methods(type, name).Length > 0; }

		internal static IEnumerator InvokeForCoroutine(MonoBehaviour mb, string name, object value)
		{
			object result;
			if (!Call(mb, name, value != null, value, out result)) { Debug.LogError("Coroutine '" + name + "' couldn't be started!"); return null; }
			return result as IEnumerator;
		}

		internal static void Send(GameObject go, string name, object value, bool bHasValue, SendMessageOptions options)
		{
			if (!go.activeInHierarchy) return;
			bool bReceived = false;
			foreach (Component c in go.m_lstComponent.ToArray())
			{
				if (c.m_bDestroyed || !(c is MonoBehaviour mb)) continue;
				object result;
				if (Call(mb, name, bHasValue, value, out result))
				{
					bReceived = true;
					if (result is IEnumerator routine) Engine.StartCoroutine(mb, routine);
				}
			}
			if (!bReceived && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver! (" + go.name + ")");
		}

		internal static void Broadcast(GameObject go, string name, object value, bool bHasValue, SendMessageOptions options)
		{
			foreach (GameObject o in go.Collect<Transform>(true, false).ConvertAll(t => t.gameObject))
				Send(o, name, value, bHasValue, SendMessageOptions.DontRequireReceiver);
		}
	}
}
