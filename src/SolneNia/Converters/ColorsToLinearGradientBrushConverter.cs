/*
 * Turns a list of geometry colors into a left-to-right LinearGradientBrush made of solid,
 * hard-edged bands. Each color gets an equal share of the width.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Collections.Generic;
using Color = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia.Converters
{
    class ColorsToLinearGradientBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<Color> fColors = new List<Color>();
            List<Color> current_colors = (List<Color>)value;
            // With three or more colors, only the first three are used, in the order 0, 2, 1. A
            // shorter list is used as it stands.
            if (current_colors.Count > 2)
            {
                fColors.AddRange(new Color[] { current_colors[0], current_colors[2], current_colors[1] });
            }
            else
            {
                fColors.AddRange(current_colors);
            }

            var gradientBrush = new LinearGradientBrush() { StartPoint = new System.Windows.Point(0, 0), EndPoint = new System.Windows.Point(1, 0) };
            // Each band ends at (i+1)/n, and the next color starts at that same offset, so the
            // bands switch sharply instead of blending. For three colors: c0@1/3, c1@1/3, c1@2/3,
            // c2@2/3, c2@1. The area before 1/3 takes the first stop's color.
            var step = 1d / fColors.Count;
            for (int i = 0; i < fColors.Count; i++)
            {
                var stopStep = step * (i + 1);
                var stop = new GradientStop(fColors[i].ToMediaColor(), stopStep);
                gradientBrush.GradientStops.Add(stop);
                // The last color gets no following stop, because no band comes after it.
                if ((i + 1) != fColors.Count)
                {
                    var stop2 = new GradientStop(fColors[i + 1].ToMediaColor(), stopStep);
                    gradientBrush.GradientStops.Add(stop2);
                }
            }
            return gradientBrush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
