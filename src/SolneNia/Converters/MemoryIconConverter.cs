/*
 * Maps a MemoryUID to its icon, a PNG loaded from the application's pack resources and named after
 * the enum member.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using SolneNia.Shared.ViewModels.Tools.Screenshots;

namespace SolneNia.Converters
{
    public class MemoryIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var memory = (MemoryUID)value;

            // None is shown with the Happy icon, so the None check below can no longer be true
            // here.
            if (memory == MemoryUID.None) memory = MemoryUID.Happy;

            // Numeric values that aren't defined members of MemoryUID give null.
            if (Enum.IsDefined(typeof(MemoryUID), memory) && memory != MemoryUID.None)
            {
                // The file name is the member name from ToString(), for example Happy.png.
                return new BitmapImage(new Uri("pack://application:,,,/SolneNia;component//UI/Images/Memories/" +
                                               memory.ToString() + ".png", UriKind.RelativeOrAbsolute));
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
