/*
 * Wall pattern studio: the preview is the render node that the view model builds for its selected
 * swatch. The tab view hides the Corners tab for patterns without corners and tells the view model
 * when the Corners tab is chosen, and tab labels follow the current language.
 */
using ObjCRuntime;
using System;
using System.Collections.Generic;
using Foundation;
using AppKit;
using SceneKit;
using BRADATO;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;
using SolneNia.Resources;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Reactive.Linq;
using SolneNia.Data.IO.Core.Geometry;
using Bitmap = System.Drawing.Bitmap;
using SolneNia.Shared;
using AppModel = SolneNia.Shared.AppModel;
using CoreGraphics;
using SolneNia.ViewModels;

namespace SolneNia
{
    [Register ("WallStudioViewController")]
    public partial class WallStudioViewController : StudioViewController<WallPatternStandalone>, INSTabViewDelegate
    {
        public WallStudioViewController (IntPtr handle) : base (handle)
        {
        }

        protected override void RunModelViewer ()
        {
            // After the base empties PreviewNode, the view model rebuilds its preview, and its
            // Render, which must be an SCNNode, is placed under PreviewNode.
            base.RunModelViewer ();
            ViewModel.UpdatePreview ();
            var render = (SCNNode) ViewModel.Preview.Render;
            PreviewNode.Add (render);
        }

        protected override void ViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged (sender, e);

            // The base handler already runs SetSwatch and RunModelViewer for this property;
            // because each run empties PreviewNode first, the second run leaves a single render in
            // place.
            if (e.PropertyName == nameof (ViewModel.SelectedSwatch))
                RunModelViewer ();

        }

        public override void ViewDidLoad ()
        {
            base.ViewDidLoad ();

            // The Corners tab is removed only when the view model is already set at load time and
            // reports no corners. It is found by its identifier string and removed after the loop,
            // so Items is not changed while being walked.
            if (ViewModel != null) {
                NSTabViewItem remove_tab = null;

                if (this.tab_view != null && !ViewModel.HasCorners) {
                    foreach (NSTabViewItem tab in tab_view.Items) {
                        if (tab.Identifier.ToString () == "Corners") {
                            remove_tab = tab;
                        }
                    }

                    if (remove_tab != null) {
                        tab_view.Remove (remove_tab);
                    }
                }

            }

            if (ViewModel != null) {
                NSTabViewItem remove_tab = null;

                if (this.tab_view != null && !ViewModel.HasCorners) {
                    foreach (NSTabViewItem tab in tab_view.Items) {
                        if (tab.Identifier.ToString () == "Corners") {
                            remove_tab = tab;
                        }
                    }

                    if (remove_tab != null) {
                        tab_view.Remove (remove_tab);
                    }
                }

            }

            if (tab_view != null)
                tab_view.Delegate = this;
        }

        protected override void OnViewModelChanged ()
        {
            base.OnViewModelChanged ();
        }

        [Export ("tabView:willSelectTabViewItem:")]
        public void WillSelect (NSTabView tabView, NSTabViewItem item)
        {
            // CornerMode is true only while the tab being selected has identifier Corners; a tab
            // without an identifier sets it false.
            ViewModel.CornerMode = item.Identifier?.ToString () == "Corners";
        }
        #region Tab
        protected override void UpdateLabels ()
        {
            // Tabs are matched by identifier against SwatchTab member names; a tab matching none
            // keeps its label, and a removed Corners tab is no longer in Items.
            if (tab_view != null)
                foreach (NSTabViewItem tab in tab_view.Items)
                    switch (tab.Identifier.ToString ()) {
                    case nameof (ViewModels.BuildBuy.SwatchTab.Catalog):
                        tab.Label = Strings.editor_catalog_header;
                        break;
                    case nameof (ViewModels.BuildBuy.SwatchTab.Tags):
                        tab.Label = Strings.editor_tags_header;
                        break;
                    case nameof (ViewModels.BuildBuy.SwatchTab.Texture):
                        tab.Label = Strings.editor_texture_header;
                        break;
                    case nameof (ViewModels.BuildBuy.SwatchTab.Corners):
                        tab.Label = Strings.editor_wall_corners;
                        break;
                    }
        }

        #endregion
    }
}
