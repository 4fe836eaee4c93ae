// LitJson 的替身（stand-in for LitJson）：不是 LitJson 的代码，解析交给 System.Text.Json。
using System.Text.Json;

namespace LitJson
{
    public class JsonData
    {
        private JsonElement mElement;

        internal JsonData(JsonElement element)
        {
            mElement = element;
        }

        /// <summary>
        /// Count throws when the value is an object, unlike LitJson, whose Count also counts object
        /// members.
        /// </summary>
        public int Count => mElement.GetArrayLength();
        public JsonData this[int index] => new JsonData(mElement[index]);
        public JsonData this[string key] => new JsonData(mElement.GetProperty(key));

        public static explicit operator int(JsonData data) => data.mElement.GetInt32();
        public static explicit operator string(JsonData data) => data.mElement.GetString();
    }

    public static class JsonMapper
    {
        public static JsonData ToObject(string json)
        {
            return new JsonData(JsonDocument.Parse(json).RootElement);
        }
    }
}
