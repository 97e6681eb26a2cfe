/*
 * Editor cell for a resource-key reference. A button's title shows the selected item's name, and
 * clicking it runs the view model's choose-value command with the view model as its argument. The
 * click handler is attached in OnAdd and detached in OnRemove, and the title follows
 * SelectedItemName changes.
 */
using SolneNia.TuningEditor.Models.Document.Elements;
using System;
using System.ComponentModel;

namespace SolneNia
{
    public abstract class ResourceKeyReferenceCellBase<T> : BasicTunableEditorCellBase<T> where T : ResourceKeyReferenceModel
    {
        public abstract AppKit.NSButton Value { get; }

        public ResourceKeyReferenceCellBase(System.IntPtr handle) : base(handle)
        {
        }

        protected override void OnAdd()
        {
            base.OnAdd();
            UpdateTitle();
            Value.Activated += Value_Activated;
        }

        /// <summary>
        /// Virtual so that image cells can show the name elsewhere; a null name gives a blank
        /// title.
        /// </summary>
        protected virtual void UpdateTitle()
        {
            Value.Title = ViewModel.SelectedItemName ?? string.Empty;
        }

        private void Value_Activated(object sender, EventArgs e)
        {
            ViewModel.ChooseValueCommand.Execute(ViewModel);
        }

        protected override void OnRemove()
        {
            base.OnRemove();
            Value.Activated -= Value_Activated;
        }

        protected override void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnViewModelPropertyChanged(sender, e);
            // Title refreshes only for SelectedItemName; all other names are left to the base
            // class.
            if (e.PropertyName == nameof(ResourceKeyReferenceModel.SelectedItemName))
            {
                UpdateTitle();
            }
        }
    }
}
