// Stand-in for the VoxelBusters runtime serialization store asset: an object's public fields
// (static ones too) and its [RuntimeSerializeField] fields, as JSON, leaving out [NonSerialized]
// fields and references to engine objects. Deserializing fills an existing object in place.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using VoxelBusters.RuntimeSerialization;

public static class RSManager
{
    public static string Serialize(object instance)
    {
        return JsonSerializer.Serialize(Fields(instance.GetType()).ToDictionary(f => f.Name, f => f.GetValue(f.IsStatic ? null : instance)));
    }

    public static T DeserializeData<T>(string serializationData, object context, T targetObject)
    {
        var values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(serializationData);
        foreach (var f in Fields(targetObject.GetType()))
        {
            if (values.TryGetValue(f.Name, out var v)) { f.SetValue(f.IsStatic ? null : targetObject, v.Deserialize(f.FieldType)); }
        }
        return targetObject;
    }

    static IEnumerable<FieldInfo> Fields(Type t)
    {
        return t.GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
            .Where(f => (f.IsPublic || f.IsDefined(typeof(RuntimeSerializeFieldAttribute))) && !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsLiteral
                && !typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType));
    }
}

namespace VoxelBusters.RuntimeSerialization
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RuntimeSerializableAttribute : Attribute
    {
        public RuntimeSerializableAttribute(Type type, bool serializeAllPublicFields, bool serializeAllNonPublicFields)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RuntimeSerializeFieldAttribute : Attribute
    {
    }
}
