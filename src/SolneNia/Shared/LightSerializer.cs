/*
 * Writes Light objects under their concrete runtime type so the properties of specific light
 * subclasses appear in the JSON; reading a Light with this converter throws NotSupportedException.
 */
using System;
using System.Text.Json;
using SolneNia.Data.IO.BuyBuild.Lights;
using System.Text.Json.Serialization;

namespace SolneNia.Shared
{
    internal class LightSerializer : JsonConverter<Light>
    {
        public override Light? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, Light value, JsonSerializerOptions options)
        {
            var type = value.GetType();
            JsonSerializer.Serialize(writer, value, type, options);
        }
    }
}
