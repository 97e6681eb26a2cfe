/*
 * Write-only converter for IPackedResource that serializes each resource under its concrete
 * implementing class, since the interface type alone would expose only interface members; reading
 * throws NotSupportedException.
 */
using System;
using System.Text.Json;
using SolneNia.Data.IO.Core;
using System.Text.Json.Serialization;

namespace SolneNia.Shared
{
    internal partial class ResourceSerializer : JsonConverter<IPackedResource>
    {
        public override IPackedResource? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, IPackedResource value, JsonSerializerOptions options)
        {
            var type = value.GetType();
            JsonSerializer.Serialize(writer, value, type, options);
        }
    }
}
