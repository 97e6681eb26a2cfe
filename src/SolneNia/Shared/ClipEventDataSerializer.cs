/*
 * Write-only converter for TimelineEventsResource.ClipEventData that re-serializes each value
 * under its runtime type, so the JSON carries the fields of whichever derived event data class is
 * present.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Animation;

namespace SolneNia.Shared
{
    internal class ClipEventDataSerializer : JsonConverter<TimelineEventsResource.ClipEventData>
    {
        public override TimelineEventsResource.ClipEventData? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Reading is rejected, so this converter only serves output.
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, TimelineEventsResource.ClipEventData value, JsonSerializerOptions options)
        {
            var type = value.GetType();
            JsonSerializer.Serialize(writer, value, type, options);
        }
    }
}
