/*
 * A text-field cell for numeric properties. It formats the value with
 * StudioNumberConverter.Convert using the property's declared type and parses edits back with
 * ConvertBack. It also refreshes when the field's owning object raises PropertyChanged. Both
 * subscriptions, the text field's Changed and the object's PropertyChanged, are moved together
 * when PropertyField is reassigned, so a reused cell stops listening to its old object.
 */
using System;
using System.ComponentModel;
using AppKit;
using CoreGraphics;
using Foundation;
using SolneNia;
using SolneNia.Logging;
using SolneNia.UI.Warehouse;
using SolneNia.Converters;

namespace BRADATO {
	[Register("PropertyGridNumberCell")]
	public class PropertyGridNumberCell : NSView,PropertyGridCellBase {
		public PropertyGridNumberCell (IntPtr handle) : base (handle){
		}

		PropertyField property_field;
		public PropertyField PropertyField { 
			get => property_field;
			set {
				if (property_field == value)
					return;

				INotifyPropertyChanged oldINPC = null;

				// Unhooking the old object first keeps a reused cell from being updated by objects
				// it no longer shows.
				if (property_field != null) {
					ValueField.Changed -= ValueField_Changed;
					oldINPC = property_field.Object as INotifyPropertyChanged;
					if (oldINPC != null){
						oldINPC.PropertyChanged -= Inpc_PropertyChanged;
					}
				}

				property_field = value;

				if (property_field != null) { 
					var inpc = property_field.Object as INotifyPropertyChanged;
					if (inpc != null) {
						inpc.PropertyChanged += Inpc_PropertyChanged;
					}
					
					NameField.StringValue = property_field.Name;

					object fieldValue = property_field.Value;
					ValueField.StringValue = StudioNumberConverter.Convert(fieldValue, property_field.Property.PropertyType);

					ValueField.Enabled = !property_field.Readonly;
					ValueField.Changed += ValueField_Changed;
				}
			}			
		}

        /// <summary>
        /// Any property change on the object triggers a refresh, not only a change to this field.
        /// </summary>
        void Inpc_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
			var field = property_field;
			if (field == null)
				return;
			// The value is read on the raising thread, but the text is only written on the main
			// thread.
			var obj = field.Value;
			BeginInvokeOnMainThread(()=>{
				// If the cell was reassigned before the dispatch ran, the stale value is dropped
				// instead of overwriting the new field's text.
				if (property_field != field)
					return;
				ValueField.StringValue = StudioNumberConverter.Convert(obj, field.Property.PropertyType);
			});
        }

        void ValueField_Changed(object sender, EventArgs e)
		{
			PropertyField field = PropertyField;
			var val = ValueField;
			try {
    			Type propType = field.Property.PropertyType;
				// A property declared as object is parsed using the field's Type instead, so the
				// boxed value keeps its concrete numeric type.
				if (propType == typeof(object)) {
					propType = field.Type;
				}
				object num = StudioNumberConverter.ConvertBack(val.StringValue, propType);
			    field.Value = num;
			} catch (Exception ex) {
				BRADATOLog.Instance.Log(ex);
			}
		}

		[Outlet]
		NSTextField NameField { get; set; }

		[Outlet]
		NSTextField ValueField { get; set; }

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
