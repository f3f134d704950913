// Stand-ins for UnityEngine.AndroidJavaObject / AndroidJavaClass: calls into Java, routed by Java class name to
// stand-in Java classes written in C#. stubs/Plugins registers one handler per Java class name:
//
//   AndroidJavaClass.Register("com.example.sdk.Fenvirio$Core", (member, args) => { ... return answer; });
//
// The handler gets the method name and its arguments for CallStatic/CallStatic<T>, and the field name with null
// arguments for GetStatic<T>; it returns the answer (null for none; converted to T for the generic calls).
// A stand-in answers the game later through Engine.UnitySendMessage(objectName, method, text), as the Java side's
// UnityPlayer.UnitySendMessage does. A call to a class that nobody registered is logged and answers the default.
// "com.unity3d.player.UnityPlayer" is the engine's own: GetStatic("currentActivity"), CallStatic("UnitySendMessage").
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public delegate object AndroidJavaHandler(string member, object[] args);

	public class AndroidJavaObject : IDisposable
	{
		internal static readonly Dictionary<string, AndroidJavaHandler> s_dicHandler = new Dictionary<string, AndroidJavaHandler>
		{
			["com.unity3d.player.UnityPlayer"] = (member, args) =>
			{
				if (member == "currentActivity" && args == null) return new AndroidJavaObject("android.app.Activity", false);
				if (member == "UnitySendMessage") { Engine.UnitySendMessage((string)args[0], (string)args[1], (string)args[2]); return null; }
				return null;
			},
		};

		internal readonly string m_strClassName;

		internal AndroidJavaObject(string className, bool unused) { m_strClassName = className; }

		internal object Dispatch(string member, object[] args)
		{
			AndroidJavaHandler handler;
			lock (s_dicHandler) s_dicHandler.TryGetValue(m_strClassName, out handler);
			if (handler == null)
			{
				Debug.Log("AndroidJava: no stand-in for " + m_strClassName + "." + member);
				return null;
			}
			return handler(member, args);
		}

		internal static T As<T>(object v)
		{
			if (v == null) return default(T);
			if (v is T t) return t;
			return (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture);
		}

		public void CallStatic(string methodName, params object[] args) { Dispatch(methodName, args ?? new object[0]); }
		public T CallStatic<T>(string methodName, params object[] args) { return As<T>(Dispatch(methodName, args ?? new object[0])); }
		public T GetStatic<T>(string fieldName) { return As<T>(Dispatch(fieldName, null)); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, false) { }

		// Registers the stand-in for a Java class (see the comment at the top of AndroidJavaObject.cs).
		public static void Register(string javaClassName, AndroidJavaHandler handler)
		{
			lock (s_dicHandler) s_dicHandler[javaClassName] = handler;
		}
	}
}
