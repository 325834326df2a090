using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// JSON as plain objects: an object is a Dictionary&lt;string, object&gt;, an array a
/// List&lt;object&gt;, a number a long or a double, and text a string (dates stay text). The Get*
/// readers give the default (0, empty text, an empty list) for a missing key or a null dictionary.
/// </summary>
public static class JsonUtil
{
	/// <summary>
	/// Null when the bytes are not UTF-8 JSON text of an object.
	/// </summary>
	public static Dictionary<string, object> ByteArrayToJsonObject(byte[] jsonData)
	{
		return JsonDeserialize(Encoding.UTF8.GetString(jsonData));
	}

	public static byte[] JsonObjectToByteArray(Dictionary<string, object> jsonObject)
	{
		return Encoding.UTF8.GetBytes(JsonSerialize(jsonObject));
	}

	public static string JsonSerialize(Dictionary<string, object> jsonObject)
	{
		return JsonConvert.SerializeObject(jsonObject);
	}

	/// <summary>
	/// Null when the text is not JSON of an object.
	/// </summary>
	public static Dictionary<string, object> JsonDeserialize(string jsonString)
	{
		try
		{
			using (JsonTextReader reader = new JsonTextReader(new StringReader(jsonString)) { DateParseHandling = DateParseHandling.None })
			{
				return ToPlainObject(JToken.ReadFrom(reader)) as Dictionary<string, object>;
			}
		}
		catch (JsonException)
		{
			return null;
		}
	}

	public static int GetIntValue(Dictionary<string, object> dataDict, string key, int defaultValue = 0)
	{
		object value = GetValue(dataDict, key);
		return value == null ? defaultValue : Convert.ToInt32(value, CultureInfo.InvariantCulture);
	}

	public static long GetLongValue(Dictionary<string, object> dataDict, string key, long defaultValue = 0)
	{
		object value = GetValue(dataDict, key);
		return value == null ? defaultValue : Convert.ToInt64(value, CultureInfo.InvariantCulture);
	}

	public static float GetFloatValue(Dictionary<string, object> dataDict, string key, float defaultValue = 0f)
	{
		object value = GetValue(dataDict, key);
		return value == null ? defaultValue : Convert.ToSingle(value, CultureInfo.InvariantCulture);
	}

	public static double GetDoubleValue(Dictionary<string, object> dataDict, string key, double defaultValue = 0d)
	{
		object value = GetValue(dataDict, key);
		return value == null ? defaultValue : Convert.ToDouble(value, CultureInfo.InvariantCulture);
	}

	public static string GetStringValue(Dictionary<string, object> dataDict, string key, string defaultValue = "")
	{
		object value = GetValue(dataDict, key);
		return value == null ? defaultValue : Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A missing key gives a new empty list, so callers can walk it at once.
	/// </summary>
	public static List<object> GetListValue(Dictionary<string, object> dataDict, string key)
	{
		return GetValue(dataDict, key) as List<object> ?? new List<object>();
	}

	private static object GetValue(Dictionary<string, object> dataDict, string key)
	{
		object value = null;
		if (dataDict != null)
		{
			dataDict.TryGetValue(key, out value);
		}
		return value;
	}

	private static object ToPlainObject(JToken token)
	{
		switch (token.Type)
		{
			case JTokenType.Object:
				Dictionary<string, object> dict = new Dictionary<string, object>();
				foreach (JProperty property in ((JObject)token).Properties())
				{
					dict[property.Name] = ToPlainObject(property.Value);
				}
				return dict;
			case JTokenType.Array:
				List<object> list = new List<object>();
				foreach (JToken item in (JArray)token)
				{
					list.Add(ToPlainObject(item));
				}
				return list;
			default:
				return ((JValue)token).Value;
		}
	}
}
