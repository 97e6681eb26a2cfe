/*
 * Validation rule that accepts text only when NumericsExtensions.ParseMatrix4x4 parses it without
 * throwing.
 */
using System;
using System.Windows.Controls;
using System.Globalization;

namespace SolneNia.Converters
{
    public class Matrix4x4ValidationRule : ValidationRule
    {
        private string InvalidInput => "Please enter a valid Matrix value (16 comma-separated decimal numbers or 'Identity')";

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            try
            {
                NumericsExtensions.ParseMatrix4x4((string)value);
                return new ValidationResult(true, null);
            }
            catch (Exception)
            {
                // Any exception marks the input invalid with the fixed English message above. This
                // includes a value that isn't a string, which fails the cast.
                return new ValidationResult(false, InvalidInput);
            }        
        }
    }
}
