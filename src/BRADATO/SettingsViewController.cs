/*
 * A settings view controller that edits AppModel.Instance.Settings through a
 * SettingsWindowViewModel. ViewDidLoad creates the view model, fills the language popup and loads
 * the current values into the controls. ViewWillAppear attaches the control handlers and the
 * language-change listener, and ViewDidDisappear removes the same set, so they are attached only
 * while the view is visible. Edits reach the settings through SyncToModel, which saves them. The
 * browse buttons run dialog commands and then call SyncFromModel to show whatever path was chosen.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using CoreGraphics;
using SolneNia;
using SolneNia.ViewModels;
using SolneNia.Shared;

using Resources = SolneNia.Resources;

namespace BRADATO {
	[Register("SettingsViewController")]
	public class SettingsViewController : NSViewController {
		SettingsWindowViewModel vm;

		public SettingsViewController (IntPtr handle) : base (handle)
		{
		}

        public override void ViewDidLoad()
        {
			base.ViewDidLoad ();

			// Every handler uses vm, and they are attached in ViewWillAppear, which comes after
			// this load step.
			vm = new SettingsWindowViewModel (AppModel.Instance.HomeWindow);

			// Clears any items from the nib, so that popup indices line up with the order of
			// vm.Languages; OnLanguageChanged and SyncFromModel both depend on that.
			language_select.RemoveAllItems ();

			foreach (var lang in vm.Languages)
			{
				language_select.AddItem (lang.DisplayName);
			}

			SyncFromModel ();
        }

        public void SetLabels ()
        {
			label_language.StringValue = Resources.Strings.settings_language;
			label_blender_path.StringValue = Resources.Strings.settings_blender_path;
			label_creator_name.StringValue = Resources.Strings.main_creator_name;
			label_sims_4_documents.StringValue = Resources.Strings.settings_sims_documents;

			cb_show_files.Title = Resources.Strings.settings_show_files_in_explorer;

            // The window can be null before the view is placed in one, so the title is set only
            // when a window exists.
            if(View?.Window != null)
			    View.Window.Title = Resources.Strings.settings_title;

			button_save.Title = Resources.Strings.settings_save;
        }

        /// <summary>
        /// Relabels the controls when the language changes while the window is open.
        /// </summary>
        void Localization_LanguageChanged (object sender, EventArgs e)
        {
			SetLabels ();
        }

        void OnSaveClicked (object sender, EventArgs e)
        {
			vm.SaveCommand.Execute (this);
        }

		void OnLanguageChanged (object sender, EventArgs e)
		{
			// Maps the popup index back to the language list. An index of -1 (no selection) or any
			// index out of range gives the default value rather than throwing.
			vm.Locale = vm.Languages.ToList ().ElementAtOrDefault ((int)language_select.IndexOfSelectedItem);
			// A language change is saved at once, without waiting for the save button.
			vm.SaveCommand.Execute (false);
		}

        void Text_Creator_Name_Activated (object sender, EventArgs e)
		{
			SyncToModel ();
		}

		void Button_Browse_Sims_App_Activated (object sender, EventArgs e)
		{
			vm.EditFilepathCommand.Execute (this);

			// Re-reads the settings so that the path controls show what the dialog chose.
			SyncFromModel ();
		}

		void Button_Browse_Sims_Documents_Activated (object sender, EventArgs e)
		{
			vm.FindSimsDocumentsDialogCommand.Execute (this);

			SyncFromModel ();
		}

		void Button_Browse_Blender_Activated (object sender, EventArgs e)
		{
			vm.FindBlenderDialogCommand.Execute (this);

			SyncFromModel ();
		}

		void Cb_Show_Files_Activated (object sender, EventArgs e)
		{
			SyncToModel ();
		}

        public override void ViewWillAppear ()
        {
			base.ViewWillAppear ();

			cb_show_files.Activated += Cb_Show_Files_Activated;

			text_creator_name.Activated += Text_Creator_Name_Activated;
			
			button_save.Activated += OnSaveClicked;
			language_select.Activated += OnLanguageChanged;

			button_browse_blender.Activated += Button_Browse_Blender_Activated;
			button_browse_sims_documents.Activated += Button_Browse_Sims_Documents_Activated;
			button_browse_sims_app.Activated += Button_Browse_Sims_App_Activated;

			SolneNia.Localization.LanguageChanged += Localization_LanguageChanged;

			SetLabels ();
        }

        public override void ViewDidDisappear ()
        {
			base.ViewDidDisappear ();

			cb_show_files.Activated -= Cb_Show_Files_Activated;

			text_creator_name.Activated -= Text_Creator_Name_Activated;
			
			button_save.Activated -= OnSaveClicked;
			language_select.Activated -= OnLanguageChanged;

			button_browse_blender.Activated -= Button_Browse_Blender_Activated;
			button_browse_sims_documents.Activated -= Button_Browse_Sims_Documents_Activated;			
			button_browse_sims_app.Activated -= Button_Browse_Sims_App_Activated;

			SolneNia.Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        public void SyncToModel ()
        {
			var settings = AppModel.Instance.Settings;

			// Only a true result turns the option on.
			settings.ShowFileInExplorer = (cb_show_files.GetChecked () == true);

			// An empty path control stores null here. SyncFromModel then shows a located or
			// default path in its place, but the stored setting stays null.
			AppModel.Instance.Settings.BlenderPath = blender_path_control.Url?.FilePathUrl?.Path;
			AppModel.Instance.Settings.SimsDocumentsPath = sims_documents_path_control.Url?.FilePathUrl?.Path;
			AppModel.Instance.Settings.GamePath = sims_app_path_control.Url?.FilePathUrl?.Path;

			AppModel.Instance.Settings.CreatorName = text_creator_name.StringValue;

			// Each edit saves straight away.
			vm.SaveCommand.Execute (false);
        }

        public void SyncFromModel ()
        {
			cb_show_files.SetChecked (AppModel.Instance.Settings.ShowFileInExplorer);

			// When a setting is null, its control shows a fallback: the located Blender path, the
			// EA folder or the default game path.
			blender_path_control.Url = NSUrl.FromFilename (AppModel.Instance.Settings.BlenderPath ?? SolneNia.Blender.BlenderUtilities.LocateBlenderPath ());
			sims_documents_path_control.Url = NSUrl.FromFilename (AppModel.Instance.Settings.SimsDocumentsPath ?? AppGlobals.EAFolder);
			sims_app_path_control.Url = NSUrl.FromFilename (AppModel.Instance.Settings.GamePath ?? TheDraneto.GetDefaultGamePath ());

			text_creator_name.StringValue = AppModel.Instance.Settings.CreatorName ?? string.Empty;

			// If the current locale is not in the list, IndexOf returns -1, and AppKit's
			// selectItem at -1 leaves no item selected.
			language_select.SelectItem (vm.Languages.ToList ().IndexOf (vm.Locale));
		}

		[Outlet]
		NSPathControl blender_path_control { get; set; }

		[Outlet]
		NSButton button_browse_blender { get; set; }

		[Outlet]
		NSButton button_browse_sims_app { get; set; }

		[Outlet]
		NSButton button_browse_sims_documents { get; set; }

		[Outlet]
		NSButton button_save { get; set; }

		[Outlet]
		NSButton cb_show_files { get; set; }

		[Outlet]
		NSTextField label_blender_path { get; set; }

		[Outlet]
		NSTextField label_creator_name { get; set; }

		[Outlet]
		NSTextField label_language { get; set; }

		[Outlet]
		NSTextField label_recent_projects { get; set; }

		[Outlet]
		NSTextField label_sims_4_app { get; set; }

		[Outlet]
		NSTextField label_sims_4_documents { get; set; }

		[Outlet]
		NSPopUpButton language_select { get; set; }

		[Outlet]
		NSPathControl sims_app_path_control { get; set; }

		[Outlet]
		NSPathControl sims_documents_path_control { get; set; }

		[Outlet]
		NSStepper stepper_recent_projects { get; set; }

		[Outlet]
		NSTextField text_creator_name { get; set; }

		[Outlet]
		NSTextField text_recent_projects { get; set; }

		/// <summary>
		/// Disposes each connected outlet and sets it to null.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (blender_path_control != null) {
				blender_path_control.Dispose ();
				blender_path_control = null;
			}

			if (button_browse_blender != null) {
				button_browse_blender.Dispose ();
				button_browse_blender = null;
			}

			if (button_browse_sims_documents != null) {
				button_browse_sims_documents.Dispose ();
				button_browse_sims_documents = null;
			}

			if (button_save != null) {
				button_save.Dispose ();
				button_save = null;
			}

			if (cb_show_files != null) {
				cb_show_files.Dispose ();
				cb_show_files = null;
			}

			if (label_blender_path != null) {
				label_blender_path.Dispose ();
				label_blender_path = null;
			}

			if (label_creator_name != null) {
				label_creator_name.Dispose ();
				label_creator_name = null;
			}

			if (label_language != null) {
				label_language.Dispose ();
				label_language = null;
			}

			if (label_recent_projects != null) {
				label_recent_projects.Dispose ();
				label_recent_projects = null;
			}

			if (label_sims_4_documents != null) {
				label_sims_4_documents.Dispose ();
				label_sims_4_documents = null;
			}

			if (language_select != null) {
				language_select.Dispose ();
				language_select = null;
			}

			if (sims_documents_path_control != null) {
				sims_documents_path_control.Dispose ();
				sims_documents_path_control = null;
			}

			if (stepper_recent_projects != null) {
				stepper_recent_projects.Dispose ();
				stepper_recent_projects = null;
			}

			if (text_creator_name != null) {
				text_creator_name.Dispose ();
				text_creator_name = null;
			}

			if (text_recent_projects != null) {
				text_recent_projects.Dispose ();
				text_recent_projects = null;
			}

			if (label_sims_4_app != null) {
				label_sims_4_app.Dispose ();
				label_sims_4_app = null;
			}

			if (sims_app_path_control != null) {
				sims_app_path_control.Dispose ();
				sims_app_path_control = null;
			}

			if (button_browse_sims_app != null) {
				button_browse_sims_app.Dispose ();
				button_browse_sims_app = null;
			}
		}
    }
}
