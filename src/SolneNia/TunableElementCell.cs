/*
 * Binds a text field to the string Value of the row's element model. OnAdd fills the field and
 * hooks Activated, so committing an edit stores the field's text in the model. Change
 * notifications for Value refill the field from the model, and OnRemove unhooks the handler before
 * the cell serves another element.
 */
using System;
using AppKit;
using Foundation;
using System.ComponentModel;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("TunableElementCell")]
    public class TunableElementCell : BasicTunableEditorCellBase<TunableElementModel>
    {
        #region Constructors

        public TunableElementCell(IntPtr handle)
            : base(handle)
        {
        }

        #endregion

        #region Overrides

        protected override void OnAdd()
        {
            base.OnAdd();

            UpdateValue();
            Value.Activated += Value_Activated;
        }

        /// <summary>
        /// A null view model and a null Value both show as an empty field, so the field is never
        /// handed null.
        /// </summary>
        private void UpdateValue()
        {
            Value.StringValue = ViewModel?.Value ?? string.Empty;
        }

        protected override void OnRemove()
        {
            base.OnRemove();

            Value.Activated -= Value_Activated;
            // Runs after unhooking, with the element being removed; the field is emptied, and OnAdd
            // fills it from the next element.
            Value.StringValue = string.Empty;
        }

        private void Value_Activated(object sender, EventArgs e)
        {
            // Stores the text exactly as the field holds it; no trimming or checking happens here.
            ViewModel.Value = Value.StringValue;
        }

        protected override void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnViewModelPropertyChanged(sender, e);

            // Only Value changes refresh the field; other property names go to the base alone.
            if (e.PropertyName == nameof(ViewModel.Value))
            {
                UpdateValue();
            }
        }

        #endregion

        #region Properties

        public NSTextField Value => value;

        public override NSTextField Label => label;

        #endregion

        #region Outlets

        [Outlet]
        private NSTextField label { get; set; }

        [Outlet]
        private NSTextField value { get; set; }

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
