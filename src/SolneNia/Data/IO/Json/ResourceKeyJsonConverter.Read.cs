/*
 * Turns a resource key's JSON string back into a key by splitting it at each '-' and parsing the
 * parts as type, group and instance.
 */
using SolneNia.Data.IO.Core;
using System;
using System.Globalization;
using System.Text.Json;

namespace SolneNia.Data.IO.Json
{
    public partial class ResourceKeyJsonConverter
    {
        /// <summary>
        /// Reads the "type-group-instance" hex string that Write gives.
        /// </summary>
        public override IResourceKey Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A string with fewer than three parts fails when the missing part is indexed, and any
            // parts after the third are ignored.
            var parts = reader.GetString().Split('-');
            // The parts are bare hex with no "0x" prefix. For example, "62E94D38-0-1A" gives type
            // 0x62E94D38, group 0 and instance 0x1A.
            return new ResourceKey(
                uint.Parse(parts[0], NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture),
                uint.Parse(parts[1], NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture),
                ulong.Parse(parts[2], NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));
        }
    }
}
