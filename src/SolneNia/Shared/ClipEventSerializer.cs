/*
 * Emits ClipEvent objects under their actual runtime class, so properties specific to derived
 * events are written too; deserializing a ClipEvent through this converter always fails with
 * NotSupportedException.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Animation;

namespace SolneNia.Shared
{
    internal class ClipEventSerializer : JsonConverter<ClipEvent>
    {
        public override ClipEvent? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, ClipEvent value, JsonSerializerOptions options)
        {
            var type = value.GetType();
            JsonSerializer.Serialize(writer, value, type, options);
        }
    }
}
