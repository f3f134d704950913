// Stand-in for the Unity player and the startup scene: creates the scene's objects (Main, FenvirioSDKAndroidManager,
// PatchManager, each with the component of its name, loaded by class name from the game's assembly), runs frames on
// its own thread at a steady rate in real time, and takes the user's part: Screen() prints what is shown,
// Click/Drag/Type/Key act on it, Quit ends it. Tests drive it in-process; Program reads the same commands from stdin.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Player
{
	public class PlayerHost
	{
		static readonly string[] SCENE_OBJECTS = { "FenvirioSDKAndroidManager", "PatchManager", "Main" };

		Thread m_Thread;
		PlayerSettings m_Settings;
		readonly ManualResetEventSlim m_Ended = new ManualResetEventSlim(false);
		volatile bool m_bStop;

		public bool IsRunning { get { return m_Thread != null && !m_Ended.IsSet; } }

		public void Start(PlayerSettings settings)
		{
			m_Settings = settings;
			m_Thread?.Join();		// a host that quit starts again, as the app is launched again, once its last frame ended
			m_bStop = false;
			m_Ended.Reset();
			Engine.Reset();
			if (settings.ResourcesFolder != null) Engine.resourcesFolder = Path.GetFullPath(settings.ResourcesFolder);
			Engine.dataFolder = Path.GetFullPath(settings.DataFolder ?? Path.Combine(Path.GetTempPath(), "unity-player-data"));
			Engine.systemLanguage = settings.Language;
			if (settings.Account != null) com.fenvirio.sdk.FenvirioSDKUnityPlugin.Auth.Account = settings.Account;
			Assembly game = Assembly.Load("Assembly-CSharp");
			if (settings.PatchServer != null) SetPatchServer(game, settings.PatchServer);

			// The startup scene: every object exists before any Start runs (Awake runs as each is added).
			Engine.RunOnMainThread(() =>
			{
				foreach (string name in SCENE_OBJECTS)
				{
					Type t = game.GetType(name);
					if (t == null) { Console.WriteLine(name + " isn't in Assembly-CSharp yet"); continue; }
					// The scene's values for an object (as its inspector holds them) stand in Scene/<name>.prefab.
					string scene = Path.Combine(AppContext.BaseDirectory, "Scene", name + ".prefab");
					if (File.Exists(scene))
						((GameObject)UnityEngine.Object.Instantiate(Prefab.Parse(File.ReadAllText(scene), name))).name = name;
					else
						new GameObject(name).AddComponent(t);
				}
				Engine.SendToAllScripts("OnApplicationFocus", true);
			});
			m_Thread = new Thread(Loop) { IsBackground = true, Name = "Unity main thread" };
			m_Thread.Start();
		}

		// PatchManager.STR_CDN_URL, and the static addresses PatchManager built from it when it loaded.
		static void SetPatchServer(Assembly game, string address)
		{
			if (!address.EndsWith("/")) address += "/";
			Type t = game.GetType("PatchManager");
			FieldInfo cdn = t?.GetField("STR_CDN_URL", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (cdn == null) { Console.WriteLine("PatchManager.STR_CDN_URL isn't in Assembly-CSharp yet"); return; }
			string old = (string)cdn.GetValue(null);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (f.FieldType == typeof(string) && !f.IsLiteral && !f.IsInitOnly && f.GetValue(null) is string s && s.StartsWith(old))
					f.SetValue(null, address + s.Substring(old.Length));
		}

		void Loop()
		{
			Stopwatch clock = Stopwatch.StartNew();
			double frame = 1.0 / Math.Max(1, m_Settings.FramesPerSecond);
			double last = clock.Elapsed.TotalSeconds;
			try
			{
				while (!m_bStop && !Engine.quitRequested)
				{
					double now = clock.Elapsed.TotalSeconds;
					Engine.Frame((float)(now - last));
					last = now;
					double wait = frame - (clock.Elapsed.TotalSeconds - now);
					if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
				}
			}
			finally { m_Ended.Set(); }
		}

		// Runs an action on the main thread between frames and waits for it (at once when the loop isn't running).
		T RunOnLoop<T>(Func<T> func)
		{
			if (!IsRunning) return func();
			T result = default(T);
			Exception error = null;
			ManualResetEventSlim done = new ManualResetEventSlim(false);
			Engine.RunOnMainThread(() => { try { result = func(); } catch (Exception e) { error = e; } finally { done.Set(); } });
			while (!done.Wait(100)) if (!IsRunning) return func();
			if (error != null) throw error;
			return result;
		}

		// Lets the game run for some seconds of real time.
		public void Wait(float seconds) { m_Ended.Wait(TimeSpan.FromSeconds(seconds)); }

		// The active objects under each root, indented, with label texts, sprite names and input values.
		public string Screen() { return RunOnLoop(() => { StringBuilder sb = new StringBuilder(); foreach (GameObject go in Engine.GetRootObjects()) Print(sb, go.transform, 0); return sb.ToString(); }); }

		static void Print(StringBuilder sb, UnityEngine.Transform t, int depth)
		{
			if (!t.gameObject.activeInHierarchy) return;
			sb.Append(' ', depth * 2).Append(t.gameObject.name);
			foreach (Component c in t.gameObject.GetComponents<Component>())
			{
				string sprite = Member(c, "spriteName");
				string text = Member(c, "text");
				if (sprite != null) sb.Append(" <").Append(sprite).Append('>');
				if (text == null) continue;
				text = text.Replace("\n", "\\n");
				if (c.GetType().Name.Contains("Input")) sb.Append(" [").Append(text).Append(']');
				else sb.Append(" \"").Append(text).Append('"');
			}
			sb.Append('\n');
			foreach (UnityEngine.Transform child in t) Print(sb, child, depth + 1);
		}

		static string Member(Component c, string name)
		{
			if (c is UnityEngine.Transform) return null;
			Type type = c.GetType();
			FieldInfo f = type.GetField(name, BindingFlags.Instance | BindingFlags.Public);
			if (f != null && f.FieldType == typeof(string)) return (string)f.GetValue(c);
			PropertyInfo p = type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
			if (p != null && p.PropertyType == typeof(string) && p.CanRead) return (string)p.GetValue(c);
			return null;
		}

		static GameObject FindPath(string path)
		{
			GameObject go = GameObject.Find(path.StartsWith("/") ? path : "/" + path);
			if (go == null) Console.WriteLine("no active object " + path);
			return go;
		}

		// A tap on the object, as NGUI sends it: OnPress(true), OnPress(false), OnClick.
		public bool Click(string path)
		{
			return RunOnLoop(() =>
			{
				GameObject go = FindPath(path);
				if (go == null) return false;
				Engine.PressMouseButton(0);
				go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
				go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
				go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
				return true;
			});
		}

		// A drag of the object by (dx, dy), as NGUI sends it: OnPress(true), OnDrag(delta), OnPress(false).
		public bool Drag(string path, float dx, float dy)
		{
			return RunOnLoop(() =>
			{
				GameObject go = FindPath(path);
				if (go == null) return false;
				go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
				go.SendMessage("OnDrag", new Vector2(dx, dy), SendMessageOptions.DontRequireReceiver);
				go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
				return true;
			});
		}

		// Fills the UIInput on the object (or below it) with the text.
		public bool Type(string path, string text)
		{
			return RunOnLoop(() =>
			{
				GameObject go = FindPath(path);
				if (go == null) return false;
				foreach (Component c in go.GetComponentsInChildren<Component>())
				{
					if (c.GetType().Name != "UIInput") continue;
					PropertyInfo p = c.GetType().GetProperty("text");
					FieldInfo f = c.GetType().GetField("text");
					if (p != null) p.SetValue(c, text); else if (f != null) f.SetValue(c, text); else continue;
					return true;
				}
				Console.WriteLine("no UIInput at " + path);
				return false;
			});
		}

		// The key is down during the next frame.
		public void Key(KeyCode key) { Engine.PressKey(key); }

		// Ends the game as the device's quit would: OnApplicationQuit, then the loop stops.
		public void Quit()
		{
			if (IsRunning) RunOnLoop(() => { Application.Quit(); return 0; });
			m_bStop = true;
			m_Ended.Wait(TimeSpan.FromSeconds(5));
		}

		// Blocks until the game quits (Application.Quit) or Quit is called.
		public void WaitForEnd() { m_Ended.Wait(); }
	}
}
