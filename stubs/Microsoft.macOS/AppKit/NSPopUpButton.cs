// Stand-in for Apple's AppKit, which no registry here serves: NSPopUpButton.
// Only the members the Mac front end calls. The pop-up keeps its menu items and the selected one.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSPopUpButton : NSButton
	{
		public NSPopUpButton() { }
		public NSPopUpButton(IntPtr handle) : base(handle) { }
		protected NSPopUpButton(NSObjectFlag t) : base(t) { }
		public NSPopUpButton(NSCoder coder) : base(coder) { }
		public NSPopUpButton(CGRect frameRect) : base(frameRect) { }

		readonly List<NSMenuItem> items = new List<NSMenuItem>();

		public nint ItemCount => items.Count;
		public NSMenuItem LastItem => items.LastOrDefault();
		public NSMenuItem SelectedItem { get; private set; }
		/// <summary>The selected item's index, -1 when none.</summary>
		public nint IndexOfSelectedItem => SelectedItem == null ? -1 : items.IndexOf(SelectedItem);

		public NSMenuItem ItemAtIndex(nint index) => items[(int)index];

		/// <summary>Adds an item at the end (an item of the same title is removed first, as AppKit does);
		/// the first item of an empty pop-up becomes the selected one.</summary>
		public void AddItem(string title)
		{
			var same = items.FindIndex(item => item.Title == title);
			if (same >= 0)
				RemoveItem(same);
			items.Add(new NSMenuItem { Title = title });
			if (SelectedItem == null)
				SelectedItem = items[0];
		}

		void RemoveItem(int index)
		{
			if (SelectedItem == items[index])
				SelectedItem = null;
			items.RemoveAt(index);
		}

		public void RemoveAllItems()
		{
			items.Clear();
			SelectedItem = null;
		}

		/// <summary>Selects the item at the index (-1 selects none).</summary>
		public void SelectItem(nint index) => SelectedItem = index >= 0 && index < items.Count ? items[(int)index] : null;

		public void SelectItem(NSMenuItem item) => SelectedItem = item != null && items.Contains(item) ? item : null;
	}
}
