// Stands in for Unity's engine: Resources.Load from the Resources folder beside the program.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>Prefab data gives a prefab GameObject, an image a Texture named after the file, else null.</summary>
		public static Object Load(string path)
		{
			string key = path.ToLowerInvariant();
			Object asset;
			if (loaded.TryGetValue(key, out asset)) return asset;
			string file = Find(Path.Combine(AppContext.BaseDirectory, "Resources"), path.Split('/'));
			if (file == null) return null;
			string ext = Path.GetExtension(file).ToLowerInvariant();
			if (ext == ".json") asset = Prefab.Load(file);
			else if (ext == ".png") asset = new Texture { name = Path.GetFileNameWithoutExtension(file) };
			loaded[key] = asset;
			return asset;
		}

		/// <summary>Walks the folders case-insensitively; the last part names a file without its extension.</summary>
		static string Find(string dir, string[] parts)
		{
			for (int i = 0; i < parts.Length; i++)
			{
				if (!Directory.Exists(dir)) return null;
				string found = null;
				if (i < parts.Length - 1)
				{
					foreach (string d in Directory.GetDirectories(dir))
						if (string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase)) found = d;
				}
				else
				{
					foreach (string f in Directory.GetFiles(dir))
						if (string.Equals(Path.GetFileNameWithoutExtension(f), parts[i], StringComparison.OrdinalIgnoreCase)) found = f;
				}
				if (found == null) return null;
				dir = found;
			}
			return dir;
		}
	}
}
