/*
 * Main application window. It restores and remembers its own size, hosts the main view model, and
 * chooses what is shown by setting ViewModel.Location to the home view, the open document or a
 * catalog picker. After loading, it checks whether the game is being patched and shows a blocking
 * patch dialog that can end the app. It then shows the indexing splash, waits for startup, and
 * opens any requested package. It also routes save commands, lazy tab setup, keyboard shortcuts
 * and catalog-picker clone choices to the view model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ControlzEx.Theming;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.UI;
using SolneNia.UI.Core;
using SolneNia.Logging;
using SolneNia.ViewModels;
using SolneNia.Resources;
using Studio = SolneNia.Settings;

namespace SolneNia
{
    public partial class MainWindow : BRADATOWindow, IHomeWindow, IWindow
    {
        public MainWindowViewModel ViewModel { get; set; }
        public IStringTableCache GlobalStringTable => ViewModel.App.GlobalStringTable;

        public MainWindow()
        {
            InitializeComponent();
            // Saved size is applied before the view model exists, and this call also attaches the
            // handlers that keep saving the size.
            InitializeRememberSize();
            ViewModel = new MainWindowViewModel(this);
            DataContext = ViewModel;
            themeButton.ItemsSource = ThemeManager.Current.Themes;
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Raising the change for CreatorName each time the window gains focus makes bindings
            // read it again, so any value changed while the window was inactive is shown.
            ViewModel.OnPropertyChanged(nameof(ViewModel.CreatorName));
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Start on the home view, whose location is the view model itself.
            ViewModel.Location = ViewModel;
            ViewModel.App.Init();
            // The rest is queued with BeginInvoke, so loading finishes before the modal dialogs
            // below block.
            BeginInvoke(
                () =>
                {
                    try
                    {
                        // if InitPatching returns true, forced exit ...
                        if (InitPatching())
                        {
                            return;
                        }
                        // ShowDialog blocks here until the splash closes itself when indexing
                        // finishes or is cancelled.
                        ShowSplashScreen();

                        ViewModel.App.WaitForInit();

                        // Opens the package named by App.BRADATO.OpenPackageFilename, if one is
                        // set.
                        if (!string.IsNullOrEmpty(App.BRADATO.OpenPackageFilename))
                        {
                            LoadProject(App.BRADATO.OpenPackageFilename);
                        }

                    }
                    catch (Exception ex)
                    {
                        ShowException(ex);
                    }
                });
        }

        private void ShowSplashScreen()
        {
            splash_screen_loader = new SplashScreenLoader { Owner = this };
            splash_screen_loader.ShowDialog();
        }

        EAPatchWatchingViewModel patch_watcher => ViewModel.App.PatchWatcher;
        private SplashScreenLoader splash_screen_loader;
        /// <summary>
        /// The patch dialog currently open, or null. OnPatchingStarted uses it to avoid opening a
        /// second dialog, and OnPatchingStopped closes it.
        /// </summary>
        EAGamePatchDialog patch_dialog = null;
        /// <summary>
        /// Callback from the last ShowCatalogPicker call; the clone button invokes it with the
        /// selected items.
        /// </summary>
        Func<IEnumerable<ICatalogItem>, Task<bool>> clone_choice_completion = null;

        /// <summary>
        /// Subscribes to patch start and stop first, so a patch that begins later is still caught.
        /// If a patch is already running, the dialog is shown at once. Returns true only when the
        /// user asked to exit from that dialog.
        /// </summary>
        private bool InitPatching()
        {
            patch_watcher.PatchingStarted += OnPatchingStarted;
            patch_watcher.PatchingStopped += OnPatchingStopped;
            if (patch_watcher.Patching)
                if (ShowPatchDialog(patch_watcher)) // Exit request ...
                {
                    return true;
                }

            return false;
        }

        /// <summary>
        /// Blocks on a modal dialog. A true result means exit: the app is shut down and true is
        /// returned. Any other result, including the dialog being closed by OnPatchingStopped,
        /// returns false.
        /// </summary>
        public bool ShowPatchDialog(EAPatchWatchingViewModel pw)
        {
            patch_dialog = new EAGamePatchDialog(pw) { Owner = this };
            var res = patch_dialog.ShowDialog();
            if (res == true)
            {
                // Signals an exit request
                patch_dialog = null;
                App.BRADATO.Shutdown();
                return true;
            }
            else
            {
                // signs that the update finished
                return false;
            }
        }

        private void OnPatchingStopped(object _, EventArgs e)
        {
            // The close runs on the dispatcher, and App.Init runs again once the patch has ended.
            if (!patch_watcher.Patching && patch_dialog != null)
            {
                BeginInvoke(() =>
                {
                    patch_dialog.Close();
                    patch_dialog = null;
                    ViewModel.App.Init();
                });
            }
        }

        private void OnPatchingStarted(object _, EventArgs e)
        {
            // Second level calls are better managed by the main thread
            BeginInvoke(() =>
            {
                // Rechecked on the dispatcher, because the state can change between the event and
                // this callback. A tracked dialog means one is already open.
                if (!patch_watcher.Patching || patch_dialog != null)
                    return;

                // After a finished patch, the indexing splash is shown again.
                if (ShowPatchDialog(patch_watcher)) // Exit Request
                    Shutdown();
                else // Patch finished
                    ShowSplashScreen();
            });
        }

        public EAPatchWatchingViewModel PatchMonitor => patch_watcher;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Any key pressed while both Ctrl and Shift are held is marked handled, not only 3 and
            // 6. Both the top-row and numeric-keypad digits are accepted.
            if (Keyboard.IsShiftPressed && Keyboard.IsCtrlPressed)
            {
                e.Handled = true;

                if (e.Key == Key.NumPad3 || e.Key == Key.D3)
                {
                    ViewModel.HashGeneratorDialogCommand.Execute(null);
                }
                if (e.Key == Key.NumPad6 || e.Key == Key.D6)
                {
                    var dialog = new CheatWindow { Owner = this };
                    if (dialog.ShowDialog() == true)
                    {
                        try
                        {
                            // The cheat text is split on single spaces, so "a  b" with two spaces
                            // yields an empty middle word. Errors are shown rather than thrown.
                            StudioCheatCodes.Process(ViewModel.Document, dialog.Result.Split(' '));
                        }
                        catch (Exception ex)
                        {
                            ShowException(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An empty path means a new project: the user picks a save location, and cancelling
        /// returns false with nothing changed. A picked path that already exists is first passed to
        /// Bin.Throw. A freshly picked package is saved at once so it exists on disk. Any exception
        /// is shown and returns false, leaving the recent list and the location unchanged.
        /// </summary>
        public override bool LoadProject(string full_path)
        {
            var was_prompted = false;
            if (string.IsNullOrEmpty(full_path))
            {
                var save = GetSaveFilepath(FilePickerOptions.Package());
                if (save.Result)
                {
                    full_path = save.FileName;
                    was_prompted = true;
                }
                else
                {
                    return false;
                }
            }
            try
            {
                if (was_prompted && File.Exists(full_path))
                    Bin.Throw(full_path);

                // A file that does not exist yet opens as a new, empty package.
                ViewModel.Document.Package = new DBPFPackage(full_path, true);
                EasterEggBasket.Init(Path.GetFileName(full_path));
                if (was_prompted)
                {
                    ViewModel.Document.Package.Save();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
                return false;
            }
            // Only a package that loaded goes on the recent list, under the path it was saved to.
            ViewModel.RecentProjects.Add(full_path);
            ViewModel.Location = ViewModel.Document;
            return true;
        }

        public override void Shutdown()
        {
            App.BRADATO.Shutdown();
        }

        public override string LocalizeGameText(uint? key)
        {
            // A null key is looked up as 0.
            return GlobalStringTable.GetValue(key ?? 0);
        }

        private void SaveCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Save and Save As are enabled only while a package is loaded.
            e.CanExecute = (ViewModel.Document.Package != null);
            e.Handled = true;
        }

        private void SaveAsExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var filepicker_settings = FilePickerOptions.Package();
            // The folder and name are prefilled only when the current file exists on disk. The
            // name has no extension; for example, mods/a.package gives "a".
            if (File.Exists(ViewModel.Document.Package.Filename))
            {
                filepicker_settings.InitialDirectory = Path.GetDirectoryName(ViewModel.Document.Package.Filename);
                filepicker_settings.DefaultFilepath = Path.GetFileNameWithoutExtension(ViewModel.Document.Package.Filename);
            }

            var save = GetSaveFilepath(filepicker_settings);

            // Cancelling the picker leaves the document unsaved and in place.
            if (save.Result)
            {
                ViewModel.Document.Save(save.FileName);
            }

            e.Handled = true;
        }

        private void SaveExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModel.Document.Save();
            e.Handled = true;
        }

        /// <summary>
        /// Switches the view to the picker and keeps the completion for CloneButton_Click. A newer
        /// call replaces an older completion.
        /// </summary>
        public override void ShowCatalogPicker(AssetPickerViewModel avm, Func<IEnumerable<ICatalogItem>, Task<bool>> completion)
        {
            ViewModel.CurrentPicker = avm;
            clone_choice_completion = completion;
            ViewModel.Location = ViewModel.CurrentPicker;
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Editors that implement IInitialize are set up the first time their tab is selected,
            // through BeginLoading with the generic loading text.
            if (ViewModel.Document.SelectedEditor is IInitialize tab && !tab.Initialized)
            {
                BeginInvoke(async () => await BeginLoading(Strings.generic_loading, () => { tab.Init(); }));
            }
        }

        private async void CloneButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens with no selection. The completion is dropped only when it returns
            // true, so a false result leaves the picker able to try again with the same callback.
            var choices = ViewModel.CurrentPicker.SelectedItems.ToArray();
            if (!choices.Any())
            {
                return;
            }

            if (clone_choice_completion != null)
            {
                if (await clone_choice_completion?.Invoke(choices))
                {
                    clone_choice_completion = null;
                }
            }
        }

        /// <summary>
        /// Only positive saved sizes are applied, so zero keeps the window's default size. A state
        /// name that does not parse is logged and ignored.
        /// </summary>
        public void InitializeRememberSize()
        {
            try
            {
                if (Studio.Default.RememberWindowSize)
                {
                    if (Studio.Default.MainWindowHeight > 0)
                    {
                        Height = Studio.Default.MainWindowHeight;
                    }

                    if (Studio.Default.MainWindowWidth > 0)
                    {
                        Width = Studio.Default.MainWindowWidth;
                    }

                    if (!string.IsNullOrEmpty(Studio.Default.WindowState))
                    {
                        try
                        {
                            WindowState = (WindowState)Enum.Parse(typeof(WindowState), Studio.Default.WindowState);
                        }
                        catch (Exception ex)
                        {
                            BRADATOLog.Instance.Log(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
            }

            // These are attached even when remembering is off. Each handler checks the setting
            // itself, so turning it on later takes effect without reopening the window.
            SizeChanged += OnSizeChanged;
            StateChanged += OnChanged;
        }

        private void OnChanged(object o, EventArgs args)
        {
            try
            {
                // Minimized is never stored, so the window does not reopen minimized.
                if (Studio.Default.RememberWindowSize && WindowState != WindowState.Minimized)
                {
                    Studio.Default.WindowState = WindowState.ToString();
                    Studio.Default.Save();
                }
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
            }
        }

        private void OnSizeChanged(object o, SizeChangedEventArgs args)
        {
            try
            {
                if (Studio.Default.RememberWindowSize)
                {
                    // Both dimensions are saved on every size change.
                    Studio.Default.MainWindowHeight = Height;
                    Studio.Default.MainWindowWidth = Width;
                    Studio.Default.Save();
                }
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
            }
        }

        /// <summary>
        /// The explicit IWindow members forward to the WPF window's own DialogResult and Close.
        /// </summary>
        bool? IWindow.DialogResult { get => DialogResult; set => DialogResult = value; }

        void IWindow.Close() => Close();
    }
}
