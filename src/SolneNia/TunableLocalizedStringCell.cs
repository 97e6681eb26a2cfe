/*
 * Shows a localized string element as a button whose title is the model's Text. A click runs
 * ChooseValueCommand with the model, so choosing the string is left to the model. The title is
 * refreshed in OnAdd and whenever the model reports a SelectedItem change. OnRemove blanks the
 * title and unhooks the click.
 */
using System;
using AppKit;
using Foundation;
using System.ComponentModel;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.Resources;

namespace SolneNia
{
	[Register("TunableLocalizedStringCell")]
    public class TunableLocalizedStringCell : BasicTunableEditorCellBase<TunableLocalizedStringModel>, INSTextViewDelegate
    {
        #region Consructors

        public TunableLocalizedStringCell(IntPtr handle)
            : base(handle)
        {
        }

        #endregion

        #region Overrides

        protected override void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnViewModelPropertyChanged(sender, e);

            // Listens for SelectedItem rather than Text, so the title follows each new selection.
            if (e.PropertyName == nameof(ViewModel.SelectedItem))
            {
                UpdateText();
            }
        }

        protected override void OnAdd()
        {
            base.OnAdd();

            UpdateText();
            Value.Activated += Value_Activated;
        }

        /// <summary>
        /// Blank or whitespace-only text shows the localized none placeholder in square brackets.
        /// Titles longer than 50 characters get a leading newline: a 60-character text becomes a
        /// line break followed by those 60 characters, while a 50-character text is left as it is.
        /// The length is checked once, so the newline is never added twice.
        /// </summary>
        private void UpdateText()
        {
            Value.Title = string.IsNullOrWhiteSpace(ViewModel.Text) ? $"[{Strings.Species_None}]" : ViewModel.Text;

            if (Value.Title.Length > 50)
            {
                Value.Title = "\n" + Value.Title;
            }
        }

        protected override void OnRemove()
        {
            base.OnRemove();

            // Blanking the title stops the next element's row from briefly showing this element's
            // text.
            Value.Title = string.Empty;
            Value.Activated -= Value_Activated;
        }

        private void Value_Activated(object sender, EventArgs e)
        {
            ViewModel.ChooseValueCommand.Execute(ViewModel);
        }

        #endregion
	
		#region Properties

        public NSButton Value => value;

        public override NSTextField Label => label;
		
		#endregion

        #region Outlets

        [Outlet]
        private NSTextField label { get; set; }

        [Outlet]
        private NSButton value { get; set; }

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
