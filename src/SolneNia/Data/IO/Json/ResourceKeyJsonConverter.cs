/*
 * Writes a resource key as its ToString text.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Json
{
    public partial class ResourceKeyJsonConverter : JsonConverter<IResourceKey>
    {
        public override bool CanConvert(Type typeToConvert)
        {
            // Types that also implement IPackedResource are refused, so they are not reduced to a
            // key string and fall to later converters.
            return base.CanConvert(typeToConvert) && !typeof(IPackedResource).IsAssignableFrom(typeToConvert);
        }

        public override void Write(Utf8JsonWriter writer, IResourceKey value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(value.ToString());
        }
    }
}
