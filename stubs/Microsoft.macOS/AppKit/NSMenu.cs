// Stand-in for Apple's AppKit, which no registry here serves: NSMenu, NSMenuItem.
// Only the members the Mac front end calls. Menus keep their items; nothing is shown. An item is
// chosen with NSMenu.PerformActionForItem: its Activated handlers run, else its storyboard segue
// is performed, else its action goes to its target or along the responder chain
// (NSApplication.SendAction).

using Foundation;
using ObjCRuntime;

namespace AppKit
{
	public partial class NSMenu : NSObject
	{
		public NSMenu() { }
		public NSMenu(IntPtr handle) : base(handle) { }
		protected NSMenu(NSObjectFlag t) : base(t) { }
		public NSMenu(NSCoder coder) : base(coder) { }

		public NSMenu(string aTitle)
		{
			Title = aTitle;
		}

		readonly List<NSMenuItem> items = new List<NSMenuItem>();

		public virtual string Title { get; set; } = string.Empty;

		public NSMenu Supermenu { get; internal set; }

		public virtual NSMenuItem[] Items
		{
			get => items.ToArray();
			set
			{
				RemoveAllItems();
				foreach (var item in value ?? Array.Empty<NSMenuItem>())
					AddItem(item);
			}
		}

		public nint Count => items.Count;

		public virtual void AddItem(NSMenuItem newItem) => InsertItem(newItem, items.Count);

		public virtual void InsertItem(NSMenuItem newItem, nint index)
		{
			if (newItem.Menu != null)
				throw new InvalidOperationException($"Item to be inserted into menu already is in another menu: {newItem.Title}");
			items.Insert((int)index, newItem);
			newItem.Menu = this;
		}

		public virtual void RemoveItem(NSMenuItem item)
		{
			if (items.Remove(item))
				item.Menu = null;
		}

		public virtual void RemoveAllItems()
		{
			foreach (var item in items)
				item.Menu = null;
			items.Clear();
		}

		public NSMenuItem ItemAt(nint index) => index >= 0 && index < items.Count ? items[(int)index] : null;

		public NSMenuItem ItemWithTitle(string title) => items.FirstOrDefault(i => i.Title == title);

		public nint IndexOf(NSMenuItem item) => items.IndexOf(item);

		/// <summary>Chooses the item at <paramref name="index"/>, as a click on it does.</summary>
		public void PerformActionForItem(nint index)
		{
			ItemAt(index)?.Perform();
		}

		/// <summary>Pops the menu up over the view: nothing is shown here.</summary>
		public static void PopUpContextMenu(NSMenu menu, NSEvent theEvent, NSView view)
		{
		}
	}

	public partial class NSMenuItem : NSObject
	{
		public NSMenuItem() { }
		public NSMenuItem(IntPtr handle) : base(handle) { }
		protected NSMenuItem(NSObjectFlag t) : base(t) { }
		public NSMenuItem(NSCoder coder) : base(coder) { }

		public NSMenuItem(string title)
		{
			Title = title;
		}

		public NSMenuItem(string title, EventHandler handler) : this(title)
		{
			Activated += handler;
		}

		public NSMenuItem(string title, Selector selectorAction, string charCode) : this(title)
		{
			Action = selectorAction;
			KeyEquivalent = charCode ?? string.Empty;
		}

		NSMenu submenu;

		public event EventHandler Activated;

		public static NSMenuItem SeparatorItem => new NSMenuItem { IsSeparatorItem = true };

		public virtual string Title { get; set; } = string.Empty;

		public virtual string Identifier { get; set; }

		public virtual NSCellStateValue State { get; set; }

		public virtual string KeyEquivalent { get; set; } = string.Empty;

		public virtual nint Tag { get; set; }

		public virtual bool Enabled { get; set; } = true;

		public virtual bool Hidden { get; set; }

		public virtual NSImage Image { get; set; }

		public virtual NSObject RepresentedObject { get; set; }

		public virtual string ToolTip { get; set; }

		public bool IsSeparatorItem { get; internal set; }

		public virtual Selector Action { get; set; }

		public virtual NSObject Target { get; set; }

		public NSMenu Menu { get; internal set; }

		/// <summary>The storyboard segue the item triggers, if any.</summary>
		internal Action<NSObject> Segue { get; set; }

		public virtual NSMenu Submenu
		{
			get => submenu;
			set
			{
				if (submenu != null)
					submenu.Supermenu = null;
				submenu = value;
				if (value != null)
					value.Supermenu = Menu;
			}
		}

		public bool HasSubmenu => submenu != null;

		/// <summary>Chooses the item: its Activated handlers, else its action.</summary>
		internal void Perform()
		{
			if (!Enabled || IsSeparatorItem)
				return;
			if (Activated != null)
				Activated(this, EventArgs.Empty);
			else if (Segue != null)
				Segue(this);
			else
				NSApplication.SharedApplication?.SendAction(Action, Target, this);
		}
	}
}
