/*
 * Row view for one tooltip tag. Assigning a view model shows its label and amount and hooks up the
 * delete button and the amount field; assigning null unhooks them. Editing the amount writes the
 * parsed integer into the model, and delete runs the model's command with the row's item.
 */
using System;
using System.Runtime.CompilerServices;

using AppKit;

using CoreGraphics;

using Foundation;

using static SolneNia.Shared.ViewModels.BuildBuy.Objects.ObjectTooltipEditor;

namespace SolneNia
{
	[Register("ObjectTooltipTagListItemView")]
	public class ObjectTooltipTagListItemView : NSView
	{
		public ObjectTooltipTagListItemView(IntPtr handle) : base(handle)
		{
		}

		[Outlet]
		private NSTextField tagAmount { get; set; }

		[Outlet]
		private NSButton tagDelete { get; set; }

		[Outlet]
		private NSTextField tagLabel { get; set; }

		private ObjectTooltipTagItemViewModel item;
		public ObjectTooltipTagItemViewModel Item
		{
			get { return item; }
			set
			{
				item = value;

				if (value != null)
				{
					this.tagLabel.StringValue = value.Selection?.DisplayText ?? string.Empty;
					this.tagAmount.StringValue = value.Item.Value.ToString();
					tagDelete.Activated += TagDelete_Activated;
					this.tagAmount.Activated += TagAmount_Activated;
				}
				else
				{
					tagDelete.Activated -= TagDelete_Activated;
					this.tagAmount.Activated -= TagAmount_Activated;
				}

			}
		}

		private void TagAmount_Activated(object sender, EventArgs e)
		{
			// Text that is not an integer leaves the stored value unchanged rather than resetting
			// it; int.TryParse here uses the current culture.
			if (item != null && int.TryParse(tagAmount.StringValue, out int amount))
			{
				item.Item.Value = amount;
			}
		}

		private void TagDelete_Activated(object sender, EventArgs e)
		{
			item?.DeleteCommand?.Execute(item);
		}
	}
}
