/*
 * Lets a TagValue field be edited by name. The item source lists every name in TagRepository, and
 * the item converter maps between a TagValue and its name through the same repository.
 */
using System;
using System.Windows.Data;
using SolneNia.Data.IO.Tags;
using System.Linq;

namespace SolneNia.UI.Warehouse
{
	public class PropertyFieldTagItemSourceConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var field = value as PropertyField;
			// Only TagValue fields get names; any other value yields an empty list.
			if (field != null && field.Type == typeof(TagValue))
				return TagRepository.Instance.Values().Select(x => x.Name).ToArray();
			else
				return new string[] { };
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	public class PropertyFieldTagItemConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Values of any type other than TagValue throw instead of falling back to text.
			if (value is Enum && value.GetType() == typeof(TagValue))
				return TagRepository.Instance.GetName((TagValue)value);
			else
				throw new NotSupportedException();
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Non-string input returns an empty string rather than a TagValue.
			var s = value as string;
			if (s != null)
				return TagRepository.Instance.GetValue(s);
			else
				return string.Empty;
		}
	}
}
