/*
 * Editor cell for a reference to another tunable. Its value button runs the choose-value command
 * and its customize button runs the customize command, both with the view model as the argument.
 * The customize button is visible only while CanCustomize is true. That flag is rechecked together
 * with the title when SelectedItemName changes, not on a notification of its own. Handlers go on
 * in OnAdd and come off in OnRemove.
 */
using SolneNia.TuningEditor.Models.Document.Elements;
using System;
using System.ComponentModel;

namespace SolneNia
{
    public abstract class TunableReferenceCellBase<T> : BasicTunableEditorCellBase<T>
         where T : TunableReferenceModel
    {
        public abstract AppKit.NSButton Value { get; }
        public abstract AppKit.NSButton Customize { get; }

        public TunableReferenceCellBase(System.IntPtr handle)
            : base(handle)
        {
        }

        protected override void OnAdd()
        {
            base.OnAdd();
            UpdateTitle();
            UpdateButtons();
            Value.Activated += Value_Activated;
            Customize.Activated += Customize_Activated;
        }

        protected virtual void UpdateButtons()
        {
            // Hides the customize button whenever the view model reports that customizing isn't
            // possible.
            Customize.Hidden = !ViewModel.CanCustomize;
        }

        protected override void OnRemove()
        {
            base.OnRemove();
            // Blanks the title so that a detached cell doesn't keep showing the previous item's
            // name.
            Value.Title = "";
            Value.Activated -= Value_Activated;
            Customize.Activated -= Customize_Activated;
        }

        private void UpdateTitle()
        {
            Value.Title = ViewModel.SelectedItemName ?? string.Empty;
        }

        private void Customize_Activated(object sender, EventArgs e)
        {
            ViewModel.CustomizeCommand.Execute(ViewModel);
        }

        private void Value_Activated(object sender, EventArgs e)
        {
            ViewModel.ChooseValueCommand.Execute(ViewModel);
        }

        protected override void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnViewModelPropertyChanged(sender, e);
            // Both the title and the customize visibility are refreshed, because the new selection
            // may change CanCustomize.
            if(e.PropertyName == nameof(TunableReferenceModel.SelectedItemName))
            {
                UpdateTitle();
                UpdateButtons();
            }
        }
    }
}
