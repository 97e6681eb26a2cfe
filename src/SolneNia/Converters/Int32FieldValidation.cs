/*
 * Accepts empty text or any text Int32.TryParse can parse, for Int32 fields.
 */
using System;

namespace SolneNia.Converters
{
    public class Int32FieldValidation : NumberRangeFieldValidation<Int32>
    {
        public Int32FieldValidation()
            : base(Int32.TryParse, Int32.MinValue, Int32.MaxValue)
        {
        }
    }
}
