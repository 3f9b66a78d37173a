// Plain stand-in of the Unity engine: Resources (what the host registered, else the file under the Resources folder).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string[] extensions = { ".txt", ".png", ".mat", ".wav" };
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		static Dictionary<string, string> files;
		static string indexedFolder;

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		// Paths are matched without regard to case, as in the engine; null when there is no such asset.
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (EngineHost.assets.TryGetValue(path, out Object asset) && systemTypeInstance.IsInstanceOfType(asset))
			{
				return asset;
			}
			if (indexedFolder != EngineHost.ResourcesFolder)
			{
				indexedFolder = EngineHost.ResourcesFolder;
				files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				if (Directory.Exists(indexedFolder))
				{
					foreach (string file in Directory.EnumerateFiles(indexedFolder, "*", SearchOption.AllDirectories))
					{
						files[Path.GetRelativePath(indexedFolder, file).Replace('\\', '/')] = file;
					}
				}
			}
			foreach (string extension in extensions)
			{
				if (files != null && files.TryGetValue(path + extension, out string file))
				{
					Object found = Read(file, extension == ".png" && systemTypeInstance == typeof(Sprite));
					if (systemTypeInstance.IsInstanceOfType(found))
					{
						return found;
					}
				}
			}
			return null;
		}

		// One asset per file (and one sprite per picture), as the engine loads each once.
		static Object Read(string file, bool sprite)
		{
			string key = sprite ? file + "#sprite" : file;
			if (!loaded.TryGetValue(key, out Object asset))
			{
				string name = Path.GetFileNameWithoutExtension(file);
				switch (sprite ? "sprite" : Path.GetExtension(file).ToLowerInvariant())
				{
					case "sprite": asset = new Sprite((Texture2D)Read(file, false)); break;
					case ".txt": asset = new TextAsset(File.ReadAllText(file)) { name = name }; break;
					case ".png": asset = new Texture2D(0, 0) { name = name }; break;
					case ".mat": asset = new Material { name = name }; break;
					default: asset = new AudioClip(name); break;
				}
				loaded[key] = asset;
			}
			return asset;
		}
	}
}
