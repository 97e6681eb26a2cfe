/*
 * Edits a three-component vector in text fields for a delegate. Refresh loads x, y and z from the
 * delegate, and activating any field sends all three back through SetVector3Value. Text is
 * formatted and parsed with the invariant culture, so "2.5" round-trips the same way regardless of
 * the system locale.
 */
using System;
using System.Globalization;

using AppKit;

using Foundation;

namespace SolneNia
{
	[Register("Vector3EditorViewController")]
	public class Vector3EditorViewController : NSViewController
	{
		public Vector3EditorViewController(IntPtr handle) : base(handle)
		{
		}

		public IVector3EditorDelegate Delegate
		{
			get;
			set;
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			Refresh();

			this.value_x.Activated += Value_Activated;
			this.value_y.Activated += Value_Activated;
			this.value_z.Activated += Value_Activated;
		}

		public void Refresh()
		{
			// Formatters get significant-digit display only when all three fields have an
			// NSNumberFormatter attached.
			if (value_x.Formatter is NSNumberFormatter fx
			    && value_y.Formatter is NSNumberFormatter fy
			    && value_z.Formatter is NSNumberFormatter fz)
			{
				fx.UsesSignificantDigits = true;
				fy.UsesSignificantDigits = true;
				fz.UsesSignificantDigits = true;
			}

			if (Delegate != null)
			{
				// Without a delegate, the fields keep whatever text they already hold.
				Delegate.GetVector3Value(this, out var x, out var y, out var z);
				this.X = x;
				this.Y = y;
				this.Z = z;
			}
		}

		[Outlet]
		private NSTextField label_x { get; set; }

		[Outlet]
		private NSTextField label_y { get; set; }

		[Outlet]
		private NSTextField label_z { get; set; }

		[Outlet]
		private NSTextField value_x { get; set; }

		[Outlet]
		private NSTextField value_y { get; set; }

		[Outlet]
		private NSTextField value_z { get; set; }

		public float X
		{
			get
			{
				// Unparsable text, including an empty field, reads as 0, so a delegate cannot tell
				// a cleared field from a real zero.
				if (!float.TryParse(value_x.StringValue, NumberStyles.Float | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var x))
				{
					return default;
				}

				return x;
			}
			set
			{
				value_x.StringValue = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		public float Y
		{
			get
			{
				if (!float.TryParse(value_y.StringValue, NumberStyles.Float | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var y))
				{
					return default;
				}

				return y;
			}
			set
			{
				value_y.StringValue = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		public float Z
		{
			get
			{
				if (!float.TryParse(value_z.StringValue, NumberStyles.Float | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var z))
				{
					return default;
				}

				return z;
			}
			set
			{
				value_z.StringValue = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		private void Value_Activated(object sender, EventArgs e)
		{
			if (Delegate != null)
			{
				// Sends the full vector even when only one field was activated.
				Delegate.SetVector3Value(this, X, Y, Z);
			}
		}
	}
}
