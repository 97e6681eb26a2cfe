/*
 * Serializes TerrainKDTreeResource.Node values by runtime type, so each node's JSON includes the
 * members of whatever node subclass it is; reading nodes back throws NotSupportedException.
 */
using System;
using System.Text.Json;
using SolneNia.Data.IO;
using System.Text.Json.Serialization;

namespace SolneNia.Shared
{
    internal class KDNodeSerializer : JsonConverter<TerrainKDTreeResource.Node>
    {
        public override TerrainKDTreeResource.Node? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, TerrainKDTreeResource.Node value, JsonSerializerOptions options)
        {
            var type = value.GetType();
            JsonSerializer.Serialize(writer, value, type, options);
        }
    }
}
