// Working replacement for PreviewLabs.PlayerPrefs: the values stay in memory and in a plain text file, a
// key and its value a line, read on first use and written on Flush.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		// The host's setting: the file to keep the values in.
		public static string path
		{
			get { return file; }
			set { file = value; values = null; }
		}

		static Dictionary<string, string> Values()
		{
			if (values == null)
				values = File.Exists(file) ? File.ReadLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			return values;
		}

		public static bool HasKey(string key) { return Values().ContainsKey(key); }
		public static int GetInt(string key) { return int.Parse(Values()[key]); }
		public static string GetString(string key) { return Values()[key]; }
		public static void SetInt(string key, int value) { Values()[key] = value.ToString(); }
		public static void SetString(string key, string value) { Values()[key] = value; }
		public static void Flush() { File.WriteAllLines(file, Values().Select(p => p.Key + "\t" + p.Value)); }
	}
}
