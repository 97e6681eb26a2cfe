/*
 * Builds the main window's view model, which wires the commands, submenus and feature view models
 * behind the studio's menus. The constructor that takes an IWindow does all the wiring: it creates
 * the feature view models, the document model and the recent-projects list, and binds each command
 * to a call on the window or on a command object. Most properties share one setter pattern: skip
 * equal values, store, set IsChanged and raise a change notification. Commands written as lambdas
 * read Window and Document at run time, while commands built from method groups bind to the
 * objects that existed during construction.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Input;
using SolneNia.ViewModels;
using SolneNia.Util;
using SolneNia.Shared.ViewModels.App.Features;
using Filepath = System.String;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.Shared.Common;
using System.Linq;
using SolneNia.Resources;

namespace SolneNia.Shared
{
    /// <summary>
    /// The view model is its own home location: Home sets Location back to this instance. It is
    /// also handed to each feature view model as the creator-name provider and asset-picker host.
    /// </summary>
    public class MainWindowViewModel : ViewModelBase, IHasWindow, ICreatorNameProvider, IShowAssetPicker
    {
        /// <summary>
        /// The only menu held in a backing field that is refreshed on a language change, together
        /// with batchFixMenu.
        /// </summary>
        private ModdingToolsMenuViewModel moddingToolsMenu;
        private MenuItemViewModel batchFixMenu;

        /// <summary>
        /// Every dialog, alert, file picker and web page opened from this class goes through this
        /// window, so it must be set before any command runs.
        /// </summary>
        private IWindow window;
        private ICommand shutdownCommand;
        private ICommand showAboutCommand;
        private ICommand generateXDBI3Command;
        private ICommand createNewPackageCommand;
        private ICommand exportAllCommand;
        private ICommand importAllCommand;
        private ICommand extractTuningCommand;
        private ICommand mergePackageCommand;
        private ICommand unmergePackageCommand;
        private ICommand exitCommand;
        private ICommand settingsCommand;
        private ICommand myProjectsCommand;
        private ICommand myCCCommand;
        private ICommand screenshotManager;
        private ICommand testBGCommand;
        private ICommand cruiserCommand;
        private ICommand forumCommand;
        private ICommand onlineManualCommand;
        private ICommand onlineCreatorSupportCommand;
        private GenericUserCommand trayManagerCommand;
        private ICommand generateListIconsCommand;
        private ICommand clearCache;
        private ICommand showLogsCommand;
        private ICommand showEventLogCommand;
        private ICommand showStringTableLookupCommand;
        private ICommand colorPaletteCommand;
        private ICommand homeCommand;
        /// <summary>
        /// Backs Document. Home clears the package on this model rather than replacing the model,
        /// so anything bound to Document keeps the same instance.
        /// </summary>
        private StudioDocumentModel package;
        private RecentProjectsViewModel recentProjects;
        private CASFeatureViewModel cas;
        private ObjectFeatureViewModel objects;
        private AnimationFeatureViewModel animation;
        private BuildFeatureViewModel build;
        private TuningFeatureViewModel tuning;
        /// <summary>
        /// Backs CurrentPicker. Nothing in this class assigns it after construction, so it stays
        /// null until set from outside.
        /// </summary>
        private AssetPickerViewModel currentPicker;

        /// <summary>
        /// Leaves every field null, including Window, Documents and all commands. Only the IWindow
        /// constructor produces a usable instance.
        /// </summary>
        public MainWindowViewModel()
        {
        }

        /// <summary>
        /// Asks the window for a package file and opens it as a project.
        /// </summary>
        private void ExecuteMyProjectsCommand()
        {
            var open = Window.GetOpenFilepath(FilePickerOptions.Package());
            // Only a confirmed picker result loads a file; a cancelled dialog does nothing.
            if (open.Result)
            {
                Window.LoadProject(open.FileName);
            }
        }

        /// <summary>
        /// Checks for a Mods folder and normalizes the stored documents path as a side effect. For
        /// "D:\Docs\Game", it checks "D:\Docs\Game\Mods" and leaves the setting unchanged. For
        /// "D:\Docs\Game\mods", it saves "D:\Docs\Game" and checks the given path as is. In both
        /// cases the setting ends up at the parent of Mods.
        /// </summary>
        public bool CanLaunchMyCC()
        {
            var simsDocuments = Settings.Default.SimsDocumentsPath;
            // The comparison lowercases the last path segment, so "Mods", "MODS" and "mods" all
            // count as the Mods folder itself. A path that ends in a separator has an empty last
            // segment and gets "Mods" appended.
            if (Path.GetFileName(simsDocuments).ToLower() != "mods")
            {
                simsDocuments = Path.Combine(Settings.Default.SimsDocumentsPath, "Mods");
            }
            else
            {
                // The setting is rewritten and saved before the existence check, so the stripped
                // path persists even when the folder turns out to be missing.
                Settings.Default.SimsDocumentsPath = Path.GetDirectoryName(simsDocuments);
                Settings.Default.Save();
            }
            // When the folder is missing, the user gets an alert and the settings window so they
            // can correct the path, and the caller gets false.
            if (!Directory.Exists(simsDocuments))
            {
                Window.Alert(Strings.error_unable_to_find_the_sims_4_documents);
                Window.ShowSettings();
                return false;
            }

            return true;
        }

        /// <summary>
        /// CanLaunchMyCC must run first: besides the check, it normalizes SimsDocumentsPath, and
        /// the value passed on below depends on that.
        /// </summary>
        private void ExecuteMyCCCommand()
        {
            if (!CanLaunchMyCC())
            {
                return;
            }
            // Reads the setting after normalization, so the window always receives the folder
            // above Mods, not Mods itself.
            Window.ShowMyCC(App.GlobalFiles, Settings.Default.SimsDocumentsPath);
        }
                
        /// <summary>
        /// Wires the view model to the given window. Features come before commands because
        /// ExtractTuningDialogCommand binds to Tuning.CreateCommand during this call.
        /// </summary>
        public MainWindowViewModel(IWindow window)
        {
            Window = window;
            // The window must also implement IHomeWindow; otherwise the cast throws
            // InvalidCastException and construction stops here.
            App.HomeWindow = (IHomeWindow)window;
            RecentProjects = new RecentProjectsViewModel(window);
            Document = new StudioDocumentModel(window);
            // Each feature view model receives this instance, so all of them share the same
            // Window, Document and creator name.
            CAS = new CASFeatureViewModel(this);
            Objects = new ObjectFeatureViewModel(this);
            Animation = new AnimationFeatureViewModel(this);
            Build = new BuildFeatureViewModel(this);
            Tuning = new TuningFeatureViewModel(this);
            MyProjectsCommand = new GenericUserCommand(ExecuteMyProjectsCommand);
            // Lambda commands read the Window property on each run, so they follow any later
            // change to Window.
            OnlineManualCommand = new GenericUserCommand(() => Window.OpenWebpage(AppGlobals.TutorialSectionUrl));
            OnlineCreatorSupportCommand = new GenericUserCommand(() => Window.OpenWebpage(AppGlobals.CreatorHelpUrl));
            MyCCCommand = new GenericUserCommand(ExecuteMyCCCommand);
            // Document is read when the command runs, not when it is created, so the cache is
            // cleared for whatever document is current at that moment.
            ClearCache = new GenericUserCommand(() =>
            {
                new ClearThumbnailCacheCommand().Run(Document);
            });

            // These two menus are the ones refreshed on a language change. The submenus built
            // below take their texts from Strings once, during construction.
            BatchFixMenu = new BatchFixMenuViewModel();
            ModdingToolsMenu = new ModdingToolsMenuViewModel(); 
            // Each entry is a CommandMenuItemViewModel whose type argument names the command the
            // item runs. The header Text is the literal string shown.
            GenerateListMenu = new MenuItemViewModel()
            {
                Text = "menu_tools_generate_list",
                Submenu =
                {
                    new CommandMenuItemViewModel<IconList>(Strings.menu_tools_generate_list_icons),
                    new CommandMenuItemViewModel<AnimationListPackageCommand>(Strings.menu_tools_generate_list_animations),
                    new CommandMenuItemViewModel<VFXList>(Strings.menu_tools_generate_list_vfx),
                    new CommandMenuItemViewModel<SoundList>(Strings.menu_tools_generate_list_sounds),
                    new CommandMenuItemViewModel<ListObjectTuningsCommand>(Strings.menu_tools_generate_list_object_tuning)
                }
            };

            CCManagementMisc = new MenuItemViewModel()
            {
                Text = "menu_troubleshooting",
                Submenu =
                {
                    new CommandMenuItemViewModel<FindResourceInstance>(Strings.menu_tools_cc_misc_find_resouce),
                    new CommandMenuItemViewModel<Slot195>(Strings.menu_tools_cc_misc_find_slot_unsupported),
                }
            };

            // A method group binds to the window instance present at this point. Unlike the lambda
            // commands, these two keep calling that window even if Window is later replaced.
            SettingsCommand = new GenericAsyncUserCommand(Window.ShowSettings);
            ExitCommand = new GenericUserCommand(Window.Shutdown);
            MergePackageDialogCommand = new GenericUserCommand(() => Window.ShowMergePackageDialog());
            UnmergePackageDialogCommand = new GenericUserCommand(() => Window.ShowUnmergePackageDialog());
            // Evaluates Tuning.CreateCommand immediately; if Tuning were still null here, this
            // line would throw NullReferenceException.
            ExtractTuningDialogCommand = new GenericUserCommand(Tuning.CreateCommand.Execute);
            CreateEmptyPackageCommand = new GenericUserCommand(() => Window.LoadProject(""));
            HashGeneratorDialogCommand = new GenericUserCommand(() => Window.ShowHashGeneratorDialog());
            ScreenshotManager = new GenericUserCommand(() => Window.ShowScreenshotManager());
            TrayManagerCommand = new GenericUserCommand(() => Window.ShowTrayManager());
            ForumCommand = new GenericUserCommand(() => Window.OpenWebpage(AppGlobals.ForumUrl));
            ShowAboutDialogCommand = new GenericUserCommand(() => Window.ShowAboutDialog());
            ShowCruiserCommand = new GenericUserCommand(() => Window.ShowCruiser());
            ShowStringTableLookupCommand = new GenericUserCommand(() => Window.ShowStringTableLookup());
            // A directory separator is appended to the logs folder path before it is handed to
            // FileUtil.ShowFile, along with true. The command ignores its parameter.
            ShowLogsCommand = new GenericUserCommand((x) => FileUtil.ShowFile(AppGlobals.StudioLogsFolder + Path.DirectorySeparatorChar, true));
            ColorPaletteCommand = new GenericUserCommand(() => Window.ShowColorPalette());
            ShowEventLogCommand = new GenericUserCommand(() => Window.ShowEventLog());
            HomeCommand = new GenericUserCommand(Home);
            // Starts empty. Nothing in this class adds to it, so its contents come from elsewhere
            // through the public property.
            Documents = new ObservableCollection<StudioDocumentModel>();
            // Entries are PackageCommandMenuItemViewModel rather than CommandMenuItemViewModel,
            // which sets them apart from the Generate List and troubleshooting menus.
            PackageTools = new MenuItemViewModel()
            {
                Text = "menu_tools_package",
                Submenu = new ObservableCollection<MenuItemViewModel>()
                {
                    new PackageCommandMenuItemViewModel<ExportPackageCommand>(Strings.editor_export_all),
                    new PackageCommandMenuItemViewModel<ImportPackageCommand>(Strings.editor_import_all),
                    new PackageCommandMenuItemViewModel<ComparePackageCommand>(Strings.editor_export_all_text_compare)
                }
            };


            StudioTools = new MenuItemViewModel()
            {
                Text = "Studio",
                Submenu = new ObservableCollection<MenuItemViewModel>()
                {
                    new PackageCommandMenuItemViewModel<ExportAllStudioTab>(Strings.editor_export_all),
                    new PackageCommandMenuItemViewModel<ImportAllStudioTab>(Strings.editor_import_all)
                }
            };

            // The header's own command opens the cheat console. The submenu lists one item per
            // entry in StudioCheatCodes.Codes.
            StudioCheats = new MenuItemViewModel()
            {
                Command = new GenericUserCommand(() => AppModel.Instance.HomeWindow.ShowCheatConsole()),
                Text = Strings.menu_cheat_codes,
                Submenu = new ObservableCollection<MenuItemViewModel>(
                    StudioCheatCodes.Codes.Where(x => !x.attribute.Deprecated)
                   .OrderBy(x => x.attribute.Code)
                   .Select(x => (attribute: x.attribute, menu: (CommandMenuItemViewModel)Activator.CreateInstance(typeof(CommandMenuItemViewModel<>).MakeGenericType(x.type), x.attribute.Code, false)))
                   .Select(a => a.menu))
            };

            // Reads Document when run, like ClearCache, so it acts on whichever document is
            // current.
            GenerateResxCommand = new GenericUserCommand(() => new TranslateSimsolneNiaCommand().Run(Document));

            // Subscribing last means the handler can only fire after both refreshed menus exist.
            Localization.LanguageChanged += Localization_LanguageChanged;
        }

        /// <summary>
        /// Returns to the home screen. Location is set to this view model first, and then the open
        /// package is cleared on the existing document model. The argument is ignored.
        /// </summary>
        private void Home(object arg)
        {
            this.Location = this;
            Document.Package = null;
        }

        /// <summary>
        /// Rebuilds texts only for the two refreshable menus. The other submenus keep the strings
        /// they got during construction.
        /// </summary>
        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            ModdingToolsMenu.Refresh();
            BatchFixMenu.Refresh();
        }


        /// <summary>
        /// Like every full property here: setting an equal value is a no-op with no notification
        /// and no change to IsChanged. Otherwise the value is stored, IsChanged is set to true and
        /// a change notification is raised.
        /// </summary>
        public ModdingToolsMenuViewModel ModdingToolsMenu
        {
            get { return moddingToolsMenu; }
            set
            {
                // object.Equals is reference equality unless the type overrides Equals. Null
                // equals null, so clearing an already-null value does nothing.
                if (object.Equals(moddingToolsMenu, value))
                {
                    return;
                }

                moddingToolsMenu = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Get-only and assigned once in the constructor, so the view can never be notified of a
        /// replacement.
        /// </summary>
        public MenuItemViewModel GenerateListMenu { get; }
        public MenuItemViewModel CCManagementMisc { get; }

        public MenuItemViewModel BatchFixMenu
        {
            get { return batchFixMenu; }
            set
            {
                if (object.Equals(batchFixMenu, value))
                {
                    return;
                }

                batchFixMenu = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Replacing the window redirects the lambda commands, but SettingsCommand and ExitCommand
        /// still call the window they were built with.
        /// </summary>
        public IWindow Window
        {
            get { return window; }
            set
            {
                if (object.Equals(window, value))
                {
                    return;
                }

                window = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand ShowAboutDialogCommand
        {
            get { return showAboutCommand; }
            set
            {
                if (object.Equals(showAboutCommand, value))
                {
                    return;
                }

                showAboutCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Backed by generateXDBI3Command. The field name and the property name differ.
        /// </summary>
        public ICommand HashGeneratorDialogCommand
        {
            get { return generateXDBI3Command; }
            set
            {
                if (object.Equals(generateXDBI3Command, value))
                {
                    return;
                }

                generateXDBI3Command = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand CreateEmptyPackageCommand
        {
            get { return createNewPackageCommand; }
            set
            {
                if (object.Equals(createNewPackageCommand, value))
                {
                    return;
                }

                createNewPackageCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand ExtractTuningDialogCommand
        {
            get { return extractTuningCommand; }
            set
            {
                if (object.Equals(extractTuningCommand, value))
                {
                    return;
                }

                extractTuningCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand MergePackageDialogCommand
        {
            get { return mergePackageCommand; }
            set
            {
                if (object.Equals(mergePackageCommand, value))
                {
                    return;
                }

                mergePackageCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand UnmergePackageDialogCommand
        {
            get { return unmergePackageCommand; }
            set
            {
                if (object.Equals(unmergePackageCommand, value))
                {
                    return;
                }

                unmergePackageCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand ExitCommand
        {
            get { return exitCommand; }
            set
            {
                if (object.Equals(exitCommand, value))
                {
                    return;
                }

                exitCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand SettingsCommand
        {
            get { return settingsCommand; }
            set
            {
                if (object.Equals(settingsCommand, value))
                {
                    return;
                }

                settingsCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand MyProjectsCommand
        {
            get { return myProjectsCommand; }
            set
            {
                if (object.Equals(myProjectsCommand, value))
                {
                    return;
                }

                myProjectsCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand MyCCCommand
        {
            get { return myCCCommand; }
            set
            {
                if (object.Equals(myCCCommand, value))
                {
                    return;
                }

                myCCCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand ScreenshotManager
        {
            get { return screenshotManager; }
            set
            {
                if (object.Equals(screenshotManager, value))
                {
                    return;
                }

                screenshotManager = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The only command property with a private setter and the concrete GenericUserCommand
        /// type, so only this class can replace it.
        /// </summary>
        public GenericUserCommand TrayManagerCommand
        {
            get { return trayManagerCommand; }
            private set
            {
                if (object.Equals(trayManagerCommand, value))
                {
                    return;
                }

                trayManagerCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand ShowCruiserCommand
        {
            get { return cruiserCommand; }
            set
            {
                if (object.Equals(cruiserCommand, value))
                {
                    return;
                }

                cruiserCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand ForumCommand
        {
            get { return forumCommand; }
            set
            {
                if (object.Equals(forumCommand, value))
                {
                    return;
                }

                forumCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand OnlineManualCommand
        {
            get { return onlineManualCommand; }
            set
            {
                if (object.Equals(onlineManualCommand, value))
                {
                    return;
                }

                onlineManualCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand OnlineCreatorSupportCommand
        {
            get { return onlineCreatorSupportCommand; }
            set
            {
                if (object.Equals(onlineCreatorSupportCommand, value))
                {
                    return;
                }

                onlineCreatorSupportCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand ClearCache
        {
            get { return clearCache; }
            set
            {
                if (object.Equals(clearCache, value))
                {
                    return;
                }

                clearCache = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand ShowLogsCommand
        {
            get { return showLogsCommand; }
            set
            {
                if (object.Equals(showLogsCommand, value))
                {
                    return;
                }

                showLogsCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand ShowEventLogCommand
        {
            get { return showEventLogCommand; }
            set
            {
                if (object.Equals(showEventLogCommand, value))
                {
                    return;
                }

                showEventLogCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand ShowStringTableLookupCommand
        {
            get { return showStringTableLookupCommand; }
            set
            {
                if (object.Equals(showStringTableLookupCommand, value))
                {
                    return;
                }

                showStringTableLookupCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand ColorPaletteCommand
        {
            get { return colorPaletteCommand; }
            set
            {
                if (object.Equals(colorPaletteCommand, value))
                {
                    return;
                }

                colorPaletteCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ICommand HomeCommand
        {
            get { return homeCommand; }
            set
            {
                if (object.Equals(homeCommand, value))
                {
                    return;
                }

                homeCommand = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Backed by the field package. Home and the lambda commands use this property rather than
        /// the field.
        /// </summary>
        public StudioDocumentModel Document
        {
            get { return package; }
            set
            {
                if (object.Equals(package, value))
                {
                    return;
                }

                package = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public RecentProjectsViewModel RecentProjects
        {
            get { return recentProjects; }
            set
            {
                if (object.Equals(recentProjects, value))
                {
                    return;
                }

                recentProjects = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Alerts the user and returns false when the creator name is null or empty. A name made
        /// only of spaces passes.
        /// </summary>
        public bool CheckCreatorName()
        {
            if (string.IsNullOrEmpty(this.App.Settings.CreatorName))
            {
                Window.Alert(Strings.main_prompt_creator_name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Not stored in this view model: reads and writes go straight to App.Settings, and a
        /// change is saved at once.
        /// </summary>
        public string CreatorName
        {
            get { return App.Settings.CreatorName; }
            set
            {
                // Ordinal comparison, so changing only the case, for example "abc" to "ABC",
                // counts as a change and is saved.
                if (string.Equals(CreatorName, value, StringComparison.Ordinal)) return;
                App.Settings.CreatorName = value;
                // Saves on every distinct assignment, so each edit from a bound text box writes
                // the settings immediately.
                App.Settings.Save();
                // The notification fires before IsChanged is set, the reverse of the order used by
                // the other setters.
                OnPropertyChanged(nameof(CreatorName));
                IsChanged = true;
            }
        }

        public CASFeatureViewModel CAS
        {
            get { return cas; }
            set
            {
                if (object.Equals(cas, value))
                {
                    return;
                }

                cas = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ObjectFeatureViewModel Objects
        {
            get { return objects; }
            set
            {
                if (object.Equals(objects, value))
                {
                    return;
                }

                objects = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public AnimationFeatureViewModel Animation
        {
            get { return animation; }
            set
            {
                if (object.Equals(animation, value))
                {
                    return;
                }

                animation = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public BuildFeatureViewModel Build
        {
            get { return build; }
            set
            {
                if (object.Equals(build, value))
                {
                    return;
                }

                build = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public TuningFeatureViewModel Tuning
        {
            get { return tuning; }
            set
            {
                if (object.Equals(tuning, value))
                {
                    return;
                }

                tuning = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public AssetPickerViewModel CurrentPicker
        {
            get { return currentPicker; }
            set
            {
                if (object.Equals(currentPicker, value))
                {
                    return;
                }

                currentPicker = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }


        /// <summary>
        /// Nothing is cached: each access returns the current AppModel.Instance.
        /// </summary>
        public AppModel App
        {
            get => AppModel.Instance;
        }

        private ObservableCollection<StudioDocumentModel> documents;

        /// <summary>
        /// Same setter pattern as the other properties. Replacing the collection notifies the view,
        /// but adding items to it only raises the collection's own events.
        /// </summary>
        public ObservableCollection<StudioDocumentModel> Documents
        {
            get
            {
                return documents;
            }
            set
            {
                if (object.Equals(documents, value))
                {
                    return;
                }

                documents = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public MenuItemViewModel PackageTools { get; }
        public MenuItemViewModel StudioTools { get; }
        public MenuItemViewModel StudioCheats { get; }

        public GenericUserCommand GenerateResxCommand { get; }
        private object location;

        /// <summary>
        /// Typed as object so it can hold any view model. Home puts this instance here, and binding
        /// to it selects what the main area shows.
        /// </summary>
        public object Location
        {
            get => location; 
            set {
                if (Object.Equals(location, value))
                {
                    return;
                }

                location = value;
                IsChanged = true;

                OnPropertyChanged();
            }
            
        }
    }
}
