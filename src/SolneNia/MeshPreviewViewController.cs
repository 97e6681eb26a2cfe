/*
 * Shows polygon and vertex counts for a level of detail and lets the user pick which LOD of the
 * root view model is selected. The LOD list comes from the parent view controller's view model,
 * which must implement IHasLevelOfDetail. Choosing an entry writes SelectedLod back, while the
 * counts follow whatever LevelOfDetail is assigned from outside.
 */
using AppKit;
using Foundation;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;
using BRADATO;
using System;
using System.Linq;

namespace SolneNia
{
    [Register("MeshPreviewViewController")]
    public partial class MeshPreviewViewController : NSViewController, ILodViewController
    {
        IStudioViewController _root;
        bool init;
        ILevelOfDetail _levelOfDetail;

        public MeshPreviewViewController(IntPtr handle) : base(handle)
        {
        }

        public IStudioViewController Root
        {
            get
            {
                // The parent is resolved on first use and cached; a null result is retried on
                // later calls.
                if (_root == null)
                {
                    _root = ParentViewController as IStudioViewController;
                }
                return _root;
            }
        }

        public IHasLevelOfDetail LodItem 
        {
            get => Root.ViewModel as IHasLevelOfDetail;
        }
        public ILevelOfDetail LevelOfDetail
        {
            get => _levelOfDetail;
            set
            {
                _levelOfDetail = value;
                // Assigning a new LOD refreshes the count labels at once.
                TranslateView();
            }
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            if (!init)
            {
                combo_lod.RemoveAllItems();

                foreach (var item in LodItem.Lods)
                {
                    combo_lod.AddItem(new NSString(item.LODName));
                }

                // Popup entries are added in the same order as Lods, so the index of SelectedLod
                // in Lods is also its popup position.
                combo_lod.SelectItem(LodItem.Lods.ToList().IndexOf(LodItem.SelectedLod));
            }

            TranslateView();

            // Hooked on each appearance and removed in ViewDidDisappear, so the handler is
            // attached only once at a time.
            combo_lod.Activated += Lod_Combo_Box_Activated;
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            combo_lod.Activated -= Lod_Combo_Box_Activated;
        }

        void TranslateView()
        {
            label_polygons.StringValue = Strings.editor_polygon_count;
            label_vertices.StringValue = Strings.editor_vertex_count;

            // With no LOD assigned, both counts show 0.
            label_polygon_count.StringValue = (LevelOfDetail?.PolygonCount ?? 0).ToString();
            label_vertex_count.StringValue = (LevelOfDetail?.VertexCount ?? 0).ToString();
        }

        void Lod_Combo_Box_Activated(object sender, EventArgs e)
        {
            // ElementAtOrDefault gives null rather than throwing when the popup has no selection
            // (index -1).
            LodItem.SelectedLod = LodItem.Lods.ElementAtOrDefault((int)combo_lod.IndexOfSelectedItem);
        }
    }
}
