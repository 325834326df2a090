// Stand-in for the game engine (not the engine): PlayerPrefs (one JSON file under persistentDataPath) and JsonUtility.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> s_Data;
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		// Read from the file at first use; written through on every change.
		static Dictionary<string, object> Data
		{
			get
			{
				if (s_Data != null) return s_Data;
				s_Data = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (var p in JObject.Parse(File.ReadAllText(FilePath)).Properties())
						s_Data[p.Name] = p.Value.Type == JTokenType.Integer ? (int)p.Value : p.Value.Type == JTokenType.Float ? (float)p.Value : (object)(string)p.Value;
				return s_Data;
			}
		}

		static T Get<T>(string key, T defaultValue) { return Data.TryGetValue(key, out var v) && v is T t ? t : defaultValue; }
		static void Set(string key, object value) { Data[key] = value; Save(); }

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static bool HasKey(string key) { return Data.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Data.Remove(key)) Save(); }
		public static void DeleteAll() { Data.Clear(); Save(); }
		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonConvert.SerializeObject(Data, Formatting.Indented));
		}
	}

	// The engine's rules: public and [SerializeField] fields of [Serializable] types, arrays and List<T>,
	// enums as numbers; properties, dictionaries, DateTime and delegates are skipped.
	public static class JsonUtility
	{
		/// <summary>
		/// Null fields are left out of the JSON here, while Unity has no nulls in its JSON and
		/// writes a null string as an empty one and a null serializable object as a default
		/// instance.
		/// </summary>
		static readonly JsonSerializerSettings s_Settings = new JsonSerializerSettings
		{
			ContractResolver = new Fields(),
			ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
			NullValueHandling = NullValueHandling.Ignore,
			ObjectCreationHandling = ObjectCreationHandling.Replace,
		};

		/// <summary>
		/// Newtonsoft also accepts a top-level array or plain value here, while Unity's FromJson
		/// needs the JSON to be an object.
		/// </summary>
		public static T FromJson<T>(string json) { return JsonConvert.DeserializeObject<T>(json, s_Settings); }
		public static string ToJson(object obj) { return JsonConvert.SerializeObject(obj, s_Settings); }

		class Fields : DefaultContractResolver
		{
			protected override List<MemberInfo> GetSerializableMembers(Type type)
			{
				var l = new List<MemberInfo>();
				for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && Supported(f.FieldType)) l.Add(f);
				return l;
			}

			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
			{
				var p = base.CreateProperty(member, memberSerialization);
				p.Readable = p.Writable = true;
				return p;
			}

			static bool Supported(Type t)
			{
				if (t.IsArray) t = t.GetElementType();
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) t = t.GetGenericArguments()[0];
				if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
				return t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && !typeof(IEnumerable).IsAssignableFrom(t) && t.Namespace?.StartsWith("System") != true;
			}
		}
	}
}
