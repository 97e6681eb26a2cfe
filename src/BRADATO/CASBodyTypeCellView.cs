/*
 * Keeps a body type pop-up menu and the swatch's selected body type in step, and offers a button
 * that applies that body type to other swatches. When the swatch changes, the menu is rebuilt from
 * the swatch's body type list and the selection is read back from the model. When the user picks
 * an item, its index is mapped back into that same list. The two sync methods depend on menu item
 * positions matching list positions one for one.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using Resources = SolneNia.Resources;

namespace BRADATO
{
    [Register("CASBodyTypeCellView")]
    public class CASBodyTypeCellView : CASCategorizationCellView
    {
        public CASBodyTypeCellView(IntPtr handle) : base(handle)
        { }

        /// <summary>
        /// Runs when the user activates the pop-up and writes the newly chosen item back to the
        /// model.
        /// </summary>
        void OnBodyTypeChanged(object sender, EventArgs e)
        {
            SyncToModel();
        }

        /// <summary>
        /// Hands the current swatch to the categorization command that applies its body type to
        /// other swatches.
        /// </summary>
        void OnApplyAllClicked(object sender, EventArgs e)
        {
            Swatch.Categorization.ApplyAllBodyType.Execute(Swatch);
        }

        /// <summary>
        /// The outlets are only connected once the nib has loaded, so the event handlers are
        /// attached here and not in the constructor.
        /// </summary>
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
            body_type_combo.Activated += OnBodyTypeChanged;
            apply_all.Activated += OnApplyAllClicked;
        }

        public override void UpdateLabels()
        {
            body_type_label.StringValue = Resources.Strings.editor_cas_outfit;
            apply_all.Title = Resources.Strings.editor_categorization_applyToSwatches;
        }

        /// <summary>
        /// Ignores its arguments and writes the pop-up's current selection to the model, just as
        /// the pop-up's own event handler does.
        /// </summary>
        public void BodyTypeChanged(NSPopUpButton checkbox, NSMenuItem from_value, NSMenuItem to_value)
        {
            SyncToModel();
        }

        public override void OnSwatchChanged()
        {
            base.OnSwatchChanged();
            // Items are removed first so a reused cell does not keep the previous swatch's
            // entries; adding in list order makes item index N match BodyTypes[N].
            body_type_combo.RemoveAllItems();
            foreach (var bodyType in Swatch.Categorization.BodyTypes)
            {
                body_type_combo.AddItem(bodyType.LocalizedName);
            }
            SyncFromModel();
        }

        protected override void OnSwatchPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnSwatchPropertyChanged(sender, e);
            SyncFromModel();
        }

        void SyncToModel()
        {
            // With nothing selected the pop-up reports index -1, and ElementAtOrDefault(-1) yields
            // the default value rather than throwing.
            Swatch.Categorization.SelectedBodyType = Swatch.Categorization.BodyTypes.ElementAtOrDefault((int)body_type_combo.IndexOfSelectedItem);
        }

        void SyncFromModel()
        {
            // If the selected body type is not in the list, IndexOf returns -1, which leaves the
            // pop-up with no selected item.
            body_type_combo.SelectItem((nint)Swatch.Categorization.BodyTypes.IndexOf(Swatch.Categorization.SelectedBodyType));
        }

#pragma warning disable CS0169
#pragma warning disable 0414
#pragma warning disable 0649
        [Outlet]
        NSButton apply_all { get; set; }

        [Outlet]
        NSPopUpButton body_type_combo { get; set; }

        [Outlet]
        NSTextField body_type_label { get; set; }
#pragma warning restore CS0169
#pragma warning restore 0414
#pragma warning restore 0649
    }
}
