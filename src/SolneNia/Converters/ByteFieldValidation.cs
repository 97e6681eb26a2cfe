/*
 * Accepts empty text or any text byte.TryParse can parse, for byte fields.
 */
namespace SolneNia.Converters
{
    public class ByteFieldValidation : NumberRangeFieldValidation<byte>
    {
        public ByteFieldValidation()
            : base(byte.TryParse, byte.MinValue, byte.MaxValue)
        {
        }
    }
}
