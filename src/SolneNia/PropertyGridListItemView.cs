/*
 * List row that shows a WarehouseResourceListItemViewModel's Data as text and keeps that text
 * current. Setting ViewModel moves the PropertyChanged subscription from the old Data to the new
 * one when Data implements INotifyPropertyChanged, then redraws the label. Each change
 * notification queues another redraw on the main thread.
 */
using Foundation;
using System;
using System.ComponentModel;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia
{
    [Register ("PropertyGridListItemView")]
    public partial class PropertyGridListItemView : AppKit.NSView
    {
        /// <summary>
        /// Backing field for ViewModel. Changes on its Data are what trigger label redraws.
        /// </summary>
        private WarehouseResourceListItemViewModel selectedObject;

        public PropertyGridListItemView (IntPtr handle) : base (handle)
        {
        }

        public WarehouseResourceListItemViewModel ViewModel
        {
            get
            {
                return this.selectedObject;
            }
            set
            {
                // Assigning the same view model again is ignored, so this setter does not
                // subscribe the same Data twice.
                if (value == this.selectedObject)
                    return;

                if (this.selectedObject?.Data is INotifyPropertyChanged oldInp)
                    oldInp.PropertyChanged -= Inp_PropertyChanged;
                this.selectedObject = value;
                if (this.selectedObject?.Data is INotifyPropertyChanged selInp)
                    selInp.PropertyChanged += Inp_PropertyChanged;

                // Redrawn even for a null value, which clears the label.
                UpdateLabel();
            }
        }

        public override bool CommitEditing()
        {
            return base.CommitEditing();
        }

        public override void RemoveFromSuperview()
        {
            base.RemoveFromSuperview();
        }

        public override void ViewDidHide()
        {
            base.ViewDidHide();
        }

        public override void ViewDidUnhide()
        {
            base.ViewDidUnhide();
        }

        /// <summary>
        /// The view disposes its view model, so it owns it; clearing it also unsubscribes from the
        /// data.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if(ViewModel != null)
            {
                // Unsubscribes before disposing, so a later notification from the data does not
                // reach this disposed view.
                if (this.selectedObject.Data is INotifyPropertyChanged oldInp)
                    oldInp.PropertyChanged -= Inp_PropertyChanged;
                ViewModel.Dispose();
                this.selectedObject = null;
            }
        }

        public void UpdateLabel()
        {
            // Shows Data.ToString(), or empty text when the view model or its Data is null.
            LabelField.StringValue = ViewModel?.Data?.ToString() ?? string.Empty;
        }

        private void Inp_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The redraw is queued on the main thread, where AppKit text fields must be updated.
            BeginInvokeOnMainThread(UpdateLabel);
        }
    }
}
