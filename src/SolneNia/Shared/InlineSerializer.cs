/*
 * Write-only converter for a fixed set of types given at construction: each matching value is
 * serialized under its runtime type with BRADATOJson.DefaultSettingsNoIndent, and reading throws
 * NotSupportedException.
 */
using SolneNia.Data.IO.Json;
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Shared
{
    internal class InlineSerializer : JsonConverter<object>
    {
        private readonly Type[] types;

        public InlineSerializer(params Type[] types)
        {
            this.types = types;
        }

        public override bool CanConvert(Type objectType)
        {
            // Matching is by exact type, so subclasses of the listed types are not handled, and an
            // empty list matches nothing.
            return types.Contains(objectType);
        }

        public override object? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
        {
            // The caller's options are ignored here in favour of BRADATOJson.DefaultSettingsNoIndent.
            JsonSerializer.Serialize(writer, value, value.GetType(), BRADATOJson.DefaultSettingsNoIndent);
        }
    }
}
