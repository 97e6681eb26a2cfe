/*
 * Converts enum property values to text and back, and lists the choices for an enum dropdown.
 * Unnamed values of uint-backed enums are shown as eight hex digits in all three converters, so
 * the current value stays displayable and selectable.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Linq;

namespace SolneNia.UI.Warehouse
{
	public class PropertyFieldEnumValueConverter : FrameworkElement, IValueConverter
	{
		public static readonly DependencyProperty EnumTypeProperty = DependencyProperty.Register("EnumType", typeof(Type), typeof(PropertyFieldEnumValueConverter));
		public Type EnumType { get { return (Type)GetValue(EnumTypeProperty); } set { SetValue(EnumTypeProperty, value); } }

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// For example, an unnamed uint value of 0x1A2B shows as "00001A2B". Enums with other
			// underlying types fall back to ToString.
			if (!Enum.IsDefined(EnumType, value) && Enum.GetUnderlyingType(EnumType) == typeof(uint))
				return ((uint)value).ToString("X8");
			else
				return value.ToString();
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// An unnamed uint-backed value comes back as the eight hex digits produced by Convert.
			var s = (string)value;
			// Text that TryParseEnumHex rejects goes to Enum.Parse, which throws on text that is
			// not a member name.
			if (PropertyField.TryParseEnumHex(EnumType, s, out var hex))
				return hex;
			return Enum.Parse(EnumType, s);
		}
	}

	public class PropertyFieldEnumItemSourceConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var field = value as PropertyField;
			if (field != null)
			{
				// Names are sorted alphabetically, and the hex string is appended after them, so
				// an unnamed current value appears last.
				var en = Enum.GetNames(field.Type).OrderBy(x => x).ToList();
				if (!Enum.IsDefined(field.Type, field.Value) && Enum.GetUnderlyingType(field.Type) == typeof(uint))
					en.Add(((uint)field.Value).ToString("X8"));
				return en;
			}
			else
				return new string[] { };
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	public class PropertyFieldEnumItemConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// The enum type comes from the boxed value itself, so a null value throws here.
			var t = value.GetType();
			if (!Enum.IsDefined(t, value) && Enum.GetUnderlyingType(t) == typeof(uint))
				return ((uint)value).ToString("X8");
			else
				return value.ToString();
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// The selected text is returned unchanged, and non-string input becomes an empty
			// string.
			var s = value as string;
			if (s != null)
				return s;
			else
				return string.Empty;
		}
	}
}
