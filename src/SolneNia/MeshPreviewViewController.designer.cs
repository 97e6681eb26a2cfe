using Foundation;

namespace SolneNia
{
    partial class MeshPreviewViewController
    {
        [Outlet]
        AppKit.NSBox box { get; set; }

        [Outlet]
        AppKit.NSPopUpButton combo_lod { get; set; }

        [Outlet]
        AppKit.NSTextField label_lod { get; set; }

        [Outlet]
        AppKit.NSTextField label_polygon_count { get; set; }

        [Outlet]
        AppKit.NSTextField label_polygons { get; set; }

        [Outlet]
        AppKit.NSTextField label_vertex_count { get; set; }

        [Outlet]
        AppKit.NSTextField label_vertices { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (combo_lod != null) {
                combo_lod.Dispose ();
                combo_lod = null;
            }

            if (box != null) {
                box.Dispose ();
                box = null;
            }

            if (label_lod != null) {
                label_lod.Dispose ();
                label_lod = null;
            }

            if (label_polygon_count != null) {
                label_polygon_count.Dispose ();
                label_polygon_count = null;
            }

            if (label_polygons != null) {
                label_polygons.Dispose ();
                label_polygons = null;
            }

            if (label_vertex_count != null) {
                label_vertex_count.Dispose ();
                label_vertex_count = null;
            }

            if (label_vertices != null) {
                label_vertices.Dispose ();
                label_vertices = null;
            }
        }
    }
}
