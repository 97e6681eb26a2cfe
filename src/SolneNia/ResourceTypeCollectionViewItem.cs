/*
 * Collection item that shows one CruiserTypeOption as a checkbox. The checkbox title and state
 * come from the option, and toggling the checkbox writes Selected back.
 */
using Foundation;
using SolneNia.ViewModels.Warehouse;
using System;
using System.CodeDom.Compiler;
using AppKit;

namespace SolneNia
{
    [Register ("ResourceTypeCollectionViewItem")]
    public partial class ResourceTypeCollectionViewItem : NSCollectionViewItem
    {
        public ResourceTypeCollectionViewItem(IntPtr p) : base(p)
        {
        }

        public ResourceTypeCollectionViewItem()
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            // Hooked once when the nib loads, so the handler stays attached for the item's
            // lifetime.
            checkbox.Activated += Checkbox_Activated;
        }

        private void Checkbox_Activated(object sender, EventArgs e)
        {
            if (Item != null)
            {
                // The On state means selected; the Off and Mixed states both clear Selected.
                Item.Selected = checkbox.State == NSCellStateValue.On;
            }
        }

        private CruiserTypeOption item;
        public CruiserTypeOption Item
        {
            get
            {
                return item;
            }
            set
            {
                this.item = value;
                // If the checkbox outlet is not yet connected, the option is stored but the
                // checkbox is not updated until Item is set again.
                if (this.item != null && checkbox != null)
                {
                    checkbox.SetChecked(this.item.Selected);
                    checkbox.Title = item.Name;
                }
            }
        }
    }
}
