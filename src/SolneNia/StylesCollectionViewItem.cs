/*
 * Collection cell for one style option. Setting Item shows the option's display name and wires the
 * delete button to the option's remove command. Disposal clears Item so that the handler is
 * detached.
 */
using System;

using AppKit;

using Foundation;

using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.ViewModels.BuyBuild;

namespace SolneNia
{
	[Register(nameof(StylesCollectionViewItem))]
	public class StylesCollectionViewItem : NSCollectionViewItem
	{
		public StylesCollectionViewItem(IntPtr handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public StylesCollectionViewItem(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		private void Initialize()
		{
		}

		[Outlet]
		private NSButton deleteButton { get; set; }

		[Outlet]
		private NSTextField label { get; set; }

		private StyleCollectionEditor.StyleOption item;

		public StyleCollectionEditor.StyleOption Item
		{
			get
			{
				return item;
			}
			set
			{
				// The handler is detached before the option is swapped, so reusing the cell for
				// another option does not attach it twice.
				if (item != null) deleteButton.Activated -= DeleteButton_Activated;

				item = value;

				if (item != null)
				{
					label.StringValue = value.Selection.DisplayName ?? string.Empty;
					deleteButton.Activated += DeleteButton_Activated;
				}
			}
		}

		private void DeleteButton_Activated(object sender, EventArgs e)
		{
			if (item != null)
			{
				item.RemoveItemCommand.Execute(item);
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			// Setting null goes through the setter, which detaches the delete handler if an option
			// was assigned.
			Item = null;
		}
	}
}
