/*
 * A cell that puts a field's name into NameField. The setter also reads the value and type:
 * indexed fields stop there, and the rest resolve a type name by following first generic arguments
 * down to the innermost type.
 */
using System;
using System.Linq;
using System.Reflection;

using AppKit;
using Foundation;
using SolneNia;
using SolneNia.UI.Warehouse;

namespace BRADATO {
	[Register("PropertyGridObjectCell")]
	public class PropertyGridObjectCell : NSView, PropertyGridCellBase {
		public PropertyGridObjectCell (IntPtr handle) : base (handle)
		{
		}

		PropertyField prop;
		public PropertyField PropertyField {
			get => prop;
			set
			{
				// No events are subscribed here, so reassignment needs no unsubscribing.
				if (prop == value)
					return;

				prop = value;

				if (prop != null) {
					NameField.StringValue = prop.Name;
					object v = prop.Value;
					Type t = prop.Type;

					// For indexed fields, the setter returns before the generic-type walk.
					if (prop.Index != null) {
						string name = v?.ToString();
						return;
					}

					// Handle IEnumerable<>, ICollection<>, List<>
					Type[] gens = t.GetGenericArguments();
					// For example, List<Dictionary<string,int>> goes to Dictionary<string,int>,
					// then to string, which has no generic arguments, so the name is "String".
					if (gens.Any()) {
						var l = gens.First();
						gens = l.GetGenericArguments();
						while (gens.Any()) {
							l = gens.First();
							gens = l.GetGenericArguments();
						}
						var typeName = l.Name;
					} else {
						string typeName = t.Name;
					}
				}
			}			
		}

		[Outlet]
		NSTextField NameField { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (NameField != null) {
				NameField.Dispose ();
				NameField = null;
			}
		}
	}
}
