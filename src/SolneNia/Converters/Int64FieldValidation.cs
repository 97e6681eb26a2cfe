/*
 * Accepts empty text or any text Int64.TryParse can parse, for Int64 fields.
 */
using System;

namespace SolneNia.Converters
{
    public class Int64FieldValidation : NumberRangeFieldValidation<Int64>
    {
        public Int64FieldValidation()
            : base(Int64.TryParse, Int64.MinValue, Int64.MaxValue)
        {
        }
    }
}
