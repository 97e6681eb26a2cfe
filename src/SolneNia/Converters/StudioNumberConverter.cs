using System;
using System.Globalization;

namespace SolneNia.Converters
{
    /// <summary>
    /// Shows unsigned numbers (keys, hashes) as hexadecimal padded to the width of their type, e.g.
    /// 26 as a uint gives "0000001A"; other numbers as plain text.
    /// </summary>
    public static class StudioNumberConverter
    {
        static int HexDigits(Type type)
        {
            if (type == typeof(byte)) return 2;
            if (type == typeof(ushort)) return 4;
            if (type == typeof(uint)) return 8;
            if (type == typeof(ulong)) return 16;
            return 0;
        }

        public static string Convert(object value, Type type)
        {
            var digits = HexDigits(type);
            if (digits > 0 && value != null)
                return System.Convert.ToUInt64(value).ToString("X" + digits);
            return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The length of the text after a "0x" prefix, the digits ConvertBack reads (a search term of
        /// 16 is an instance, of 8 a type or group).
        /// </summary>
        public static int DigitCount(string text)
        {
            return text.Length - (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? 2 : 0);
        }

        /// <summary>
        /// Reads text written by Convert, with or without a "0x" prefix, into a value of the given
        /// type. Text that is not such a number gives zero.
        /// </summary>
        public static object ConvertBack(string text, Type type)
        {
            text = text?.Trim() ?? string.Empty;
            if (HexDigits(type) > 0)
            {
                if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    text = text.Substring(2);
                ulong.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out var number);
                if (type == typeof(byte)) return (byte)number;
                if (type == typeof(ushort)) return (ushort)number;
                if (type == typeof(uint)) return (uint)number;
                return number;
            }

            try
            {
                return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return Activator.CreateInstance(type);
            }
        }
    }
}
