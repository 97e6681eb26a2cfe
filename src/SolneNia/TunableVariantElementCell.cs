/*
 * Shows a variant element's possible types in a pop-up button and keeps the choice in the model's
 * SelectedVariant. Items are added in Variants order with no heading, so menu index and list index
 * match one to one. OnAdd fills the menu, selects the current variant and hooks Activated. A user
 * pick then sets SelectedVariant, and OnRemove unhooks the handler.
 */
using System;
using AppKit;
using Foundation;
using System.Linq;
using System.ComponentModel;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("TunableVariantElementCell")]
    public class TunableVariantElementCell : BasicTunableEditorCellBase<TunableVariantElementModel>
    {
        #region Constructors

        public TunableVariantElementCell(IntPtr handle)
            : base(handle)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// The second variant gives index 1, so item 1 is selected. A selected variant that isn't
        /// in the list gives -1 and leaves the pop-up's selection as it was.
        /// </summary>
        private void UpdateValue()
        {
            int index = ViewModel.Variants.IndexOf(ViewModel.SelectedVariant);

            if (index >= 0)
            {
                Value.SelectItem(index);
            }
        }

        #endregion

        #region Overrides

        protected override void OnAdd()
        {
            base.OnAdd();

            // The menu must be filled before UpdateValue selects by index.
            UpdateValues();
            UpdateValue();
            Value.Activated += Value_Activated;
        }

        protected override void OnRemove()
        {
            base.OnRemove();

            value.Activated -= Value_Activated;
        }

		private void Value_Activated(object sender, EventArgs e)
		{
			// ElementAtOrDefault returns the default instead of throwing when the index is outside
			// the list. With nothing selected the index is -1, so SelectedVariant becomes null.
			ViewModel.SelectedVariant = ViewModel.Variants.ElementAtOrDefault((int)Value.IndexOfSelectedItem);
		}
		
        private void UpdateValues()
        {
            // Clearing first keeps items from a previously shown element out of the menu.
            Value.RemoveAllItems();

            foreach (TunableVariantTypeModel item in ViewModel.Variants)
            {
                Value.AddItem((string)new NSString(item.DisplayName));
                // Sets the tooltip on the item just added, the last one at ItemCount - 1, so each
                // item carries its own variant's description.
                Value.ItemAtIndex(Value.ItemCount - 1).ToolTip = item.Description;
            }
        }

		#endregion
		
		#region Properties

        public NSPopUpButton Value => value;

        public override NSTextField Label => label;

		#endregion

        #region Outlets

        [Outlet]
        private NSTextField label { get; set; }

        [Outlet]
        private NSPopUpButton value { get; set; }

        private void ReleaseDesignerOutlets()
        {
            if (label != null)
            {
                label.Dispose();
                label = null;
            }

            if (value != null)
            {
                value.Dispose();
                value = null;
            }
        }

        #endregion
	}
}
