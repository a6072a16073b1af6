// Stand-in for LitJson (not served by the registry): JsonData with the members the game calls; parsing is handed on to System.Text.Json.
using System.Text.Json;

namespace LitJson
{
	public class JsonData
	{
		private readonly JsonElement _element;

		public JsonData(JsonElement element)
		{
			_element = element;
		}

		public JsonData this[int index] => new JsonData(_element[index]);

		public JsonData this[string key] => new JsonData(_element.GetProperty(key));

		public int Count => _element.GetArrayLength();

		public static explicit operator string(JsonData data)
		{
			return data._element.GetString();
		}
	}

	public static class JsonMapper
	{
		public static JsonData ToObject(string json)
		{
			return new JsonData(JsonDocument.Parse(json).RootElement.Clone());
		}
	}
}
