using System;
using System.Reflection;
using System.Text.Json;

namespace SolneNia.Data.IO.Json
{
    /// <summary>
    /// Fills an existing object from JSON: the members that the JSON names take the values read
    /// from it, and every other member keeps its value.
    /// </summary>
    public static class JsonPopulator
    {
        public static void PopulateObject(string json, Type type, object target, JsonSerializerOptions options)
        {
            var source = JsonSerializer.Deserialize(json, type, options);
            using var document = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = options.AllowTrailingCommas });
            foreach (var property in document.RootElement.EnumerateObject())
            {
                var member = type.GetMember(property.Name, BindingFlags.Public | BindingFlags.Instance);
                foreach (var m in member)
                {
                    if (m is PropertyInfo p && p.CanRead && p.CanWrite)
                        p.SetValue(target, p.GetValue(source));
                    else if (m is FieldInfo f && !f.IsInitOnly)
                        f.SetValue(target, f.GetValue(source));
                }
            }
        }
    }
}
