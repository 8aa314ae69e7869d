// Stand-in for Unity's PlayerPrefs: the real store, kept in a text file that a person can read and edit, one key a
// line: its type (int, float or string), a tab, the key, a tab, the value, with backslash, tab and line breaks
// written as \\, \t, \n and \r. The file is named by the environment variable PLAYERPREFS_FILE, else it is
// playerprefs.txt in the working folder. The first use loads it; Save writes it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> loaded;

		static string FileName { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (loaded != null) return loaded;
				loaded = new Dictionary<string, object>();
				if (File.Exists(FileName))
					foreach (string line in File.ReadAllLines(FileName))
					{
						string[] part = line.Split('\t');
						if (part.Length != 3) continue;
						string value = Regex.Unescape(part[2]);
						loaded[Regex.Unescape(part[1])] = part[0] == "int" ? int.Parse(value, CultureInfo.InvariantCulture)
							: part[0] == "float" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;
					}
				return loaded;
			}
		}

		static T Get<T>(string key, T defaultValue)
		{
			return Values.TryGetValue(key, out object value) && value is T found ? found : defaultValue;
		}

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static void Save()
		{
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, object> pair in Values)
			{
				string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				text.Append(type).Append('\t').Append(Escape(pair.Key)).Append('\t')
					.Append(Escape(Convert.ToString(pair.Value, CultureInfo.InvariantCulture))).Append('\n');
			}
			File.WriteAllText(FileName, text.ToString());
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}
	}
}
