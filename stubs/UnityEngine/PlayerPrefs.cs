// Stands in for Unity's engine: PlayerPrefs, kept in a file in the working directory across runs.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		/// <summary>Host side: where the values are kept (tests point it at a file of their own).</summary>
		internal static string File
		{
			get { return file; }
			set { file = value; values = null; }
		}

		static Dictionary<string, int> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, int>();
				if (System.IO.File.Exists(file))
					foreach (string line in System.IO.File.ReadAllLines(file))
					{
						int eq = line.LastIndexOf('=');
						int v;
						if (eq > 0 && int.TryParse(line.Substring(eq + 1), out v)) values[line.Substring(0, eq)] = v;
					}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int v;
			return Values.TryGetValue(key, out v) ? v : 0;
		}

		public static void SetInt(string key, int value) { Values[key] = value; }

		public static void Save()
		{
			var lines = new List<string>();
			foreach (var kv in Values) lines.Add(kv.Key + "=" + kv.Value);
			System.IO.File.WriteAllLines(file, lines);
		}
	}
}
