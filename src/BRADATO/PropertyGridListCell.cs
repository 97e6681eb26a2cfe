/*
 * A cell that shows a list field's name beside a button. Clicking the button runs
 * EditWarehousePropertyItemsCommand on the current field. The list contents are not shown in the
 * cell itself.
 */
using System;
using AppKit;
using Foundation;
using SolneNia.UI.Warehouse;
using SolneNia;

namespace BRADATO {
	[Register("PropertyGridListCell")]
	public class PropertyGridListCell : NSView,PropertyGridCellBase {
		public PropertyGridListCell (IntPtr handle) : base (handle){
		}

		PropertyField prop;
		public PropertyField PropertyField 
		{ 
			get => prop;
			set {
				// Returning early on the same field avoids a duplicate Activated handler.
				if (prop == value)
					return;

				if (prop != null) {
					ValueField.Activated -= Handle_Activated;
				}

				prop = value;

				if (prop != null) {
					NameField.StringValue = prop.Name;
					ValueField.Activated += Handle_Activated;
				}
			}
			
		}

		void Handle_Activated(object sender, EventArgs e)
		{
			if (prop != null) {
				// The title is set only on a click, so until then the button shows the title from
				// the nib.
				this.ValueField.Title = "Edit Items";
				var cmd = new EditWarehousePropertyItemsCommand();
				cmd.Execute(PropertyField);
			}
		}

		[Outlet]
		NSTextField NameField { get; set; }

		[Outlet]
		NSButton ValueField { get; set; }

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
