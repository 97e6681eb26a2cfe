// Stand-in for Apple's AppKit, which no registry here serves: NSComboBox.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSComboBox : NSTextField
	{
		public NSComboBox() { }
		public NSComboBox(IntPtr handle) : base(handle) { }
		protected NSComboBox(NSObjectFlag t) : base(t) { }
		public NSComboBox(NSCoder coder) : base(coder) { }
		public NSComboBox(CGRect frameRect) : base(frameRect) { }

		readonly List<NSObject> items = new List<NSObject>();

		/// <summary>The selected item's index, -1 when none.</summary>
		public nint SelectedIndex { get; private set; } = -1;

		public void Add(NSObject @object) => items.Add(@object);

		public void RemoveAll()
		{
			items.Clear();
			SelectedIndex = -1;
		}

		public NSObject GetItemObject(nint index) => index >= 0 && index < items.Count ? items[(int)index] : null;

		/// <summary>Selects the item and shows its text in the field (-1 selects none).</summary>
		public void SelectItem(nint index)
		{
			SelectedIndex = index >= 0 && index < items.Count ? index : -1;
			if (SelectedIndex >= 0)
				StringValue = items[(int)index]?.ToString();
		}

		public void Select(NSObject @object) => SelectItem(items.IndexOf(@object));
	}
}
