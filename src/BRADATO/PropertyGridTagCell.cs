/*
 * Shows a tag-valued property as a label plus a popup listing every tag from the shared tag
 * repository, and writes the chosen tag back to the property. Assigning PropertyField fills both
 * controls and moves the Activated subscription from the old field to the new one. A selection is
 * mapped back by its index into the repository's Values, so the popup order must match that
 * collection.
 */
using System;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using SolneNia.Data.IO.Tags;
using SolneNia.UI.Warehouse;
using SolneNia.ViewModels;

namespace BRADATO
{
    [Register("PropertyGridTagCell")]
    public class PropertyGridTagCell : NSView, PropertyGridCellBase
    {
        private PropertyField property_field;

        public PropertyField PropertyField
        {
            get => property_field;
            set
            {
                // Assigning the same field again does nothing, which also keeps the handler from
                // being subscribed twice.
                if (property_field == value)
                {
                    return;
                }

                if (property_field != null)
                {
                    ValueField.Activated -= ValueField_Activateddelegate;
                }

                property_field = value;

                if (property_field != null)
                {
                    NameField.StringValue = property_field.Name;

                    var dataSource = TagRepository.Instance.Values().ToArray();
                    // If the current value matches no tag, the None entry is selected instead. If
                    // None is also absent, the index is -1 and no item is selected.
                    var item = dataSource.FirstOrDefault(x => x.Value == (TagValue)property_field.Value);

                    if (item == null)
                    {
                        item = dataSource.FirstOrDefault(x => x.Value == TagValue.None);
                    }

                    var index = Array.IndexOf(dataSource, item);

                    ValueField.RemoveAllItems();
                    foreach (var i in dataSource)
                    {
                        ValueField.AddItem(i.Name);
                    }

                    if (index >= 0)
                    {
                        ValueField.SelectItem(index);
                    }
                    // Read-only properties still show their value, but the popup is disabled.
                    ValueField.Enabled = !property_field.Readonly;
                    ValueField.Activated += ValueField_Activateddelegate;
                }
            }
        }

        public PropertyGridTagCell(IntPtr handle) : base(handle)
        {
        }

        private void ValueField_Activateddelegate(object sender, EventArgs e)
        {
            if (property_field != null)
            {
                var item = ValueField.IndexOfSelectedItem;
                // The popup index is used directly as the repository index. This holds only while
                // the repository lists tags in the same order that was used to fill the popup.
                var tag = TagRepository.Instance.Values()[(long)item];

                property_field.Value = tag.Value;
            }
        }

        [Outlet]
        NSTextField NameField { get; set; }

        [Outlet]
        NSPopUpButton ValueField { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (NameField != null)
            {
                NameField.Dispose();
                NameField = null;
            }

            if (ValueField != null)
            {
                ValueField.Dispose();
                ValueField = null;
            }
        }
    }
}
