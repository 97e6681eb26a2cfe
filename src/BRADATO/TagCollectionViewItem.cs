/*
 * Shows one tag as a checkbox in a collection view, kept two-way bound to an ITagViewModel. The
 * Tag setter rebinds PropertyChanged and copies the title and checked state onto the checkbox.
 * Changes to IsChecked update the checkbox, and clicks write back to IsChecked. While the item is
 * on screen it also relabels itself on language changes. ViewDidDisappear removes the click and
 * language handlers, and Dispose clears Tag to drop the view model subscription.
 */
using System;

using Foundation;
using AppKit;
using SolneNia.ViewModels;
using ObjCRuntime;
using System.ComponentModel;
using SolneNia;

namespace BRADATO
{
    [Register ("TagCollectionViewItem")]
    public partial class TagCollectionViewItem : NSCollectionViewItem
    {
        private ITagViewModel tag;

        public TagCollectionViewItem (IntPtr handle) : base (handle)
        {
        }

        public TagCollectionViewItem()
        {
            
        }

        public ITagViewModel Tag
        {
            get
            {
                return tag;
            }
            set
            {
                // Moving the subscription from the old tag to the new one keeps a reused item from
                // reacting to a tag it no longer shows. Setting null leaves the checkbox's current
                // title and state as they are.
                if (tag != null)
                    tag.PropertyChanged -= Cas_Tag_PropertyChanged;
                tag = value;
                if (tag != null)
                {
                    UpdateLabels();
                    tag_checkbox.SetChecked(tag.IsChecked);
                    tag.PropertyChanged += Cas_Tag_PropertyChanged;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            Tag = null;
        }

        private void Cas_Tag_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsChecked is mirrored; nameof yields the plain string "IsChecked".
            if (e.PropertyName == nameof(Tag.IsChecked))
            {
                tag_checkbox.State = Tag.IsChecked ? NSCellStateValue.On : NSCellStateValue.Off;
            }
        }

        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            BeginInvokeOnMainThread( UpdateLabels );
        }

        public void UpdateLabels ()
        {
            tag_checkbox.Title = Tag?.LocalizedName ?? "";
            // SizeToFit resizes the checkbox to the new localized title, whose length can differ
            // between languages.
            tag_checkbox.SizeToFit();
        }
        
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            if (Tag != null)
            {
                // Syncs the checkbox on every appearance, because the tag may have changed while
                // the item was off screen; with no tag the box is cleared.
                tag_checkbox.SetChecked(Tag.IsChecked);
            }
            else
            {
                tag_checkbox.SetChecked(false);
            }

            tag_checkbox.Activated += Tag_Checkbox_Activated;

            Localization.LanguageChanged += Localization_LanguageChanged;
            UpdateLabels();
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            tag_checkbox.Activated -= Tag_Checkbox_Activated;
            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        private void Tag_Checkbox_Activated(object sender, EventArgs e)
        {
            var button = (NSButton)sender;
            if (this.Tag != null)
            {
                // Comparing with true counts any other result of GetChecked as unchecked.
                this.Tag.IsChecked = button.GetChecked() == true;
            }
        }
    }
}
