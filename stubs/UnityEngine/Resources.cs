// Stand-in for UnityEngine.Resources: loads the game's assets from the resources folder (Engine.resourcesFolder).
// "<path>.prefab" is a GameObject (see Prefab), "<path>.txt" (or .bytes/.json/.csv/.xml) a TextAsset; a placeholder
// file "<path>.png/.jpg/.tga" is a Texture2D, ".mat" a Material. Textures, materials, audio clips, fonts and atlases
// asked for by type are blank objects named after the path even when no file exists.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<(string, Type), Object> s_dicLoaded = new Dictionary<(string, Type), Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o;
			string full = Path.Combine(Engine.resourcesFolder, path);
			if (s_dicLoaded.TryGetValue((full, systemTypeInstance), out o) && o) return o;
			o = Assets.FromFile(full, Path.GetFileName(path), systemTypeInstance);
			if (o != null) s_dicLoaded[(full, systemTypeInstance)] = o;
			return o;
		}

		// Loaded assets stay cached (they are small); nothing to free.
		public static AsyncOperation UnloadUnusedAssets() { return AsyncOperation.Done(); }
	}

	// Part of the engine stand-in: turns an asset's text (a file, or a section of a bundle) into an object by type.
	internal static class Assets
	{
		static readonly string[] TEXT = { ".txt", ".bytes", ".json", ".csv", ".xml" };
		static readonly string[] TEXTURE = { ".png", ".jpg", ".tga" };

		internal static Object FromFile(string pathNoExt, string name, Type type)
		{
			string dir = Path.GetDirectoryName(pathNoExt);
			string file = Path.GetFileName(pathNoExt);
			if (Directory.Exists(dir))
				foreach (string f in Directory.GetFiles(dir, file + ".*"))
				{
					if (Path.GetFileNameWithoutExtension(f) != file) continue;
					Object o = FromText(Path.GetExtension(f).ToLowerInvariant(), () => File.ReadAllBytes(f), name, type);
					if (o != null) return o;
				}
			return Blank(name, type);
		}

		// ext: the file's (or bundle section's) extension; read: its bytes.
		internal static Object FromText(string ext, Func<byte[]> read, string name, Type type)
		{
			if (ext == ".prefab" && (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)))
			{
				GameObject go = Prefab.Parse(new TextAsset(name, read()).text, name);
				if (go == null) return null;
				return typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : go;
			}
			if (Array.IndexOf(TEXT, ext) >= 0 && type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(name, read());
			if (Array.IndexOf(TEXTURE, ext) >= 0 && type.IsAssignableFrom(typeof(Texture2D))) return new Texture2D { name = name };
			if (ext == ".mat" && type.IsAssignableFrom(typeof(Material))) return new Material { name = name };
			return null;
		}

		// A blank placeholder for art asked for by type (a component type gets a blank object carrying it).
		internal static Object Blank(string name, Type type)
		{
			if (type == typeof(Object) || type == typeof(GameObject) || type == typeof(TextAsset) || type.IsAbstract) return null;
			if (typeof(Component).IsAssignableFrom(type))
				return new GameObject(name, true).AddComponent(type);
			if (!typeof(Object).IsAssignableFrom(type)) return null;
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}
	}
}
