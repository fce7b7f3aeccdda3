// Stand-in for SimpleJson: parses with System.Text.Json into a JsonObject (keys in document order,
// indexable by key and by position); values are string, long, double, bool, null, JsonObject or List<object>.
using System.Collections.Generic;
using System.Text.Json;

namespace SimpleJson
{
    public class JsonObject : OrderedDictionary<string, object>
    {
        public object this[int index]
        {
            get { return GetAt(index).Value; }
        }
    }

    public static class SimpleJson
    {
        public static object DeserializeObject(string json)
        {
            // Bad JSON throws JsonException here, where SimpleJson throws SerializationException.
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                return ToValue(doc.RootElement);
            }
        }

        public static T DeserializeObject<T>(string json)
        {
            // Only a cast, unlike SimpleJson, which maps the data onto T's members; T must be the
            // parsed type itself, such as JsonObject or List<object>.
            return (T)DeserializeObject(json);
        }

        private static object ToValue(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    JsonObject obj = new JsonObject();
                    foreach (JsonProperty p in e.EnumerateObject())
                    {
                        obj[p.Name] = ToValue(p.Value);
                    }
                    return obj;
                case JsonValueKind.Array:
                    List<object> list = new List<object>();
                    foreach (JsonElement item in e.EnumerateArray())
                    {
                        list.Add(ToValue(item));
                    }
                    return list;
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    long l;
                    if (e.TryGetInt64(out l))
                    {
                        return l;
                    }
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
