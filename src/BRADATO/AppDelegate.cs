/*
 * Acts as the AppKit application delegate: at launch it either hands the process arguments to
 * S4SCLI.Run and quits, or registers the SceneKit preview factories, initializes the custom menu
 * items and localizes the menu. TranslateMenu runs once at launch and again on every
 * Localization.LanguageChanged event, so menu titles follow the current language. Menu actions are
 * routed to commands on the home window's view model. The untitled-document and reopen hooks
 * return false, so AppKit does not open a blank document by itself.
 */
using System;
using System.Linq;

using Foundation;
using AppKit;
using SolneNia;
using SolneNia.Shared;
using SolneNia.ViewModels;

namespace BRADATO
{
	[Register("AppDelegate")]
	public class AppDelegate : NSApplicationDelegate
	{
		public AppDelegate()
		{
		}

		/// <summary>
		/// Returning false keeps AppKit from creating a blank document when the app launches.
		/// </summary>
		public override bool ApplicationShouldOpenUntitledFile(NSApplication sender)
		{
			return false;
		}

		public override bool ApplicationOpenUntitledFile(NSApplication sender)
		{
			return false;
		}

		/// <summary>
		/// Returning false tells AppKit to do nothing when the Dock icon is clicked, so no untitled
		/// document is created on reopen.
		/// </summary>
		public override bool ApplicationShouldHandleReopen(NSApplication sender, bool hasVisibleWindows)
		{
			return false;
		}

		public override void DidFinishLaunching(NSNotification notification)
		{
			// When S4SCLI.Run returns true for the launch arguments, the app terminates at once
			// and none of the setup below runs.
			if (S4SCLI.Run(NSProcessInfo.ProcessInfo.Arguments))
			{
				NSApplication.SharedApplication.Terminate(this);
				return;
			}

			// The studios' 3D previews are drawn with SceneKit.
			PreviewRenderers.Mannequin = source => new SKMannequin(source);
			PreviewRenderers.ObjectMesh = mesh => new SKObjectMeshPreview(mesh);
			PreviewRenderers.Slot = () => new SKSlotPreviewRenderer();
			PreviewRenderers.Wall = () => new WallRendererSK();

            foreach (var sub_menu in NSApplication.SharedApplication.Menu.EnumerateSubMenus().OfType<BRADATOMenuItemMac>())
            {
				sub_menu?.InitializeOptions(null);
			}

			// The first TranslateMenu call covers the language already active at launch; the
			// subscription handles later changes.
			Localization.LanguageChanged += Localization_LanguageChanged;
			TranslateMenu();
		}

		private void Localization_LanguageChanged(object sender, EventArgs e)
		{
			TranslateMenu();
		}

		private void TranslateMenu()
		{
			foreach (var item in NSApplication.SharedApplication.Menu.EnumerateSubMenus().OfType<NSMenuItem>())
			{
				// Identifiers map to localization keys that do not always match them, e.g.
				// menu_extract_tuning reads menu_tools_export_tuning. An item whose identifier is
				// not listed keeps its title unless a check below sets it.
				switch (item.Identifier)
				{
					case "menu_tools":
						item.Title = Localization.Get("menu_tools");
						// The Tools item's state is set to On on every pass, not only at launch.
						item.State = NSCellStateValue.On;
						break;
					case "menu_merge_packages":
						item.Title = Localization.Get("menu_tools_merge_packages");
						break;
					case "menu_game_file_cruiser":
						item.Title = Localization.Get("menu_tools_game_file_cruiser");
						break;
					case "menu_clear_thumbnail_cache":
						item.Title = Localization.Get("menu_tools_clear_thumbnail_cache");
						break;
					case "menu_extract_tuning":
						item.Title = Localization.Get("menu_tools_export_tuning");
						break;
					case "menu_string_table_lookup":
						item.Title = Localization.Get("tools_string_table_lookup");
						break;
					case "menu_hash_generator":
						item.Title = Localization.Get("menu_tools_hash");
						break;
					case "menu_create_empty_package":
						item.Title = Localization.Get("menu_tools_create_empty_package");
						break;
					case "tools_tray":
						item.Title = Localization.Get("tools_tray");
						break;
					case "menu_screenshot_manager":
						item.Title = Localization.Get("menu_tools_screenshot_manager");
						break;
					case "menu_browse_game_content":
						item.Title = Localization.Get("Tools_BrowseGameContent");
						break;
					case "menu_browse_game_content_cas": 
                         item.Title = Localization.Get("main_create_cas");
						break;
                    case "menu_browse_game_content_object":
                        item.Title = Localization.Get("main_create_object");
                        break;
                    case "menu_browse_game_content_build":
				        item.Title = Localization.Get("tag_build");
				        break;
				}

				// These checks run after the switch, so a BRADATOMenuItemMac takes its title from
				// the key in Basis.Text even if its identifier also matched a case above.
				if (item is BRADATOMenuItemMac bradatoItem)
				{
					bradatoItem.Title = Localization.Get(bradatoItem.Basis.Text);
				}

				if (item is BRADATOMenuActionItemMac actionItem)
				{
                    actionItem.Translate();
                }
			}
		}

		public override void WillTerminate(NSNotification notification)
		{
		}

		[Action("ClearThumbnailCache:")]
		void ClearThumbnailCache(NSObject sender)
		{
			// Each menu action forwards to a command on the home window's view model with a null
			// parameter; the sender is not used.
			AppModel.Instance.HomeWindow.ViewModel.ClearCache.Execute(null);
		}

		[Action("CreateEmptyPackage:")]
		void CreateEmptyPackage(NSObject sender)
		{
			AppModel.Instance.HomeWindow.ViewModel.CreateEmptyPackageCommand.Execute(null);
		}

		[Action("ExtractTuningClicked:")]
		void ExtractTuningClicked(NSObject sender)
		{
			AppModel.Instance.HomeWindow.ViewModel.Tuning.CreateCommand.Execute(null);
		}

		// Help menu
		[Action("HelpMenuClicked:")]
		void HelpMenuClicked(NSObject sender)
		{
            NSWorkspace.SharedWorkspace.OpenURL(NSUrl.FromString(AppGlobals.TutorialSectionUrl), NSWorkspaceLaunchOptions.Default, new NSDictionary(), out var error);
		}

		void ReleaseDesignerOutlets()
		{
		}
	}
}
