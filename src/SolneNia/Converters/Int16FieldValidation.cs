/*
 * Accepts empty text or any text Int16.TryParse can parse, for Int16 fields.
 */
using System;

namespace SolneNia.Converters
{
    public class Int16FieldValidation : NumberRangeFieldValidation<Int16>
    {
        public Int16FieldValidation()
            : base(Int16.TryParse, Int16.MinValue, Int16.MaxValue)
        {
        }
    }
}
