/*
 * Terrain paint studio: its preview is a single mesh built from the selected swatch and textured
 * with that swatch's default texture, and its tab labels follow the current language.
 */
using System;
using Foundation;
using AppKit;
using ObjCRuntime;
using SceneKit;
using BRADATO;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.Resources;
using CoreGraphics;
using SolneNia.ViewModels.Generic;
using Bitmap = System.Drawing.Bitmap;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.ViewModels;

namespace SolneNia
{
    [Register ("TerrainStudioViewController")]
    public partial class TerrainStudioViewController : StudioViewController<TerrainPaintStandalone>
    {
        public TerrainStudioViewController (IntPtr handle) : base (handle)
        {
        }

        protected override void RunModelViewer ()
        {
            // PreviewNode has just been emptied by the base; SelectedSwatch must be set and have a
            // default texture, whose bitmap becomes the single diffuse material of a mesh built
            // from the swatch itself.
            base.RunModelViewer ();

            var node = new SCNNode ();

            var material = SCNMaterial.Create ();
            material.Diffuse.Contents = SelectedSwatch.DefaultTexture.Image.Bitmap.ToNSImage ();

            node.Add (SKUtil.NodeFromIMesh ((IMesh) SelectedSwatch, new [] { material }));

            PreviewNode.Add (node);
        }
        #region Tab
        protected override void UpdateLabels ()
        {
            // Tabs are matched by identifier against SwatchTab member names; a tab with any other
            // identifier keeps its label.
            if (tab_view != null)
                foreach (NSTabViewItem tab in tab_view.Items)
                    switch (tab.Identifier.ToString ()) {
                    case nameof (ViewModels.BuildBuy.SwatchTab.Tags):
                        tab.Label = Strings.editor_tags_header;
                        break;
                    case nameof (ViewModels.BuildBuy.SwatchTab.Textures):
                        tab.Label = Strings.editor_texture_header;
                        break;
                    }
        }
        #endregion
    }
}
