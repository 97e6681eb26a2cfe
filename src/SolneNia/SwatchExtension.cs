/*
 * Defines an attached CASPInstance property so any UI element can carry a ulong value, with typed
 * getter and setter helpers.
 */
using System.Windows;

namespace SolneNia
{
    public class SwatchExtension
    {
        #region CASPSWatch

        /// <summary>
        /// The default must be typed 0UL; an int 0 would not match the registered ulong type and
        /// registration would fail.
        /// </summary>
        public static readonly DependencyProperty CASPInstanceProperty = DependencyProperty.RegisterAttached("CASPInstance", typeof(ulong), typeof(SwatchExtension), new PropertyMetadata(0UL));

        public static void SetCASPInstance(UIElement element, ulong value)
        {
            element.SetValue(SwatchExtension.CASPInstanceProperty, value);
        }

        public static ulong GetCASPInstance(UIElement element)
        {
            return (ulong)element.GetValue(SwatchExtension.CASPInstanceProperty);
        }        

        #endregion
    }
}
