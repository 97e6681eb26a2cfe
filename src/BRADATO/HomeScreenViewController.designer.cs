#pragma warning disable 1591
#pragma warning disable 169

namespace BRADATO
{
    partial class HomeScreenViewController
    {
        [global::Foundation.Outlet]
        private AppKit.NSView AnimationOptionView { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSImageView background_panel { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton button_create_animation { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton button_create_build { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton button_create_cas { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton button_create_objects { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton button_my_projects { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton button_mycc { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton button_online_manual { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton button_online_support { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSBox CASOptionView { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_animation_clip_pack { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_animation_override { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_build_add_swatches { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_build_override { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_build_recolor { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_cas_override { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_cas_standalone { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_cas_swatches { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_object_create_mesh { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_object_mesh { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_object_override { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_object_recolor { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSButton checkbox_object_selective_clone { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSTextField label_creator_name { get; set; }

        [global::Foundation.Outlet]
        private AppKit.NSTextField text_creator_name { get; set; }

        [global::Foundation.Action ("AnimationOptionAction:")]
        partial void AnimationOptionAction (global::Foundation.NSObject sender);

        [global::Foundation.Action ("BuildOptionAction:")]
        partial void BuildOptionAction (global::Foundation.NSObject sender);

        [global::Foundation.Action ("CASOptionAction:")]
        partial void CASOptionAction (global::Foundation.NSObject sender);

        [global::Foundation.Action ("ObjectOptionAction:")]
        partial void ObjectOptionAction (global::Foundation.NSObject sender);
        
        void ReleaseDesignerOutlets ()
        {
            if (button_mycc != null) {
                button_mycc.Dispose ();
                button_mycc = null;
            }

            if (AnimationOptionView != null) {
                AnimationOptionView.Dispose ();
                AnimationOptionView = null;
            }

            if (background_panel != null) {
                background_panel.Dispose ();
                background_panel = null;
            }

            if (button_create_animation != null) {
                button_create_animation.Dispose ();
                button_create_animation = null;
            }

            if (button_create_build != null) {
                button_create_build.Dispose ();
                button_create_build = null;
            }

            if (button_create_cas != null) {
                button_create_cas.Dispose ();
                button_create_cas = null;
            }

            if (button_create_objects != null) {
                button_create_objects.Dispose ();
                button_create_objects = null;
            }

            if (button_my_projects != null) {
                button_my_projects.Dispose ();
                button_my_projects = null;
            }

            if (button_online_manual != null) {
                button_online_manual.Dispose ();
                button_online_manual = null;
            }

            if (button_online_support != null) {
                button_online_support.Dispose ();
                button_online_support = null;
            }

            if (CASOptionView != null) {
                CASOptionView.Dispose ();
                CASOptionView = null;
            }

            if (checkbox_animation_clip_pack != null) {
                checkbox_animation_clip_pack.Dispose ();
                checkbox_animation_clip_pack = null;
            }

            if (checkbox_animation_override != null) {
                checkbox_animation_override.Dispose ();
                checkbox_animation_override = null;
            }

            if (checkbox_build_add_swatches != null) {
                checkbox_build_add_swatches.Dispose ();
                checkbox_build_add_swatches = null;
            }

            if (checkbox_build_override != null) {
                checkbox_build_override.Dispose ();
                checkbox_build_override = null;
            }

            if (checkbox_build_recolor != null) {
                checkbox_build_recolor.Dispose ();
                checkbox_build_recolor = null;
            }

            if (checkbox_cas_override != null) {
                checkbox_cas_override.Dispose ();
                checkbox_cas_override = null;
            }

            if (checkbox_cas_standalone != null) {
                checkbox_cas_standalone.Dispose ();
                checkbox_cas_standalone = null;
            }

            if (checkbox_cas_swatches != null) {
                checkbox_cas_swatches.Dispose ();
                checkbox_cas_swatches = null;
            }

            if (checkbox_object_create_mesh != null) {
                checkbox_object_create_mesh.Dispose ();
                checkbox_object_create_mesh = null;
            }

            if (checkbox_object_mesh != null) {
                checkbox_object_mesh.Dispose ();
                checkbox_object_mesh = null;
            }

            if (checkbox_object_override != null) {
                checkbox_object_override.Dispose ();
                checkbox_object_override = null;
            }

            if (checkbox_object_recolor != null) {
                checkbox_object_recolor.Dispose ();
                checkbox_object_recolor = null;
            }

            if (checkbox_object_selective_clone != null) {
                checkbox_object_selective_clone.Dispose ();
                checkbox_object_selective_clone = null;
            }

            if (label_creator_name != null) {
                label_creator_name.Dispose ();
                label_creator_name = null;
            }

            if (text_creator_name != null) {
                text_creator_name.Dispose ();
                text_creator_name = null;
            }
        }
    }
}
#pragma warning restore 1591
#pragma warning restore 169
