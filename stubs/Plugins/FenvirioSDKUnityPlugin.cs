// Stand-in for the Java side of the Fenvirio Android SDK plugin, com.fenvirio.sdk.FenvirioSDKUnityPlugin, and its
// nested classes $Core, $InGameSP, $Auth, $Pay, $Push, $NaverCafe, $FenvirioMetaps (one partial file each), which
// FenvirioSDKAndroidBinding calls through AndroidJavaClass. Each nested class is registered with the engine
// stand-in's AndroidJavaClass under its Java name when this assembly loads. The plugin answers the game as the
// Java side does: UnitySendMessage to the FenvirioSDKAndroidManager object, which the game's
// FenvirioSDKEventListener sits on, delivered at the next frame.
using System.Runtime.CompilerServices;
using UnityEngine;

namespace com.fenvirio.sdk
{
	public static partial class FenvirioSDKUnityPlugin
	{
		const string JAVA_NAME = "com.fenvirio.sdk.FenvirioSDKUnityPlugin";

		// The scene object the plugin sends its callbacks to.
		public const string LISTENER_OBJECT = "FenvirioSDKAndroidManager";

		[ModuleInitializer]
		internal static void Register()
		{
			AndroidJavaClass.Register(JAVA_NAME + "$Core", Core.Call);
			AndroidJavaClass.Register(JAVA_NAME + "$InGameSP", InGameSP.Call);
			AndroidJavaClass.Register(JAVA_NAME + "$Auth", Auth.Call);
			AndroidJavaClass.Register(JAVA_NAME + "$Pay", Pay.Call);
			AndroidJavaClass.Register(JAVA_NAME + "$Push", Push.Call);
			AndroidJavaClass.Register(JAVA_NAME + "$NaverCafe", NaverCafe.Call);
			AndroidJavaClass.Register(JAVA_NAME + "$FenvirioMetaps", FenvirioMetaps.Call);
		}

		static void Send(string method, string message)
		{
			Engine.UnitySendMessage(LISTENER_OBJECT, method, message ?? "");
		}

		static object NoStandIn(string javaClass, string member)
		{
			Debug.Log("FenvirioSDKUnityPlugin: no stand-in for " + javaClass + "." + member);
			return null;
		}

		// A JSON string literal.
		static string Quote(string s)
		{
			return System.Text.Json.JsonSerializer.Serialize(s ?? "");
		}
	}
}
