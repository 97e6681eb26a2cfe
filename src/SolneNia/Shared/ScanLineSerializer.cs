/*
 * Serializes DeformerMapResource.ScanLine values by runtime type so that members of derived scan
 * line classes are included in the output; reading a ScanLine back throws NotSupportedException.
 */
using System;
using System.Text.Json;
using SolneNia.Data.IO.Images;
using System.Text.Json.Serialization;

namespace SolneNia.Shared
{
    internal class ScanLineSerializer : JsonConverter<DeformerMapResource.ScanLine>
    {
        public override DeformerMapResource.ScanLine? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, DeformerMapResource.ScanLine value, JsonSerializerOptions options)
        {
            var type = value.GetType();
            JsonSerializer.Serialize(writer, value, type, options);
        }
    }
}
