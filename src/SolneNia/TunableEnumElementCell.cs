/*
 * Shows an enum-style element as a combo box whose list holds the model's Values strings and whose
 * text is the model's Value. OnAdd rebuilds the list, then selects the current value, then hooks
 * Activated. That order matters because selection works by index and needs the items in place. A
 * value missing from the list is still shown as free text, and committing writes the box's text
 * back to the model.
 */
using System;
using AppKit;
using Foundation;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("TunableEnumElementCell")]
    public class TunableEnumElementCell : BasicTunableEditorCellBase<TunableEnumElementModel>
    {
        #region Constructors

        public TunableEnumElementCell(IntPtr handle)
            : base(handle)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Finds the current value in the list: with Values of Low and High and a Value of High,
        /// index 1 is selected. A Value of Custom gives -1, so the text Custom is shown instead,
        /// and a missing value shows as empty text.
        /// </summary>
        private void UpdateValue()
        {
            // Without a list there is nothing to match against, so the box is left as it is.
            if (ViewModel?.Values == null)
            {
                return;
            }

            int index = ViewModel.Values.IndexOf(ViewModel.Value);
            if (index >= 0)
            {
                Value.SelectItem(index);
            }
            else
            {
                Value.StringValue = ViewModel.Value ?? string.Empty;
            }
        }

        #endregion

        #region Overrides

        protected override void OnAdd()
        {
            base.OnAdd();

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
			// Stores whatever text the box holds, which need not be one of Values; null is stored
			// as an empty string.
			ViewModel.Value = Value.StringValue ?? string.Empty;
		}

        /// <summary>
        /// Returns early when the outlet or the list is absent. Otherwise it clears the box and
        /// re-adds every string, so entries from a previously shown element don't remain.
        /// </summary>
        private void UpdateValues()
        {
            if (Value == null || ViewModel?.Values == null)
            {
                return;
            }

            Value.RemoveAll();
            foreach (string enumerateValue in ViewModel.Values)
            {
                // The combo box takes Foundation objects, so each string is wrapped in an
                // NSString.
                Value.Add(new NSString(enumerateValue));
            }
        }
		
		#endregion
		
		#region Properties

        public NSComboBox Value => value;

        public override NSTextField Label => label;

		#endregion

        #region Outlets

        [Outlet]
        private NSTextField label { get; set; }

        [Outlet]
        private NSComboBox value { get; set; }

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
