/*
 * Builds macOS menu items from trees of MenuItemViewModel. The abstract BRADATOMenuItemMac
 * supplies a Basis view model, and InitializeOptions walks that tree recursively. Each child
 * becomes a BRADATOMenuActionItemMac, and activating it executes the child model's command. The
 * registered subclasses read Basis from the home window's view model, while the dynamic subclass
 * takes Basis from its constructor.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using ObjCRuntime;
using SolneNia.Shared;

namespace SolneNia
{
	[Register("BRADATOMainMenu")]
	public class BRADATOMainMenu : NSMenu
	{
		public BRADATOMainMenu(IntPtr handle) : base(handle)
		{
		}
	}

	/// <summary>
	/// Menu item for one view model. Its title is read only at construction, so changed text shows
	/// only after Translate runs again.
	/// </summary>
	public class BRADATOMenuActionItemMac : NSMenuItem
	{
		private readonly MenuItemViewModel model;
		private readonly object param;

		public BRADATOMenuActionItemMac(MenuItemViewModel model, object param = null)
		{
			this.model = model;
			this.param = param;
			Translate();
            
            Activated += Handle_Activated;
		}

		/// <summary>
		/// The command receives the constructor's param, or the item's own model when param was
		/// null; a null Command makes the click do nothing.
		/// </summary>
		private void Handle_Activated(object sender, EventArgs e)
		{
            model.Command?.Execute(param ?? model);
		}

		internal void Translate()
		{
			this.Title = model.Text.Get();
		}
	}

	public abstract class BRADATOMenuItemMac : NSMenuItem
	{
		public BRADATOMenuItemMac()
		{
		}
		public BRADATOMenuItemMac(IntPtr handle) : base(handle)
		{
		}

		public abstract MenuItemViewModel Basis { get; }

        /// <summary>
        /// Sets the title, and if the model has children, replaces any existing submenu with a new
        /// one holding one action item per child. It recurses so nested Submenu lists become nested
        /// menus. The recursive call passes no param, so only direct children receive param, and
        /// deeper items pass their own models to their commands.
        /// </summary>
        public static void CreateSection(NSMenuItem menu, MenuItemViewModel vm, object param = null) 
		{
			menu.Title = vm.Text.Get();
			if (vm.Submenu.Any())
			{
				menu.Submenu = new NSMenu();

				foreach (var item in vm.Submenu)
				{
					var childItem = new BRADATOMenuActionItemMac(item, param);
					CreateSection(childItem, item);

					menu.Submenu.AddItem(childItem);
				}
			}
		}
		
		public void InitializeOptions(object param = null) => CreateSection(this, Basis, param);
	}

	[Register("BRADATOModdingToolsMenuItem")]
	public class BRADATOModdingToolsMenuItem : BRADATOMenuItemMac
	{
		public BRADATOModdingToolsMenuItem(IntPtr handle) : base(handle)
		{
		}

		/// <summary>
		/// Basis is read from the app singleton on each access, so InitializeOptions uses whatever
		/// menu model the home window holds at that moment.
		/// </summary>
		public override MenuItemViewModel Basis => AppModel.Instance.HomeWindow.ViewModel.ModdingToolsMenu;
	}

	[Register("GenerateListMenuItem")]
	public class GenerateListMenuItem : BRADATOMenuItemMac
	{
		public GenerateListMenuItem(IntPtr handle) : base(handle)
		{
		}

		public override MenuItemViewModel Basis => AppModel.Instance.HomeWindow.ViewModel.GenerateListMenu;
	}

	[Register("BRADATOBatchFixMenuItem")]
	public class BRADATOBatchFixMenuItem : BRADATOMenuItemMac
    {		
		public BRADATOBatchFixMenuItem(IntPtr handle) : base(handle)
		{
		}

		public override MenuItemViewModel Basis => AppModel.Instance.HomeWindow.ViewModel.BatchFixMenu;
	}

	public class BRADATOMenuItemMacDynamic : BRADATOMenuItemMac
	{
		public BRADATOMenuItemMacDynamic(MenuItemViewModel mvm) 
		{
			Basis = mvm;
		}

		public override MenuItemViewModel Basis { get; }
	}
}
