/*
 * Drives the home screen. It localizes the captions and forwards the create and open buttons to
 * commands on the home window's view model. It copies the chosen project option radio buttons into
 * the view model and stores the creator name in settings. It also shows or dismisses the indexing
 * sheet as the game file table changes status. ViewWillAppear wires the handlers, initializes
 * AppModel, fills the creator name, translates, and registers this window as AppModel's home
 * window. ViewDidDisappear removes the same handlers. Language and status changes hop to the main
 * thread before touching views.
 */
using System;

using AppKit;
using Foundation;
using SolneNia;
using SolneNia.Data.FileDb;
using SolneNia.Shared;
using SolneNia.Resources;
using System.Linq;

namespace BRADATO
{
    [Register ("HomeScreenViewController")]
    public partial class HomeScreenViewController : NSViewController
    {
        private IWindow window;
        /// <summary>
        /// HandleIndexingSheet performs the indexing segue, and ShouldPerformSegue gates the MyCC
        /// segue.
        /// </summary>
        private const string kIndexingSegueIdentifier = "IndexingSegue";
        private const string kMyCCSegueIdentifier = "MyCCSegue";

        public HomeScreenViewController (IntPtr handle) : base (handle)
        {
        }

        public IWindow BRADATOWindow
        {
            get
            {
                // The window is looked up on first use and cached. If the view has no window, or
                // the window is not an IWindow, the field stays null and the lookup is repeated on
                // the next call.
                if ( window == null )
                {
                    window = this.View.Window as IWindow;
                }
                return window;
            }
        }

        public void TranslateView()
        {
            // Called from ViewWillAppear and again on each language change; it only assigns
            // captions, so repeated calls just overwrite them.
            label_creator_name.StringValue = Strings.main_creator_name;

            button_create_cas.Title = Strings.main_create_cas;
            button_my_projects.Title = Strings.main_open_package;
            button_online_manual.Title = Strings.main_user_manual;
            button_online_support.Title = Strings.main_creator_support;

            checkbox_cas_override.SetTitle(Strings.main_radio_override, NSColor.Black);
            checkbox_cas_swatches.SetTitle(Strings.main_create_cas_swatch, NSColor.Black);
            checkbox_cas_standalone.SetTitle(Strings.main_create_cas_standalone, NSColor.Black);

            button_create_animation.Title = Strings.main_button_animation;
            checkbox_animation_override.SetTitle(Strings.main_radio_override, NSColor.Black);
            checkbox_animation_clip_pack.SetTitle(Strings.clip_pack, NSColor.Black);
            

            button_create_objects.Title = Strings.main_create_object;
            checkbox_object_create_mesh.SetTitle(Strings.main_create_mesh, NSColor.Black);
            checkbox_object_recolor.SetTitle(Strings.main_create_standalone_recolor, NSColor.Black);
            checkbox_object_override.SetTitle(Strings.main_radio_override, NSColor.Black);
            checkbox_object_selective_clone.SetTitle(Strings.main_create_selective, NSColor.Black);

            button_create_build.Title = Strings.tag_build;
            checkbox_build_recolor.SetTitle(Strings.main_create_standalone_recolor, NSColor.Black);
            checkbox_build_override.SetTitle(Strings.main_radio_override, NSColor.Black);
            checkbox_build_add_swatches.SetTitle(Strings.editor_add_swatch, NSColor.Black);
            
            button_mycc.Title = Strings.my_cc;
        }

        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            // Marshals to the main thread because TranslateView writes to AppKit controls.
            this.InvokeOnMainThread(this.TranslateView);
        }

        void OnMyProjectsButtonClicked(object sender, EventArgs e)
        {
            AppModel.Instance.OpenMyProjects.Execute(this);
        }

        void OnCreateCASButtonClicked(object sender, EventArgs e)
        {
            // These handlers dereference AppModel.Instance.HomeWindow, which ViewWillAppear
            // assigns only after wiring them.
            AppModel.Instance.HomeWindow.ViewModel.CAS.CreateCommand.Execute(this);
        }

        void OnCreateObjectsButtonClicked(object sender, EventArgs e)
        {
            AppModel.Instance.HomeWindow.ViewModel.Objects.CreateCommand.Execute(this);
        }

        void OnCreateBuildButtonClicked(object sender, EventArgs e)
        {
            AppModel.Instance.HomeWindow.ViewModel.Build.CreateCommand.Execute(this);
        }

        void Button_Create_Animation_Activated(object sender, EventArgs e)
        {
            AppModel.Instance.HomeWindow.ViewModel.Animation.CreateCommand.Execute(this);
        }

        void OnCreatorNameChanged(object sender, EventArgs e)
        {
            // Changed fires on each edit of the field, so settings are written and saved every
            // time; null text is stored as an empty string.
            AppModel.Instance.Settings.CreatorName = this.text_creator_name.StringValue ?? String.Empty;
            AppModel.Instance.Settings.Save();
        }

        public override void ViewDidLoad ()
        {

		}

        void Button_Online_Manual_Activated(object sender, EventArgs e)
        {
            NSError error;
            NSWorkspace.SharedWorkspace.OpenURL(NSUrl.FromString(AppGlobals.TutorialSectionUrl), NSWorkspaceLaunchOptions.Default, new NSDictionary(), out error);
        }

        void Button_Online_Support_Activated(object sender, EventArgs e)
        {
            NSError error;
            NSWorkspace.SharedWorkspace.OpenURL(NSUrl.FromString(AppGlobals.CreatorHelpUrl), NSWorkspaceLaunchOptions.Default, new NSDictionary(), out error);
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            this.View.Window.Title = AppModel.Instance.FullName;

            button_my_projects.Activated += OnMyProjectsButtonClicked;

            button_create_cas.Activated += OnCreateCASButtonClicked;
            button_create_animation.Activated += Button_Create_Animation_Activated;
            button_create_objects.Activated += OnCreateObjectsButtonClicked;
            button_create_build.Activated += OnCreateBuildButtonClicked;

            text_creator_name.Changed += OnCreatorNameChanged;

            button_online_manual.Activated += Button_Online_Manual_Activated;
            button_online_support.Activated += Button_Online_Support_Activated;

            Localization.LanguageChanged += Localization_LanguageChanged;
            
            // Subscribing before Init lets a status change raised during Init reach
            // HandleIndexingSheet.
            AppModel.Instance.GameFileTable.StatusChanged += GameFileTable_StatusChanged;

            AppModel.Instance.Init();
            // Populated the field after AppModel Init, otherwise we don't have a creator name yet
            this.text_creator_name.StringValue = AppModel.Instance.Settings.CreatorName ?? String.Empty;
            
            TranslateView();
            // The direct cast throws InvalidCastException if the window is not an IHomeWindow,
            // while a null window gives null. The create and option handlers depend on this
            // assignment.
            AppModel.Instance.HomeWindow = (IHomeWindow)this.BRADATOWindow;
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            // Removes exactly the handlers added in ViewWillAppear, so a later appearance does not
            // subscribe twice and the shared AppModel objects stop calling this controller.
            button_my_projects.Activated -= OnMyProjectsButtonClicked;
            
            button_create_cas.Activated -= OnCreateCASButtonClicked;
            button_create_animation.Activated -= Button_Create_Animation_Activated;
            button_create_objects.Activated -= OnCreateObjectsButtonClicked;
            button_create_build.Activated -= OnCreateBuildButtonClicked;

            text_creator_name.Changed -= OnCreatorNameChanged;

            button_online_manual.Activated -= Button_Online_Manual_Activated;
            button_online_support.Activated -= Button_Online_Support_Activated;

            AppModel.Instance.GameFileTable.StatusChanged -= GameFileTable_StatusChanged;

            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        public void UpdateCASButtons()
        {
            // find the button to check
            var check = CASOptionView
                .EnumerateSubviews()
                .OfType<NSButton>()
                .Where(x => x.Identifier.Replace("CAS", "") == AppModel.Instance.HomeWindow?.ViewModel.CAS.SelectedOption.ToString()).FirstOrDefault();
            if (check != null)
                check.State = NSCellStateValue.On;
        }

        /// <summary>
        /// Animation identifiers have no prefix and must equal the enum name exactly.
        /// </summary>
        public void UpdateAnimationButtons()
        {
            // find the button to check
            var check = AnimationOptionView
                .EnumerateSubviews()
                .OfType<NSButton>()
                .Where(x => x.Identifier == AppModel.Instance.HomeWindow?.ViewModel.Animation.SelectedOption.ToString()).FirstOrDefault();
            if (check != null)
                check.State = NSCellStateValue.On;
        }

        partial void AnimationOptionAction(Foundation.NSObject sender)
        {
            // Enum.Parse throws ArgumentException when the identifier is not an
            // AnimationProjectOption name, so storyboard identifiers and enum names must stay in
            // step.
            AppModel.Instance.HomeWindow.ViewModel.Animation.SelectedOption = (AnimationProjectOption)Enum.Parse(typeof(AnimationProjectOption), ((NSButton)sender).Identifier);
        }

        partial void BuildOptionAction(Foundation.NSObject sender)
        {
            // Removes "Build" before parsing, so the same CloneRenumberOption names serve both the
            // Build and CAS groups.
            AppModel.Instance.HomeWindow.ViewModel.Build.SelectedType = (CloneRenumberOption)Enum.Parse(typeof(CloneRenumberOption), ((NSButton)sender).Identifier.Replace("Build", ""));
        }

        partial void CASOptionAction(Foundation.NSObject sender)
        {
            AppModel.Instance.HomeWindow.ViewModel.CAS.SelectedOption = (CloneRenumberOption)Enum.Parse(typeof(CloneRenumberOption), ((NSButton)sender).Identifier.Replace("CAS",""));
        }

        partial void ObjectOptionAction(Foundation.NSObject sender)
        {
            // Object options set separate view model flags rather than one enum. An identifier not
            // listed here is ignored, and selective clone copies SelectiveCloneOptions into
            // SelectedOption.
            string option = ((NSButton)sender).Identifier;
            switch (option)
            {
                case "ObjectRecolor":
                    AppModel.Instance.HomeWindow.ViewModel.Objects.StandaloneRecolorSelected = true;
                    break;
                case "ObjectMesh":
                    AppModel.Instance.HomeWindow.ViewModel.Objects.MeshSelected = true;
                    break;
                case "ObjectOverride":
                    AppModel.Instance.HomeWindow.ViewModel.Objects.OverrideSelected = true;
                    break;
                case "ObjectSelectiveClone":
                    AppModel.Instance.HomeWindow.ViewModel.Objects.SelectedOption = AppModel.Instance.HomeWindow.ViewModel.Objects.SelectiveCloneOptions;
                    break;
            }
        }


        public override bool ShouldPerformSegue(string identifier, NSObject sender)
        {
            if (identifier == kMyCCSegueIdentifier)
            {
                // The MyCC segue runs only when the view model allows it; any other identifier
                // goes to the base, with a null identifier passed as an empty string.
                return AppModel.Instance.HomeWindow.ViewModel.CanLaunchMyCC();
            }
            return base.ShouldPerformSegue(identifier ?? String.Empty, sender);
        }

        void HandleIndexingSheet()
        {
            // Nothing happens while the view is not in a window.
            if (this.View?.Window is NSWindow mainNsWindow)
            {
                if (AppModel.Instance.GameFileTable.Status == Sims4FileTable.States.Loading)
                {
                    // Checking AttachedSheet keeps repeated Loading notifications from stacking
                    // several sheets.
                    if (mainNsWindow.AttachedSheet == null)
                    {
                        this.PerformSegue(kIndexingSegueIdentifier, this);
                    }
                }
                else
                {
                    if (mainNsWindow.AttachedSheet != null)
                    {
                        // Only a sheet whose controller is the splash screen is ended, so other
                        // sheets on the window stay open.
                        if (mainNsWindow.AttachedSheet.ContentViewController is BRADATOSplashScreenWindow)
                        {
                            mainNsWindow.EndSheet(mainNsWindow.AttachedSheet);
                        }
                    }
                }
            }
        }

        void GameFileTable_StatusChanged(object sender, Sims4FileTable.StatusChangedEventArgs e)
        {
            // HandleIndexingSheet presents and ends sheets, so it runs on the main thread;
            // BeginInvoke queues the work instead of blocking the code that raised the event.
            this.BeginInvokeOnMainThread(() => {
               HandleIndexingSheet();
            });
        }
    }
}
