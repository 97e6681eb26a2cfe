/*
 * Base validation rule for integer fields. Each subclass supplies a TryParse-shaped parser and its
 * type's bounds. The bounds appear only in the failure message, since TryParse already rejects
 * text outside the type's range.
 */
using System.Globalization;
using System.Windows.Controls;
using SolneNia.Resources;

namespace SolneNia.Converters
{
    public abstract class NumberRangeFieldValidation<T> : ValidationRule
    {
        private readonly T maxValue;
        private readonly T minValue;
        private readonly ParseFunc<T> parser;
        private string InvalidInput => Strings.Validation_InvalidNumberRange;

        public NumberRangeFieldValidation(ParseFunc<T> parser, T minValue, T maxValue)
        {
            this.parser = parser;
            this.minValue = minValue;
            this.maxValue = maxValue;
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Empty text passes. Otherwise the parser decides. The localized message is formatted
            // with the min and max as its {0} and {1}.
            return (string.IsNullOrEmpty((string)value) || parser(value.ToString(), out _))
                ? new ValidationResult(true, null)
                : new ValidationResult(false, $"{string.Format(InvalidInput, minValue, maxValue)}");
        }

        public delegate bool ParseFunc<T1>(string value, out T1 v);
    }
}
