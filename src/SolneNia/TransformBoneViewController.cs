/*
 * A dialog for a bone transform, made of a two-segment Move/Offset control and optional X, Y and Z
 * fields that are read and written through Mode and PosX, PosY and PosZ. OK asks the rig view
 * model whether bones can be transformed and, if so, passes this dialog to ProcessTransform;
 * Cancel closes the window. ViewModel must be set before OK is pressed, as RigEditorViewController
 * does in its segue. Button and language handlers are attached in ViewWillAppear and removed in
 * ViewDidDisappear.
 */
using System;
using AppKit;
using Foundation;
using ObjCRuntime;
using CoreGraphics;
using SolneNia.Core;
using SolneNia.Shared.ViewModels.Objects;

namespace SolneNia
{
    [Register("TransformBoneViewController")]
    public class TransformBoneViewController : NSViewController, ITransformDialog, IHasWindow
    {
        public TransformBoneViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            TranslateView();
            Localization.LanguageChanged += Localization_LanguageChanged;
            // Handlers are added on each appearance and removed in ViewDidDisappear, so they are
            // not stacked across appearances.
            button_ok.Activated += Button_Ok_Activated;
            button_cancel.Activated += Button_Cancel_Activated;
        }

        private void Button_Cancel_Activated(object sender, EventArgs e)
        {
            // Closing the window ends the dialog without touching the model.
            View.Window.Close();
        }

        private void Button_Ok_Activated(object sender, EventArgs e)
        {
            // When CanTransformBones is false nothing happens, and the dialog stays open.
            if (ViewModel.CanTransformBones()) {
                ViewModel.ProcessTransform(this);
            }
        }

        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            TranslateView();
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Restores the last used mode: a stored "Move" selects segment 0, and any other value
            // selects Offset.
            field_mode.SetSelected(true, Settings.Default.LastBoneTransformOption == "Move" ? 0 : 1);
        }

        void TranslateView()
        {
            label_x.StringValue = Resources.Strings.editor_rig_x;
            label_y.StringValue = Resources.Strings.editor_rig_y;
            label_z.StringValue = Resources.Strings.editor_rig_z;
            button_ok.Title = Resources.Strings.main_ok;
            button_cancel.Title = Resources.Strings.main_cancel;
            field_mode.SetLabel(Resources.Strings.editor_rig_move, 0);
            field_mode.SetLabel(Resources.Strings.editor_rig_offset, 1);
            // Also retitles the dialog's window, so this needs the view to already be in a window.
            View.Window.Title = Resources.Strings.editor_rig_transform_title;
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            Localization.LanguageChanged -= Localization_LanguageChanged;
            button_ok.Activated -= Button_Ok_Activated;
            button_cancel.Activated -= Button_Cancel_Activated;
        }

        public string Mode {
            get {
                // IntValue is read as the selected segment: 0 is Move, 1 is Offset, and anything
                // else throws NotSupportedException.
                return field_mode.IntValue switch
                {
                    0 => "Move",
                    1 => "Offset",
                    _ => throw new NotSupportedException(),
                };
            }
            set {
                // Names other than Move and Offset leave the selection unchanged.
                switch (value) {
                    case "Move":
                        field_mode.SetSelected(true, 0);
                        break;
                    case "Offset":
                        field_mode.SetSelected(true, 1);
                        break;
                }
            }
        }

        public float? PosX {
            // Blank or whitespace text reads as null, and "2.5" reads as 2.5; setting null clears
            // the field. PosY and PosZ follow the same rule.
            get => string.IsNullOrWhiteSpace(field_x.StringValue) ? (float?)null : field_x.FloatValue;
            set {
                if (value == null) {
                    field_x.StringValue = "";
                } else {
                    field_x.FloatValue = value.Value;
                }
            }
        }

        public float? PosY {
            get => string.IsNullOrWhiteSpace(field_y.StringValue) ? (float?)null : field_y.FloatValue;
            set {
                if (value == null) {
                    field_y.StringValue = "";
                } else {
                    field_y.FloatValue = value.Value;
                }
            }
        }

        public float? PosZ {
            get => string.IsNullOrWhiteSpace(field_z.StringValue) ? (float?)null : field_z.FloatValue;
            set {
                if (value == null) {
                    field_z.StringValue = "";
                } else {
                    field_z.FloatValue = value.Value;
                }
            }
        }

		/// <summary>
		/// Null when the view is null or when its window does not implement IWindow.
		/// </summary>
		public IWindow Window => View?.Window as IWindow;
        /// <summary>
        /// Set by the opener before the dialog is used; the OK handler dereferences it.
        /// </summary>
        public ObjectRigViewModel ViewModel { get; set; }

        [Outlet]
        private NSButton button_cancel { get; set; }

        [Outlet]
        private NSButton button_ok { get; set; }

        [Outlet]
        private NSSegmentedControl field_mode { get; set; }

        [Outlet]
        private NSTextField field_x { get; set; }

        [Outlet]
        private NSTextField field_y { get; set; }

        [Outlet]
        private NSTextField field_z { get; set; }

        [Outlet]
        private NSTextField label_x { get; set; }

        [Outlet]
        private NSTextField label_y { get; set; }

        [Outlet]
        private NSTextField label_z { get; set; }

        /// <summary>
        /// Disposes each connected outlet and clears it, so later null checks skip it.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (label_x != null) {
                label_x.Dispose();
                label_x = null;
            }
            if (label_y != null) {
                label_y.Dispose();
                label_y = null;
            }
            if (label_z != null) {
                label_z.Dispose();
                label_z = null;
            }
            if (field_x != null) {
                field_x.Dispose();
                field_x = null;
            }
            if (field_y != null) {
                field_y.Dispose();
                field_y = null;
            }
            if (field_z != null) {
                field_z.Dispose();
                field_z = null;
            }
            if (field_mode != null) {
                field_mode.Dispose();
                field_mode = null;
            }
            if (button_cancel != null) {
                button_cancel.Dispose();
                button_cancel = null;
            }
            if (button_ok != null) {
                button_ok.Dispose();
                button_ok = null;
            }
        }
	}
}
