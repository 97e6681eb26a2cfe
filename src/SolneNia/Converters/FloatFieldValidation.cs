/*
 * Validation rule that accepts empty text or text that float.TryParse can parse.
 */
using System.Globalization;
using System.Windows.Controls;
using SolneNia.Resources;

namespace SolneNia.Converters
{
    public class FloatFieldValidation : ValidationRule
    {
        private string InvalidInput => Strings.Validation_InvalidDecimalValue;

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            float result;
            // float.TryParse is called without a culture, so it uses the current thread culture
            // and not the cultureInfo argument. The failure message comes from the localized
            // Strings resource.
            if (!string.IsNullOrEmpty((string)value) && !float.TryParse(value.ToString(), out result))
            {
                return new ValidationResult(false, InvalidInput);
            }

            return new ValidationResult(true, null);
        }
    }
}
