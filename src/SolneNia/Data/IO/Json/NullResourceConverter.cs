/*
 * Writes any value whose type is assignable to T as a ResourceSerializableBase holding only the
 * resource key, so the resource's content is left out of the output.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Json
{
    public partial class NullResourceConverter<T> : JsonConverter<IPackedResource>
    {
        /// <summary>
        /// Applicability is tested against T, not IPackedResource.
        /// </summary>
        public override bool CanConvert(Type typeToConvert)
        {
            return typeof(T).IsAssignableFrom(typeToConvert);
        }

        public override void Write(Utf8JsonWriter writer, IPackedResource value, JsonSerializerOptions options)
        {
            JsonSerializer.Serialize(writer, new ResourceSerializer.ResourceSerializableBase<IResourceKey>(value.Key), options);
        }
    }
}
