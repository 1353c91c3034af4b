// Stand-in for Easy Save 3 (the global static class ES3), the save store the game keeps its data in.
// No registry here serves the package, so this is a small, real, file-backed store of its own: every
// key lives in one JSON file, "SaveFile.es3" under Application.persistentDataPath (Easy Save's default
// file name), as { "key": { "__type": "...", "value": ... } } written with System.Text.Json.
// The file is read on every call and written on every Save, so pointing the path elsewhere (as a test
// does) gives a fresh store at once. Only the calls the game makes are here: KeyExists, Load, Save.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;

public static class ES3
{
	public const string FileName = "SaveFile.es3";

	static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };

	static string FilePath => Path.Combine(UnityEngine.Application.persistentDataPath, FileName);

	static JsonObject Read()
	{
		string path = FilePath;
		if (!File.Exists(path)) return new JsonObject();
		string text = File.ReadAllText(path);
		if (string.IsNullOrWhiteSpace(text)) return new JsonObject();
		return JsonNode.Parse(text) as JsonObject ?? throw new JsonException(FileName + " does not hold a JSON object.");
	}

	public static bool KeyExists(string key)
	{
		return Read().ContainsKey(key);
	}

	/// <summary>Throws KeyNotFoundException when the key (or the file) is missing.</summary>
	public static T Load<T>(string key)
	{
		if (!(Read()[key] is JsonObject entry))
			throw new KeyNotFoundException("Key \"" + key + "\" was not found in file \"" + FileName + "\".");
		JsonNode value = entry["value"];
		return value == null ? default : value.Deserialize<T>(options);
	}

	public static void Save<T>(string key, T value)
	{
		JsonObject root = Read();
		root[key] = new JsonObject
		{
			["__type"] = typeof(T).FullName,
			["value"] = JsonSerializer.SerializeToNode(value, options),
		};
		string path = FilePath;
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, root.ToJsonString(options));
	}
}
