/*
 * Backs the settings window by exposing each option as a property that reads and writes straight
 * through to Settings.Default. Each setter raises a change notification and sets IsChanged only
 * when the value actually differs. Edits stay in memory until a Settings.Default.Save call, which
 * comes from the save command or from the picker commands after a successful choice. The
 * constructor sets Window first, because every command reaches the pickers, alerts, confirmations
 * and loading indicator through it. The game-folder and executable commands validate a choice
 * before keeping it, and the save command applies the culture and can restart the process when a
 * setting needs it.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Input;
using SolneNia.Blender;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.Shared;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// Represents the ViewModel of the settings window.
    /// </summary>
    public class SettingsWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing field for Languages, filled once in the constructor; Locale searches it, so it
        /// must be set before Locale is read.
        /// </summary>
        private CultureInfo[] _languages;

        private ICommand _findSimsDocumentsDialog;

        private IWindow _window;

        /// <summary>
        /// Gets the list of languages.
        /// </summary>
        public CultureInfo[] Languages
        {
            get => _languages;
            set
            {
                // Returning early on an equal value keeps an unchanged assignment from marking the
                // settings as edited or raising notifications again.
                if (Equals(_languages, value))
                {
                    return;
                }

                _languages = value;
                IsChanged = true;
                // Locale is found by searching this array, so replacing the array can change what
                // Locale returns, and bindings to Locale are refreshed as well.
                OnPropertyChanged("Locale");
                OnPropertyChanged("Languages");
            }
        }

        /// <summary>
        /// Gets the command responsible for triggering the directory selection dialog.
        /// </summary>
        public ICommand FindSimsDocumentsDialogCommand
        {
            get => _findSimsDocumentsDialog;
            // The private setter means the command is only ever assigned in the constructor.
            private set
            {
                if (Equals(_findSimsDocumentsDialog, value))
                {
                    return;
                }

                _findSimsDocumentsDialog = value;
                IsChanged = true;
                OnPropertyChanged("FindSimsDocumentsDialogCommand");
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="IWindow"/> linked to this ViewModel.
        /// </summary>
        public IWindow Window
        {
            get => _window;
            set
            {
                if (Equals(_window, value))
                {
                    return;
                }

                _window = value;
                IsChanged = true;
                OnPropertyChanged("Window");
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsWindowViewModel"/> class.
        /// </summary>
        /// <param name="window">The window that will host this ViewModel.</param>
        public SettingsWindowViewModel(IWindow window)
        {
            // Set first because the commands created below use Window for pickers, alerts and the
            // loading indicator when they run.
            Window = window;
            EditFilepathCommand = new EditFilePathCommand(this);
            SaveCommand = new SaveSettingsCommand(this);
            FindBlenderDialogCommand = new GenericAsyncUserCommand(async () =>
            {
                // Opens a file picker set up for Blender.exe; r.Result is false when the user
                // cancels, and then nothing changes.
                var r = Window.GetOpenFilepath(FilePickerOptions.FindFile("Blender.exe"));
                if (r.Result)
                {
                    // Declared outside the loading callback so the status assigned inside the
                    // callback lives in the enclosing scope.
                    BlenderInstallStatus? sts = null;
                    // The version check runs under the window's loading indicator with the
                    // checking-version text, and the outer command awaits it.
                    await Window.BeginLoading(Strings.blender_checking_version, async () =>
                    {
                        // Lowercasing the name without its extension makes the launcher-name check
                        // case-insensitive.
                        var fname = Path.GetFileNameWithoutExtension(r.FileName).ToLower();
                        if (fname == "blenderplayer" || fname == "blender-player" || fname == "blender-app" || fname == "blender-launcher")
                        {
                            // A picked launcher is redirected to Blender.exe in the same folder,
                            // so a chosen ...\blender-launcher.exe becomes ...\Blender.exe beside
                            // it; whether that file exists is left to the install check.
                            r.FileName = Path.Combine(Path.GetDirectoryName(r.FileName), "Blender.exe");
                        }
                        // The path is stored before the check so that BlenderFound reflects it,
                        // and every failed outcome below sets it back to null.
                        BlenderPath = r.FileName;
                        var b = new BlenderUtilities(r.FileName);
                        sts = b.CheckBlenderInstall();
                        if (sts == BlenderInstallStatus.WrongVersion)
                        {
                            BlenderPath = null;
                            var version = b.GetBlenderVersion();
                            // The localized template is filled with an empty first argument and
                            // the detected version as the second.
                            var message = string.Format(Strings.ResourceManager.GetString("blender_version_incompatible"), "", version);
                            // The prompt is queued through BeginInvoke, so the loading callback
                            // returns without waiting for the user's answer.
                            Window.BeginInvoke(async () =>
                                {
                                    // Only a confirmed prompt opens the help page; declining it
                                    // just leaves the path cleared.
                                    if (await this.Window.ConfirmAsync(message, Strings.blender_blender))
                                    {
                                        const string URL = "https://studio-forum.example/thread/29850/which-versions-blender";
                                        this.Window.OpenWebpage(URL);
                                    }
                                });
                            // Returns before the save below, so an incompatible version is never
                            // persisted.
                            return;
                        }
                        if (sts == BlenderInstallStatus.Installed)
                        {
                            // Only an Installed status saves the settings at once; any other
                            // status clears the path and saves nothing.
                            Settings.Default.Save();
                        }
                        else
                        {
                            BlenderPath = null;
                        }
                    });
                }
            });

            // Each tag goes through CreateSpecificCulture, so this list's order is the order the
            // cultures are offered in, and en-US, being first, is also the Locale fallback.
            Languages = new[] {"en-US", "ar-SA", "ca-ES", "cs-CZ", "da-DK", "de-DE", "es-ES", "fr-FR", "fi-FI", "he-IL", "it-IT",
                "ja-JP", "ko-KR", "nb-NO", "nl-NL", "pl-PL", "pt-PT", "pt-BR", "ru-RU", "sv-SE", "tr-TR", "zh-Hans", "zh-Hant"
            }.Select(x => CultureInfo.CreateSpecificCulture(x)).ToArray();
            FindSimsDocumentsDialogCommand = new GenericUserCommand(() =>
            {
                var opts = FilePickerOptions.Folder();
                // The folder picker starts at the current documents path.
                opts.DefaultFilepath = SimsDocumentsPath;
                var r = Window.GetFolderPath(opts);
                if (r.Result)
                {
                    // A confirmed pick is stored and saved at once, without waiting for the save
                    // command; cancelling changes nothing.
                    SimsDocumentsPath = r.FileName;
                    Settings.Default.Save();
                }
            });
        }

        /// <summary>
        /// Gets the save command.
        /// </summary>
        public ICommand SaveCommand
        {
            // Assigned in the constructor to a SaveSettingsCommand that holds this instance.
            get => _saveCommand;
            set
            {
                if (Equals(_saveCommand, value))
                {
                    return;
                }

                _saveCommand = value;
                IsChanged = true;
                OnPropertyChanged("SaveCommand");
            }
        }

        /// <summary>
        /// Gets the command responsible for triggering the directory selection dialog.
        /// </summary>
        public ICommand FindBlenderDialogCommand
        {
            get => _findBlenderDialog;
            set
            {
                if (Equals(_findBlenderDialog, value))
                {
                    return;
                }

                _findBlenderDialog = value;
                IsChanged = true;
                OnPropertyChanged("FindBlenderDialogCommand");
            }
        }

        /// <summary>
        /// Gets the command responsible for opening the file browser.
        /// </summary>
        public ICommand EditFilepathCommand
        {
            get => _editFilepathCommand;
            set
            {
                if (Equals(_editFilepathCommand, value))
                {
                    return;
                }

                _editFilepathCommand = value;
                IsChanged = true;
                OnPropertyChanged("EditFilepathCommand");
            }
        }

        /// <summary>
        /// Gets a value indicating whether Blender can be found.
        /// </summary>
        public bool BlenderFound => File.Exists(BlenderPath) && Path.GetFileName(BlenderPath).ToLower() == "blender.exe";

        /// <summary>
        /// Gets or sets the number of recent projects.
        /// </summary>
        public int NumberOfRecentProjects
        {
            // Reads and writes go directly to Settings.Default, so a new value sits there in
            // memory right away, before any Save call.
            get => Settings.Default.NumberOfRecentProjects;
            set
            {
                // Same equality guard as the other setters: an unchanged value raises no
                // notification and leaves IsChanged as it is.
                if (NumberOfRecentProjects == value)
                {
                    return;
                }

                Settings.Default.NumberOfRecentProjects = value;
                OnPropertyChanged("NumberOfRecentProjects");
                IsChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the window should have the same size as the last session.
        /// </summary>
        public bool RememberWindowSize
        {
            get => Settings.Default.RememberWindowSize;
            set
            {
                if (RememberWindowSize == value)
                {
                    return;
                }

                Settings.Default.RememberWindowSize = value;
                OnPropertyChanged("RememberWindowSize");
                IsChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the export and import object files in the Windows file explorer.
        /// </summary>
        public bool ShowFileInExplorer
        {
            get => Settings.Default.ShowFileInExplorer;
            set
            {
                if (ShowFileInExplorer == value)
                {
                    return;
                }

                Settings.Default.ShowFileInExplorer = value;
                OnPropertyChanged("ShowFileInExplorer");
                IsChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the path to the The Sims 4 documents folder.
        /// </summary>
        public string SimsDocumentsPath
        {
            get => Settings.Default.SimsDocumentsPath;
            set
            {
                // The comparison is ordinal, so values that differ only in letter case, such as
                // C:\Docs and c:\docs, count as a change.
                if (string.Equals(SimsDocumentsPath, value, StringComparison.Ordinal))
                {
                    return;
                }

                Settings.Default.SimsDocumentsPath = value;
                OnPropertyChanged("SimsDocumentsPath");
                IsChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the creator name.
        /// </summary>
        public string CreatorName
        {
            get => Settings.Default.CreatorName;
            set
            {
                if (string.Equals(CreatorName, value, StringComparison.Ordinal))
                {
                    return;
                }

                Settings.Default.CreatorName = value;
                OnPropertyChanged("CreatorName");
                IsChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the path to Blender.
        /// </summary>
        public string BlenderPath
        {
            get => Settings.Default.BlenderPath;
            set
            {
                if (string.Equals(BlenderPath, value, StringComparison.Ordinal))
                {
                    return;
                }

                Settings.Default.BlenderPath = value;
                OnPropertyChanged("BlenderPath");
                IsChanged = true;
                // BlenderFound is computed from BlenderPath, so it is notified again whenever the
                // path changes.
                OnPropertyChanged("BlenderFound");
            }
        }

        /// <summary>
        /// Gets or sets the path to The Sims 4 game folder.
        /// </summary>
        public string GamePath
        {
            get => Settings.Default.GamePath;
            set
            {
                if (string.Equals(GamePath, value, StringComparison.Ordinal))
                {
                    return;
                }

                Settings.Default.GamePath = value;
                OnPropertyChanged("GamePath");
                IsChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets whether or not hardware rendering is disabled.
        /// </summary>
        public bool DisableHardwareRendering
        {
            // The value is stored inverted: the setting holds the enabled flag and this property
            // exposes its negation, so EnableHardwareRendering true reads as false here.
            get => !Settings.Default.EnableHardwareRendering;
            set
            {
                if (DisableHardwareRendering == value)
                {
                    return;
                }

                // Once the guard above passes, the stored enabled flag equals the requested
                // disabled value, and this branch writes its negation.
                if (Settings.Default.EnableHardwareRendering == value)
                {
                    Settings.Default.EnableHardwareRendering = !value;
                    // The new rendering mode only takes effect after a restart, which the save
                    // command offers when this flag is set.
                    RestartStudioRequired = true;
                    OnPropertyChanged("DisableHardwareRendering");
                }

                IsChanged = true;
            }
        }

        /// <summary>
        /// Set to true only through DisableHardwareRendering in this class; the save command reads
        /// it to decide whether to offer a restart.
        /// </summary>
        private bool _restartStudioRequired;
        private ICommand _editFilepathCommand;
        private ICommand _findBlenderDialog;
        private ICommand _saveCommand;

        /// <summary>
        /// Gets or sets whether or not a restart is required
        /// </summary>
        public bool RestartStudioRequired
        {
            get => _restartStudioRequired;
            set
            {
                if (_restartStudioRequired == value)
                {
                    return;
                }

                _restartStudioRequired = value;
                IsChanged = true;
                OnPropertyChanged("RestartStudioRequired");
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="System.Globalization.CultureInfo"/> linked to this ViewModel.
        /// </summary>
        public CultureInfo Locale
        {
            // Looks up the stored UI culture tag among Languages; if no tag is stored or it is not
            // in the list, the first entry, en-US, is returned.
            get => Languages.FirstOrDefault(x => x.IetfLanguageTag == Settings.Default.UICulture) ?? Languages.First();
            set
            {
                if (Equals(Locale, value))
                {
                    return;
                }

                // The same tag is written to both the UI culture and the formatting culture, so
                // here they always change together.
                Settings.Default.UICulture = value.IetfLanguageTag;
                Settings.Default.Culture = value.IetfLanguageTag;
                OnPropertyChanged("Locale");
                IsChanged = true;
            }
        }

        /// <summary>
        /// <see cref="UserCommand"/> command that allows editing the game file path.
        /// </summary>
        public class EditFilePathCommand : UserCommand
        {
            /// <summary>
            /// The owning view model, which supplies the window and the game path.
            /// </summary>
            private SettingsWindowViewModel view_model;

            /// <summary>
            /// Initializes a new instance of the <see cref="EditFilePathCommand"/> class.
            /// </summary>
            /// <param name="viewModel">The <see cref="SettingsWindowViewModel"/>.</param>
            public EditFilePathCommand(SettingsWindowViewModel viewModel)
            {
                view_model = viewModel;
            }

            /// <inheritdoc/>
            public override void Execute(object parameter)
            {
                // Opens the folder picker with the options built for the game executable name; a
                // cancel leaves Result false and nothing happens.
                var opts = view_model.Window.GetFolderPath(FilePickerOptions.FindFile(TheDraneto.kSims4Executable));
                if (opts.Result)
                {
                    // Checking the chosen folder is left to TheDraneto.BasePathIsValid; a folder
                    // that fails the check shows the error text and is not stored.
                    if (TheDraneto.BasePathIsValid(opts.FileName))
                    {
                        // Picking the current folder again does nothing, so the save and
                        // reinitialization only run on a real change.
                        if (view_model.GamePath != opts.FileName)
                        {
                            view_model.GamePath = opts.FileName;
                            Settings.Default.Save();
                            // Runs after Save so the app model is reinitialized with the newly
                            // saved game path.
                            AppModel.Instance.Init();
                        }
                    }
                    else
                    {
                        view_model.Window.Alert(Strings.error_report_text, null);
                    }
                }
            }

            /// <inheritdoc/>
            public override bool CanExecute(object parameter)
            {
                // Always enabled, because the command has no precondition.
                return true;
            }
        }

        /// <summary>
        /// <see cref="UserCommand"/> command used to save the settings.
        /// </summary>
        public class SaveSettingsCommand : UserCommand
        {
            private SettingsWindowViewModel view_model;

            /// <summary>
            /// Initializes a new instance of the <see cref="SaveSettingsCommand"/> class.
            /// </summary>
            /// <param name="viewModel">The <see cref="SettingsWindowViewModel"/>.</param>
            public SaveSettingsCommand(SettingsWindowViewModel viewModel)
            {
                view_model = viewModel;
            }

            /// <inheritdoc/>
            public override void Execute(object parameter)
            {
                // Saving happens before the culture check, so a Locale replaced in the catch below
                // changes only in memory until the next save.
                Settings.Default.Save();

                try
                {
                    // Creates the selected culture only to confirm that it resolves; the result is
                    // discarded.
                    CultureInfo.CreateSpecificCulture(view_model.Locale.IetfLanguageTag);
                }
                catch (CultureNotFoundException ex)
                {
                    BRADATOLog.Instance.Log(ex);
                    // On failure the locale is replaced and the user is told, and the method stops
                    // before applying the culture or offering a restart.
                    view_model.Locale = CultureInfo.InvariantCulture;
                    view_model.Window.Alert(Strings.settings_language_not_found, null);
                    return;
                }

                // Reached only after the culture check has passed.
                Localization.LoadCultureSettings();

                if (view_model.RestartStudioRequired)
                {
                    // A restart happens only if the user confirms; declining keeps the process
                    // running with the setting saved but not yet applied.
                    if (view_model.Window.Confirm(Strings.settings_saved_confirmation_restart, null))
                    {
                        new Process
                        {
                            // Starts a new instance of the current executable through the shell,
                            // then shuts this window down.
                            StartInfo = new ProcessStartInfo(Environment.ProcessPath)
                            {
                                UseShellExecute = true,
                            },
                        }.Start();

                        view_model.Window.Shutdown();
                    }
                }
                else if (parameter is bool refresh && !refresh)
                {
                    // A false argument saves silently; null, true or any argument that is not a
                    // bool falls through to the confirmation alert.
                    return;
                }
                else
                {
                    // Reached only when no restart is required, so the restart path never shows
                    // this alert.
                    view_model.Window.Alert(Strings.settings_saved_confirmation, null);
                }
            }

            /// <inheritdoc/>
            public override bool CanExecute(object parameter)
            {
                // Always enabled, like the edit command.
                return true;
            }
        }
    }
}
