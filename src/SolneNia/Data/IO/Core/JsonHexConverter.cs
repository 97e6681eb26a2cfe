/*
 * Newtonsoft.Json converter that writes uint and ulong values as 0x-prefixed uppercase hex strings
 * and parses such strings back into either type.
 */
using System;
using Newtonsoft.Json;

namespace SolneNia.Data.IO.Core
{
    public class JsonHexConverter : Newtonsoft.Json.JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var output = "0x";
            // A ulong is padded to 16 digits, and any other value is cast to uint and padded to 8.
            // For example, 255u becomes "0x000000FF".
            if (value.GetType() == typeof(ulong))
                output += ((ulong) value).ToString("X16");
            else
                output += ((uint) value).ToString("X8");
            writer.WriteValue(output);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
            JsonSerializer serializer)
        {
            // TrimStart removes every leading '0', 'x' and 'X', so "0x000000FF" becomes "FF".
            // "0x0" becomes empty, which is why the "0" fallback follows.
            var stripped = reader.Value.ToString().TrimStart('0', 'x', 'X');
            if (string.IsNullOrEmpty(stripped))
                stripped = "0";

            if (objectType == typeof(ulong))
                return Convert.ToUInt64(stripped, 16);

            if (objectType == typeof(uint))
                return Convert.ToUInt32(stripped, 16);

            // Any target type other than uint or ulong throws.
            throw new Exception("Unable to convert");
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(uint) || objectType == typeof(ulong);
        }
    }
}
