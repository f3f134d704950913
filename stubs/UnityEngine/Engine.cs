// Part of the engine stand-in: the scene and its frame loop, as the Unity player runs them.
// The player (stubs/Player) calls Engine.Frame once per frame; everything else here is the engine's own bookkeeping:
// scene roots, script lifecycle (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy), coroutines,
// Destroy at the end of the frame, and calls queued from other threads (a plugin's UnitySendMessage).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> s_lstRoot = new List<GameObject>();
		static readonly List<MonoBehaviour> s_lstScript = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_lstCoroutine = new List<Coroutine>();
		static readonly List<(Object obj, float time)> s_lstDestroy = new List<(Object, float)>();
		static readonly ConcurrentQueue<Action> s_MainThread = new ConcurrentQueue<Action>();

		// Settings the player gives: the game's resources folder, the data folder (persistentDataPath, PlayerPrefs,
		// the bundle cache), and the device's system language.
		public static string resourcesFolder = DefaultResourcesFolder();
		public static string dataFolder = Path.Combine(Path.GetTempPath(), "unity-player-data");
		public static SystemLanguage systemLanguage = SystemLanguage.English;

		// src/Assets/Resources of the checkout that holds this assembly.
		static string DefaultResourcesFolder()
		{
			for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			{
				string p = Path.Combine(d.FullName, "src", "Assets", "Resources");
				if (Directory.Exists(p)) return p;
			}
			return "/work/main/src/Assets/Resources";
		}

		// True once Application.Quit was called: the player stops its loop.
		public static bool quitRequested { get; internal set; }

		// A new run in the same process (a test starting the player again): the old scene and its pending work go.
		public static void Reset()
		{
			foreach (GameObject go in s_lstRoot.ToArray()) DestroyNow(go);
			s_lstCoroutine.Clear();
			s_lstDestroy.Clear();
			Action a;
			while (s_MainThread.TryDequeue(out a)) { }
			quitRequested = false;
		}

		// The player presses a key (down during the next frame).
		public static void PressKey(KeyCode key) { Input.Press(key); }
		// The player taps (mouse button 0 is down during the next frame).
		public static void PressMouseButton(int button) { Input.PressMouseButton(button); }

		// The route of an Android plugin's UnitySendMessage(objectName, method, text): at the next frame, on the
		// main thread, GameObject.Find(objectName).SendMessage(method, text).
		public static void UnitySendMessage(string objectName, string methodName, string message)
		{
			RunOnMainThread(() =>
			{
				GameObject go = GameObject.Find(objectName);
				if (go == null) Debug.LogWarning("UnitySendMessage: no object " + objectName + " for " + methodName);
				else go.SendMessage(methodName, message, SendMessageOptions.RequireReceiver);
			});
		}

		// The scene's root objects (the player prints the screen from them).
		public static GameObject[] GetRootObjects() { return s_lstRoot.FindAll(g => !g.m_bDestroyed).ToArray(); }

		// Queues an action for the main thread at the next frame (safe from any thread).
		public static void RunOnMainThread(Action action) { s_MainThread.Enqueue(action); }

		// One frame: time advances by the real elapsed seconds times Time.timeScale.
		public static void Frame(float realDeltaSeconds)
		{
			Time.unscaledDeltaTime = realDeltaSeconds;
			Time.deltaTime = realDeltaSeconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.frameCount++;
			Input.BeginFrame();

			Action a;
			while (s_MainThread.TryDequeue(out a))
			{
				try { a(); } catch (Exception e) { Debug.LogException(e); }
			}

			// Start, before the first Update of each enabled script (scripts started during Start start too).
			for (bool bAny = true; bAny; )
			{
				bAny = false;
				foreach (MonoBehaviour mb in s_lstScript.ToArray())
					if (!mb.m_bStarted && mb.m_bAwoken && !mb.m_bDestroyed && mb.isActiveAndEnabled)
					{
						mb.m_bStarted = true; bAny = true;
						Messages.Lifecycle(mb, "Start");
					}
			}
			CallAll("Update");

			foreach (Coroutine c in s_lstCoroutine.ToArray())
				if (!c.m_bDone && c.IsReady()) c.Step();
			s_lstCoroutine.RemoveAll(c => c.m_bDone);

			CallAll("LateUpdate");

			foreach (var d in s_lstDestroy.ToArray())
				if (d.time <= Time.time) { s_lstDestroy.Remove(d); DestroyNow(d.obj); }
		}

		static void CallAll(string message)
		{
			foreach (MonoBehaviour mb in s_lstScript.ToArray())
				if (mb.m_bStarted && !mb.m_bDestroyed && mb.isActiveAndEnabled)
					Messages.Lifecycle(mb, message);
		}

		// OnApplicationQuit / OnApplicationPause / OnApplicationFocus to every script.
		public static void SendToAllScripts(string message) { foreach (MonoBehaviour mb in s_lstScript.ToArray()) if (mb.m_bAwoken && !mb.m_bDestroyed) Messages.Lifecycle(mb, message); }
		public static void SendToAllScripts(string message, bool value) { foreach (MonoBehaviour mb in s_lstScript.ToArray()) if (mb.m_bAwoken && !mb.m_bDestroyed) Messages.Lifecycle(mb, message, value); }

		internal static void AddRoot(GameObject go) { if (!s_lstRoot.Contains(go)) s_lstRoot.Add(go); }
		internal static void RemoveRoot(GameObject go) { s_lstRoot.Remove(go); }

		// A component added to a scene object: Awake and OnEnable at once when the object is active.
		internal static void OnComponentAdded(Component c)
		{
			if (c.m_GameObject.m_bAsset || !(c is MonoBehaviour mb)) return;
			s_lstScript.Add(mb);
			if (c.m_GameObject.activeInHierarchy) Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (!mb.m_bAwoken)
			{
				mb.m_bAwoken = true;
				Messages.Lifecycle(mb, "Awake");
			}
			if (mb.m_bEnabled && !mb.m_bDestroyed && mb.m_GameObject.activeInHierarchy) Messages.Lifecycle(mb, "OnEnable");
		}

		// A loaded or cloned hierarchy joins the scene: its scripts wake as Unity wakes an instantiated prefab.
		internal static void AddToScene(GameObject root)
		{
			List<GameObject> lst = new List<GameObject>();
			Walk(root.transform, lst, false);
			foreach (GameObject go in lst) go.m_bAsset = false;
			if (root.transform.parent == null) AddRoot(root);
			foreach (GameObject go in lst)
				foreach (Component c in go.m_lstComponent.ToArray())
					if (c is MonoBehaviour mb) s_lstScript.Add(mb);
			foreach (GameObject go in lst)
				if (go.activeInHierarchy)
					foreach (Component c in go.m_lstComponent.ToArray())
						if (c is MonoBehaviour mb && !mb.m_bDestroyed) Wake(mb);
		}

		static void Walk(Transform t, List<GameObject> lst, bool bActiveOnly)
		{
			if (bActiveOnly && !t.gameObject.m_bActiveSelf) return;
			lst.Add(t.gameObject);
			foreach (Transform c in t.m_lstChild.ToArray()) Walk(c, lst, bActiveOnly);
		}

		internal static void OnHierarchyActiveChanged(GameObject go, bool bActive)
		{
			if (go.m_bAsset) return;
			List<GameObject> lst = new List<GameObject>();
			Walk(go.transform, lst, true);
			foreach (GameObject o in lst)
				foreach (Component c in o.m_lstComponent.ToArray())
				{
					if (!(c is MonoBehaviour mb) || mb.m_bDestroyed) continue;
					if (bActive) Wake(mb);
					else
					{
						StopCoroutines(mb, x => true);
						if (mb.m_bEnabled && mb.m_bAwoken) Messages.Lifecycle(mb, "OnDisable");
					}
				}
		}

		internal static void OnBehaviourEnabledChanged(Behaviour b, bool bEnabled)
		{
			if (!(b is MonoBehaviour mb) || !mb.m_bAwoken || b.m_GameObject.m_bAsset || !b.m_GameObject.activeInHierarchy) return;
			Messages.Lifecycle(mb, bEnabled ? "OnEnable" : "OnDisable");
		}

		internal static void QueueDestroy(Object obj, float t)
		{
			s_lstDestroy.Add((obj, Time.time + t));
		}

		// OnDisable and OnDestroy for every script of the object (and its children), then it is gone.
		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			if (obj is GameObject go)
			{
				List<GameObject> lst = new List<GameObject>();
				Walk(go.transform, lst, false);
				List<bool> lstActive = lst.ConvertAll(o => o.activeInHierarchy);
				if (go.transform.parent != null) go.transform.parent.m_lstChild.Remove(go.transform);
				else RemoveRoot(go);
				for (int i = 0; i < lst.Count; i++)
				{
					foreach (Component c in lst[i].m_lstComponent.ToArray()) DestroyComponent(c, lstActive[i]);
					lst[i].m_bDestroyed = true;
				}
			}
			else if (obj is Component c)
			{
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				DestroyComponent(c, c.m_GameObject.activeInHierarchy);
				c.m_GameObject.m_lstComponent.Remove(c);
			}
			else obj.m_bDestroyed = true;
		}

		static void DestroyComponent(Component c, bool bActive)
		{
			if (c.m_bDestroyed) return;
			if (c is MonoBehaviour mb)
			{
				StopCoroutines(mb, x => true);
				if (mb.m_bAwoken && bActive && mb.m_bEnabled) Messages.Lifecycle(mb, "OnDisable");
				if (mb.m_bAwoken) Messages.Lifecycle(mb, "OnDestroy");
				s_lstScript.Remove(mb);
			}
			c.m_bDestroyed = true;
		}

		// Coroutines run at once up to their first yield, then after each frame's Update while they wait no more.
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string method = null)
		{
			if (routine == null) return null;
			if (!mb.m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { m_Owner = mb, m_Root = routine, m_strMethod = method };
			c.m_Stack.Push(routine);
			c.m_nWaitFrame = -1;
			s_lstCoroutine.Add(c);
			c.Step();
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in s_lstCoroutine)
				if (c.m_Owner == (object)mb && match(c)) c.m_bDone = true;
		}


		internal static List<Object> FindObjectsOfType(Type type)
		{
			List<Object> lst = new List<Object>();
			foreach (GameObject root in s_lstRoot.ToArray())
				foreach (Component c in root.Collect<Component>(true, false))
				{
					if (type.IsInstanceOfType(c)) lst.Add(c);
					else if (type == typeof(GameObject) && c is Transform t) lst.Add(t.gameObject);
				}
			return lst;
		}

		internal static GameObject FindGameObject(string name)
		{
			if (name.Contains("/"))
			{
				string path = name.TrimStart('/');
				int slash = path.IndexOf('/');
				string rootName = slash < 0 ? path : path.Substring(0, slash);
				foreach (GameObject root in s_lstRoot.ToArray())
				{
					if (root.m_bDestroyed || root.name != rootName) continue;
					Transform t = slash < 0 ? root.transform : root.transform.Find(path.Substring(slash + 1));
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				if (name.StartsWith("/")) return null;
			}
			foreach (GameObject root in s_lstRoot.ToArray())
				foreach (Transform t in root.Collect<Transform>(true, false))
					if (t.gameObject.name == name) return t.gameObject;
			return null;
		}
	}
}
