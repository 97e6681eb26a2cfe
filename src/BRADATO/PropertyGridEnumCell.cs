/*
 * A pop-up cell for enum-typed fields. The setter fills the pop-up with the enum's names sorted
 * alphabetically and selects the item matching the value's ToString. On activation, the selected
 * index is looked up in a list sorted the same way and parsed back into the enum. Both places sort
 * identically, so an index means the same name in each.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AppKit;
using Foundation;
using SolneNia.UI.Warehouse;
using SolneNia;

namespace BRADATO {
	[Register ("PropertyGridEnumCell")]
	public class PropertyGridEnumCell : NSView, PropertyGridCellBase {
		public PropertyGridEnumCell(IntPtr handle) : base(handle) {
		}

		void ValueField_Activateddelegate(object sender, EventArgs e) 
		{
			if (property_field != null) {
				// For example, an enum {Red, Blue, Green} is listed as Blue, Green, Red, so index
				// 2 parses to Red.
				List<string> results = Enum.GetNames(property_field.Type).OrderBy(x=>x).ToList();
				nint i = ValueField.IndexOfSelectedItem;
				var val = results.ElementAtOrDefault( (int)i);
				object v = Enum.Parse(property_field.Type, val);
				property_field.Value = v;
			}
		}

		PropertyField property_field;
		public PropertyField PropertyField { 
			get => property_field;
			set 
			{
				if (property_field == value)
					return;

				if (property_field != null) {
					ValueField.Activated -= ValueField_Activateddelegate;
				}

				property_field = value;

				if (property_field != null) {
					NameField.StringValue = property_field.Name;

					List<string> results = Enum.GetNames(property_field.Type).OrderBy(x=>x).ToList();
					string val = property_field.Value.ToString();
					nint i = results.IndexOf(val);

					// Items are rebuilt on every assignment, so a reused cell holds no names from
					// a previous enum type.
					ValueField.RemoveAllItems();
					results.ForEach((x) => {
						ValueField.AddItem(x);
					});

					// A value whose text is not one of the names, such as a combined flags value
					// "A, B", leaves no item selected.
					if (i >= 0) {
						ValueField.SelectItem(i);
					}

					ValueField.Enabled = !property_field.Readonly;
					ValueField.Activated += ValueField_Activateddelegate;
				}
			}
		}

		[Outlet]
		NSTextField NameField { get; set; }

		[Outlet]
		NSPopUpButton ValueField { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (NameField != null) {
				NameField.Dispose ();
				NameField = null;
			}

			if (ValueField != null) {
				ValueField.Dispose ();
				ValueField = null;
			}
		}
	}
}
