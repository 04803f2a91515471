// Stand-in for the Unity engine: JsonUtility writes and reads the serialized fields of an object (public or
// [SerializeField]: numbers, bools, strings, enums and value structs such as Color) as JSON, as Unity does.
// References to engine objects are left out: Unity writes instance ids, which do not outlast the run.
using System;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            return Write(obj).ToJsonString();
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            Read((JsonObject)JsonNode.Parse(json), objectToOverwrite);
        }

        static FieldInfo[] Fields(Type type)
        {
            return EngineHost.AllFields(type, typeof(MonoBehaviour))
                .Where(f => EngineHost.Serialized(f) && (f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string)
                    || (f.FieldType.IsValueType && f.FieldType.Namespace == "UnityEngine"))).ToArray();
        }

        static JsonObject Write(object obj)
        {
            JsonObject json = new JsonObject();
            foreach (FieldInfo f in Fields(obj.GetType()))
            {
                object v = f.GetValue(obj);
                json[f.Name] = f.FieldType.IsEnum ? JsonValue.Create(Convert.ToInt32(v))
                    : f.FieldType.IsPrimitive || v is string ? JsonValue.Create(JsonSerializer.SerializeToElement(v, f.FieldType))
                    : Write(v);
            }
            return json;
        }

        static void Read(JsonObject json, object obj)
        {
            foreach (FieldInfo f in Fields(obj.GetType()))
            {
                JsonNode node;
                if (!json.TryGetPropertyValue(f.Name, out node) || node == null)
                    continue;
                if (node is JsonObject inner)
                {
                    object boxed = f.GetValue(obj);
                    Read(inner, boxed);
                    f.SetValue(obj, boxed);
                }
                else
                    f.SetValue(obj, f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, node.GetValue<int>()) : node.Deserialize(f.FieldType));
            }
        }
    }
}
