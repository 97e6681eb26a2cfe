/*
 * Converts AudioConfigurationResource.ConfigurationEntry for output only. Write hands the entry
 * back to the serializer under its concrete type, which brings in members of derived entry
 * classes, while Read always throws NotSupportedException.
 */
using System;
using System.Text.Json;
using SolneNia.Shared.IO.Audio;
using System.Text.Json.Serialization;

namespace SolneNia.Shared
{
    internal class AudioConfigurationEntrySerializer : JsonConverter<AudioConfigurationResource.ConfigurationEntry>
    {
        public override AudioConfigurationResource.ConfigurationEntry? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, AudioConfigurationResource.ConfigurationEntry value, JsonSerializerOptions options)
        {
            var type = value.GetType();
            JsonSerializer.Serialize(writer, value, type, options);
        }
    }
}
