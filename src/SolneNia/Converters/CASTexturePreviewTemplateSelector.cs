/*
 * Chooses the preview template for a CASSwatchTexture. Specular textures get the
 * "CASTexturePreviewWithMask" resource and every other texture type gets "CASTexturePreview", both
 * looked up from the container element.
 */
using System.Windows;
using System.Windows.Controls;
using SolneNia.ViewModels.CAS;

namespace SolneNia.Converters
{
    internal class CASTexturePreviewTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var element = container as FrameworkElement;

            if (element != null && item != null && item is CASSwatchTexture)
            {
                if ((item as CASSwatchTexture).TextureType == CASTextureType.Specular)
                {
                    return element.FindResource("CASTexturePreviewWithMask") as DataTemplate;
                }
                else
                {
                    return element.FindResource("CASTexturePreview") as DataTemplate;
                }

            }

            // The result is null when the container isn't a FrameworkElement or the item isn't a
            // CASSwatchTexture, so no template is chosen.
            return null;
        }
    }
}
