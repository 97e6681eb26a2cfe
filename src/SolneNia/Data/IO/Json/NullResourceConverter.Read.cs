using SolneNia.Data.IO.Core;
using System;
using System.Text.Json;

namespace SolneNia.Data.IO.Json
{
    public partial class NullResourceConverter<T>
    {
        /// <summary>
        /// Only the key was written, so the resource reads back as null.
        /// </summary>
        public override IPackedResource Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            reader.Skip();
            return null;
        }
    }
}
