/*
 * Validates a WPF binding input as a 3D vector by trying to parse it with
 * NumericsExtensions.ParseVector3.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace SolneNia.Converters
{
    public class Vector3ValidationRule : ValidationRule
    {
        private string InvalidInput
        {
            get { return "Please enter a valid 3D Vector value (3 comma-separated decimal numbers)"; }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Any exception becomes a failed result with the InvalidInput message, including an
            // InvalidCastException when the value isn't a string.
            try
            {
                NumericsExtensions.ParseVector3((string)value);
                return new ValidationResult(true, null);
            }
            catch (Exception)
            {
                return new ValidationResult(false, InvalidInput);
            }
        }
    }
}
