/*
 * Shows fifteen checkboxes that mirror flags of a CloneObjectOptions object, and edits that object
 * in place. ViewWillAppear loads every checkbox from the options. The OK action writes every
 * checkbox back and then ends the sheet with an OK response, so the caller can read the same
 * instance once the sheet closes. No other path in the controller writes the options.
 */
using System;
using AppKit;
using Foundation;
using BRADATO.UI.Core;

namespace SolneNia {

    [Register("SelectiveCloneViewController")]
    public class SelectiveCloneViewController : NSViewController, ICustomizeCloneDialog, IModal, IHasWindow {

        /// <summary>
        /// Holds the options being edited; it is read on appearance and written on OK, so it must
        /// be set before the view appears.
        /// </summary>
        public Core.CloneObjectOptions ViewModel { get; set; }
        public IWindow Window { get; set; }

        /// <summary>
        /// Used for creation in code with the hosting window and the options to edit; the handle
        /// constructor below serves creation from a nib and leaves both properties unset.
        /// </summary>
        public SelectiveCloneViewController(IWindow window, Core.CloneObjectOptions opts) {
            this.Window = window;
            this.ViewModel = opts;
        }

        public SelectiveCloneViewController(IntPtr handle) : base(handle) {
		}

        public override void ViewWillAppear() {
            base.ViewWillAppear();
            // Runs on each appearance, so reopening the sheet shows the options' current values
            // rather than earlier checkbox states.
            LoadCheckboxValuesFromVM();
        }

        public override void ViewDidDisappear() {
            // Nothing is saved on disappearance; closing without OK keeps the options as they
            // were.
            base.ViewDidDisappear();
        }

        /// <summary>
        /// Pairs each checkbox with an options flag, and several names differ: cb_32bit feeds
        /// LowInstance and cb_lights feeds CloneLite. Edit this method and LoadCheckboxValuesFromVM
        /// together to keep the pairs identical.
        /// </summary>
        void SaveCheckboxToVM() {
            ViewModel.LowInstance = cb_32bit.GetCheckedN();
            ViewModel.Renumber = cb_renumber.GetCheckedN();
            ViewModel.CloneAll = cb_all_swatches.GetCheckedN();
            ViewModel.CloneRig = cb_rig.GetCheckedN();
            ViewModel.CloneSlot = cb_slot.GetCheckedN();
            ViewModel.CloneIcon = cb_icons.GetCheckedN();
            ViewModel.CloneLite = cb_lights.GetCheckedN();
            ViewModel.CloneModel = cb_models.GetCheckedN();
            ViewModel.CloneMtbl = cb_cutout_info.GetCheckedN();
            ViewModel.CloneCatalog = cb_catalogs.GetCheckedN();
            ViewModel.CloneDefinition = cb_definitions.GetCheckedN();
            ViewModel.CloneTextures = cb_textures.GetCheckedN();
            // cb_cutout_textures feeds CloneCutouts, a flag separate from CloneTextures.
            ViewModel.CloneCutouts = cb_cutout_textures.GetCheckedN();
            ViewModel.CloneString = cb_strings.GetCheckedN();
            ViewModel.CloneFootprint = cb_footprint.GetCheckedN();
		}

        /// <summary>
        /// Reverse of SaveCheckboxToVM with the same fifteen pairs; with CloneRig true and
        /// CloneSlot false, cb_rig shows checked and cb_slot unchecked.
        /// </summary>
        void LoadCheckboxValuesFromVM() {
            cb_32bit.SetChecked(ViewModel.LowInstance);
            cb_renumber.SetChecked(ViewModel.Renumber);
            cb_all_swatches.SetChecked(ViewModel.CloneAll);
            cb_rig.SetChecked(ViewModel.CloneRig);
            cb_slot.SetChecked(ViewModel.CloneSlot);
            cb_icons.SetChecked(ViewModel.CloneIcon);
            cb_lights.SetChecked(ViewModel.CloneLite);
            cb_models.SetChecked(ViewModel.CloneModel);
            cb_cutout_info.SetChecked(ViewModel.CloneMtbl);
            cb_catalogs.SetChecked(ViewModel.CloneCatalog);
            cb_definitions.SetChecked(ViewModel.CloneDefinition);
            cb_textures.SetChecked(ViewModel.CloneTextures);
            cb_cutout_textures.SetChecked(ViewModel.CloneCutouts);
            cb_strings.SetChecked(ViewModel.CloneString);
            cb_footprint.SetChecked(ViewModel.CloneFootprint);
        }

        /// <summary>
        /// Each checkbox outlet below maps to one options flag in SaveCheckboxToVM and
        /// LoadCheckboxValuesFromVM.
        /// </summary>
        [Outlet]
        NSButton cb_32bit { get; set; }

        [Outlet]
        NSButton cb_all_swatches { get; set; }

        [Outlet]
        NSButton cb_catalogs { get; set; }

        [Outlet]
        NSButton cb_cutout_info { get; set; }

        [Outlet]
        NSButton cb_cutout_textures { get; set; }

        [Outlet]
        NSButton cb_definitions { get; set; }

        [Outlet]
        NSButton cb_footprint { get; set; }

        [Outlet]
        NSButton cb_icons { get; set; }

        [Outlet]
        NSButton cb_lights { get; set; }

        [Outlet]
        NSButton cb_models { get; set; }

        [Outlet]
        NSButton cb_renumber { get; set; }

        [Outlet]
        NSButton cb_rig { get; set; }

        [Outlet]
        NSButton cb_slot { get; set; }

        [Outlet]
        NSButton cb_strings { get; set; }

        [Outlet]
        NSButton cb_textures { get; set; }

        [Outlet]
        NSBox components_box { get; set; }

        [Outlet]
        NSBox numbering_box { get; set; }

        [Outlet]
        NSButton ok_button { get; set; }

        [Outlet]
        NSBox tuning_box { get; set; }

        /// <summary>
        /// The selector must match the action name connected in the nib for this handler to run.
        /// </summary>
        [Action("OnOKButtonClicked:")]
		void OnOKButtonClicked(NSObject sender) {
            // Saving comes first so the options hold the checkbox values before the sheet's parent
            // receives the result.
            SaveCheckboxToVM();
            // Expects the view's window to be attached as a sheet; SheetParent is the window it
            // was presented on.
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
        }

        /// <summary>
        /// Disposes and nulls every connected outlet, including the boxes, so a second call does
        /// nothing.
        /// </summary>
        void ReleaseDesignerOutlets() {
            if (ok_button != null) {
                ok_button.Dispose();
                ok_button = null;
            }
            if (cb_32bit != null) {
                cb_32bit.Dispose();
                cb_32bit = null;
            }
            if (cb_all_swatches != null) {
                cb_all_swatches.Dispose();
                cb_all_swatches = null;
            }
            if (cb_catalogs != null) {
                cb_catalogs.Dispose();
                cb_catalogs = null;
            }
            if (cb_cutout_info != null) {
                cb_cutout_info.Dispose();
                cb_cutout_info = null;
            }
            if (cb_cutout_textures != null) {
                cb_cutout_textures.Dispose();
                cb_cutout_textures = null;
            }
            if (cb_definitions != null) {
                cb_definitions.Dispose();
                cb_definitions = null;
            }
            if (cb_footprint != null) {
                cb_footprint.Dispose();
                cb_footprint = null;
            }
            if (cb_icons != null) {
                cb_icons.Dispose();
                cb_icons = null;
            }
            if (cb_lights != null) {
                cb_lights.Dispose();
                cb_lights = null;
            }
            if (cb_models != null) {
                cb_models.Dispose();
                cb_models = null;
            }
            if (cb_renumber != null) {
                cb_renumber.Dispose();
                cb_renumber = null;
            }
            if (cb_rig != null) {
                cb_rig.Dispose();
                cb_rig = null;
            }
            if (cb_slot != null) {
                cb_slot.Dispose();
                cb_slot = null;
            }
            if (cb_strings != null) {
                cb_strings.Dispose();
                cb_strings = null;
            }
            if (cb_textures != null) {
                cb_textures.Dispose();
                cb_textures = null;
            }
            if (components_box != null) {
                components_box.Dispose();
                components_box = null;
            }
            if (numbering_box != null) {
                numbering_box.Dispose();
                numbering_box = null;
            }
            if (tuning_box != null) {
                tuning_box.Dispose();
                tuning_box = null;
            }
        }
    }
}
