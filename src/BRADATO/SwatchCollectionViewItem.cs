/*
 * Shows one swatch in a collection view. The SwatchColorView outlet draws the swatch's colors, and
 * an optional number badge shows its position. Changing Swatch moves the property-change
 * subscription from the old swatch to the new one, and a SwatchColors change triggers a redraw.
 * Selection and view loading are handed to BRADATOCollectionViewItem.
 */
using System;
using AppKit;
using Foundation;
using SolneNia.ViewModels.Generic;
using System.ComponentModel;

namespace BRADATO
{
    [Register("SwatchCollectionViewItem")]
    public class SwatchCollectionViewItem : NSCollectionViewItem
    {
        private ISwatchColors swatch;
        private int? index;

        public SwatchCollectionViewItem(IntPtr handle) : base(handle)
        {
        }

        public ISwatchColors Swatch
        {
            get => swatch; 
            set
            {
                // Unsubscribing from the previous swatch before replacing it keeps an item that is
                // reused for another swatch from redrawing on the old swatch's changes.
                if (swatch != null)
                {
                    swatch.PropertyChanged -= Swatch_PropertyChanged;
                }
                swatch_color_view.SwatchResource = value;
                swatch = value;
                if (swatch != null)
                {
                    swatch.PropertyChanged += Swatch_PropertyChanged;
                }
            }
        }

        private void Swatch_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(swatch.SwatchColors))
            {
                swatch_color_view.Refresh();
            }
        }

        public override void ViewDidLoad()
        {
            BRADATOCollectionViewItem.ViewDidLoad(this);
        }

        public override bool Selected
        {
            get => base.Selected;
            set
            {
                base.Selected = value;
                // The helper runs after base.Selected is set, so it sees the new selection state.
                BRADATOCollectionViewItem.OnSelectedChanged(this);
            }
        }

        public int? Index
        {
            get => index;
            set
            {
                index = value;
                // The badge is 1-based, so Index 0 displays "1"; null hides the badge and clears
                // its text.
                if (index != null)
                {
                    swatch_number_box.Hidden = false;
                    swatch_number_label.StringValue = $"{index+1}";
                }
                else
                {
                    swatch_number_box.Hidden = true;
                    swatch_number_label.StringValue = "";
                }
            }
        }

        [Outlet]
        SwatchColorView swatch_color_view { get; set; }

        [Outlet]
        NSBox swatch_number_box { get; set; }

        [Outlet]
        NSTextField swatch_number_label { get; set; }

        void ReleaseDesignerOutlets()
        {
            // Each outlet is disposed and then nulled, so a repeat call skips it.
            if (swatch_number_box != null)
            {
                swatch_number_box.Dispose();
                swatch_number_box = null;
            }

            if (swatch_color_view != null)
            {
                swatch_color_view.Dispose();
                swatch_color_view = null;
            }

            if (swatch_number_label != null)
            {
                swatch_number_label.Dispose();
                swatch_number_label = null;
            }
        }
    }
}
