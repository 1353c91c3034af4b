// Stand-in for UnityEngine.PlayerPrefs, the engine's small key-value preference store.
// Unity is not available here, so this is a real, small, file-backed store of its own holding only
// what the game's SavePlayerPrefs calls: GetInt, SetInt, Save and DeleteAll. Values are kept in
// memory and reach the file "PlayerPrefs.json" under Application.persistentDataPath at Save();
// DeleteAll clears the memory and the file. The file is read again whenever the path changes, so a
// test pointing the path elsewhere gets a fresh store.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		public const string FileName = "PlayerPrefs.json";

		static string loadedPath;
		static Dictionary<string, int> values = new Dictionary<string, int>();

		static string FilePath => Path.Combine(Application.persistentDataPath, FileName);

		static Dictionary<string, int> Values()
		{
			string path = FilePath;
			if (path != loadedPath)
			{
				loadedPath = path;
				values = File.Exists(path)
					? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(path)) ?? new Dictionary<string, int>()
					: new Dictionary<string, int>();
			}
			return values;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values().TryGetValue(key, out int v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
		}

		public static void Save()
		{
			Dictionary<string, int> v = Values();
			Directory.CreateDirectory(Path.GetDirectoryName(loadedPath));
			File.WriteAllText(loadedPath, JsonSerializer.Serialize(v));
		}

		public static void DeleteAll()
		{
			Values().Clear();
			if (File.Exists(loadedPath)) File.Delete(loadedPath);
		}
	}
}
