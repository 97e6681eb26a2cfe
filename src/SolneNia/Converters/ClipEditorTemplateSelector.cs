/*
 * Chooses the editor template for an AnimationPackCustomContent. Pose packs get the
 * "ClipPackEditor" resource and all other content gets "ClipOverrideEditor", both looked up from
 * the container element.
 */
using System.Windows;
using System.Windows.Controls;
using SolneNia.ViewModels.Animation;

namespace SolneNia.Converters
{
    internal class ClipEditorTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var element = container as FrameworkElement;

            if (element != null && item != null && item is AnimationPackCustomContent)
            {
                if ((item as AnimationPackCustomContent).IsPosePack)
                {
                    return element.FindResource("ClipPackEditor") as DataTemplate;
                }
                else
                {
                    return element.FindResource("ClipOverrideEditor") as DataTemplate;
                }
                 
            }

            // The result is null when the container isn't a FrameworkElement or the item isn't an
            // AnimationPackCustomContent.
            return null;
        }
    }
}
