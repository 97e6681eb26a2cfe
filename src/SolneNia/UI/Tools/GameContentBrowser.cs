/*
 * Runs the game content browser window and chooses the template its studio preview area uses for
 * the item shown. The nested selector maps each item kind to a named resource. Dispose passes
 * disposal on to the data context when that is disposable.
 */
using Microsoft.Win32;
using SolneNia.Resources;

using SolneNia.UI.Core;

using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace SolneNia.UI.Tools
{ 
    public partial class GameContentBrowser : BRADATOWindow, IDisposable
    {

       public GameContentBrowser()
        {
            InitializeComponent();
            // Assigned after InitializeComponent, because the control does not exist before that
            // call.
            StudioPreviewContentControl.ContentTemplateSelector = new DTS();
        }

        public void Dispose()
        {
            (DataContext as IDisposable)?.Dispose();
        }


        public class DTS : DataTemplateSelector
        {
            public override DataTemplate SelectTemplate(object item, DependencyObject container)
            {
                FrameworkElement element = container as FrameworkElement;
                switch (item)
                {
                    // Resources are searched from the container upward, and TryFindResource yields
                    // null rather than throwing when a key is missing.
                    case CASStandalone _:return (DataTemplate)element.TryFindResource("CasPreviewTemplate");
                    case ObjectCustomContentViewModel _:return (DataTemplate)element.TryFindResource("ObjectPreviewTemplate");
                    case SolneNia.ViewModels.BuildBuy.WallPatternStandalone _:return (DataTemplate)element.TryFindResource("WallContentPreviewTemplate");
                    // Any other item, including null, falls through to the build/buy template.
                    default:return (DataTemplate)element.TryFindResource("BuyBuildPreviewTemplate");
                }
            }
        }
    }
}
