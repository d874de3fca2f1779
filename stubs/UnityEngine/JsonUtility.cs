// Stand-in for the Unity engine: JsonUtility. Maps objects to JSON as Unity's serializer does
// (public and [SerializeField] fields, arrays, nested [Serializable] classes, never null: a null
// element or field of a serializable class is written as a default instance and a null string as
// ""); the JSON text itself is read and written by System.Text.Json.
using System;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            // A null obj throws here, and a List<T> field lands on the object branch below.
            return Write(obj, obj.GetType()).ToJsonString();
        }

        public static T FromJson<T>(string json)
        {
            return (T)Read(JsonNode.Parse(json), typeof(T));
        }

        static FieldInfo[] Fields(Type type)
        {
            return Array.FindAll(type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
                f => (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false) && Serialized(f.FieldType));
        }

        static bool Serialized(Type type)
        {
            if (type.IsArray) return Serialized(type.GetElementType());
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type.IsDefined(typeof(SerializableAttribute), false);
        }

        static JsonNode Write(object value, Type type)
        {
            if (type == typeof(string)) return JsonValue.Create((string)value ?? string.Empty);
            if (type.IsArray)
            {
                JsonArray array = new JsonArray();
                if (value != null)
                {
                    foreach (object element in (Array)value) array.Add(Write(element, type.GetElementType()));
                }
                return array;
            }
            if (type.IsEnum) return JsonValue.Create(Convert.ToInt32(value));
            if (value is bool) return JsonValue.Create((bool)value);
            if (value is int) return JsonValue.Create((int)value);
            if (value is float) return JsonValue.Create((float)value);
            if (type.IsPrimitive) return JsonValue.Create(Convert.ToDouble(value));
            // A List<T> is marked Serializable but has no public or [SerializeField] fields, so it
            // is written as {} and read back as an empty list, unlike Unity, which writes and
            // reads a List<T> field as a JSON array.
            JsonObject node = new JsonObject();
            if (value == null) value = Activator.CreateInstance(type);
            foreach (FieldInfo field in Fields(type)) node[field.Name] = Write(field.GetValue(value), field.FieldType);
            return node;
        }

        static object Read(JsonNode node, Type type)
        {
            if (type == typeof(string)) return node == null ? string.Empty : node.GetValue<string>();
            if (type.IsArray)
            {
                JsonArray items = node as JsonArray ?? new JsonArray();
                Array array = Array.CreateInstance(type.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++) array.SetValue(Read(items[i], type.GetElementType()), i);
                return array;
            }
            if (type.IsEnum) return Enum.ToObject(type, node == null ? 0 : node.GetValue<int>());
            if (type.IsPrimitive)
            {
                if (node == null) return Activator.CreateInstance(type);
                JsonElement element = node.GetValue<JsonElement>();
                if (type == typeof(bool)) return element.GetBoolean();
                return Convert.ChangeType(element.GetDouble(), type, CultureInfo.InvariantCulture);
            }
            object result = Activator.CreateInstance(type);
            JsonObject obj = node as JsonObject;
            if (obj == null) return result;
            foreach (FieldInfo field in Fields(type))
            {
                if (obj.ContainsKey(field.Name)) field.SetValue(result, Read(obj[field.Name], field.FieldType));
            }
            return result;
        }
    }
}
