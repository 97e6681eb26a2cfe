/*
 * Carries out the core's window requests with AppKit. Questions and notices run as modal NSAlerts,
 * and dialogs are controllers from storyboards. Each dialog is shown as a sheet on this window, in
 * a modal window, or in a window of its own; files and folders are chosen with the open and save
 * panels. A sheet reports through a callback whether it ended with OK, and the dialog methods turn
 * that into callbacks or tasks completed through a TaskCompletionSource, so awaiting callers
 * resume when the sheet ends. BeginLoading runs work on a background dispatch queue and comes back
 * to the main queue to end its sheet, clear the busy flag and show any failure through
 * ShowException. Warehouse and clip dialogs are reached by finding a child controller under the
 * content controller and performing its segue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using AppKit;
using CoreFoundation;
using Foundation;

using SolneNia;
using SolneNia.Blender;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.TuningEditor.Models;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;
using SolneNia.ViewModels.Tools;
using SolneNia.ViewModels.Warehouse;

namespace BRADATO.UI.Core
{
    /// <summary>
    /// The Mac window of the tool: what the core asks of a window (IWindow) done with AppKit's
    /// means. Questions are alerts, dialogs are the storyboards' controllers shown as sheets on
    /// this window (the Main storyboard's controllers under their class names), tools open in
    /// windows of their own, files are picked with the open and save panels.
    /// </summary>
    [Register("BRADATOWindow")]
    public class BRADATOWindow : NSWindow, IWindow
    {
        /// <summary>
        /// Used for windows made in code, such as sheets, modal windows and tool windows; each gets
        /// keyboard info of its own.
        /// </summary>
        public BRADATOWindow()
        {
            Keyboard = new BRADATOKeyboardInfo();
        }

        /// <summary>
        /// Used when AppKit makes the window from a storyboard or nib through its native handle;
        /// the keyboard info is set here too, so both ways of making a window start with one.
        /// </summary>
        public BRADATOWindow(IntPtr handle) : base(handle)
        {
            Keyboard = new BRADATOKeyboardInfo();
        }

        public IKeyboard Keyboard { get; set; }

        public bool? DialogResult { get; set; }

        /// <summary>
        /// A modal window is shown through NSApplication.RunModalForWindow.
        /// </summary>
        public bool IsModal { get; set; }

        /// <summary>
        /// The package document this window shows; null for the home window and the tools.
        /// </summary>
        public Document PackageDocument => WindowController?.Document as Document;

        /// <summary>
        /// The home window's view model, else the view model of the document shown here.
        /// </summary>
        public ViewModelBase ViewModel => (this as IHomeWindow)?.ViewModel ?? (ViewModelBase)PackageDocument?.ViewModel;

        #region Controllers shown by this window

        /// <summary>
        /// The Main storyboard's controller whose identifier is its class name.
        /// </summary>
        static T Dialog<T>() where T : NSViewController
        {
            // Each call loads the Main storyboard and makes a new controller instance; the cast
            // throws InvalidCastException when the controller under that identifier is of another
            // type.
            return (T)NSStoryboard.FromName("Main", null).InstantiateControllerWithIdentifier(typeof(T).Name);
        }

        /// <summary>
        /// Shows the controller in a sheet on this window; the handler gets the code the sheet
        /// ends with.
        /// </summary>
        void ShowSheet(NSViewController controller, Action<bool> ended = null)
        {
            // The sheet is a new window whose content is the controller. BeginSheet's handler
            // turns NSModalResponse.OK into true and any other code into false; with no handler
            // given, nothing is called when the sheet ends.
            var sheet = new BRADATOWindow { ContentViewController = controller };
            BeginSheet(sheet, code => ended?.Invoke(code == (nint)(long)NSModalResponse.OK));
        }

        /// <summary>
        /// Shows the controller in a window of its own (a tool's initial controller, when it is a
        /// window controller, shows its own window).
        /// </summary>
        static void ShowInWindow(NSObject controller)
        {
            // A window controller already owns a window and is shown as it is. Any other object is
            // cast to a view controller, so an object of neither kind throws InvalidCastException.
            if (controller is NSWindowController windowController)
                windowController.ShowWindow(null);
            else
                new BRADATOWindow { ContentViewController = (NSViewController)controller }.MakeKeyAndOrderFront(null);
        }

        /// <summary>
        /// Runs the controller in a modal window until it stops the modal loop.
        /// </summary>
        static BRADATOWindow RunModal(NSViewController controller)
        {
            // RunModalForWindow does not return until the modal loop is stopped, so a caller such
            // as ShowTransformDialog reads the controller's values only after the user is done.
            var window = new BRADATOWindow { ContentViewController = controller, IsModal = true };
            NSApplication.SharedApplication.RunModalForWindow(window);
            return window;
        }

        #endregion

        #region Questions

        /// <summary>
        /// Buttons are added in the given order, so the first answers NSAlertButtonReturn.First;
        /// with none given, NSAlert shows its own OK button. Null texts become empty strings.
        /// </summary>
        nint RunAlert(string message, string informative, params string[] buttons)
        {
            var alert = new NSAlert { MessageText = message ?? string.Empty, InformativeText = informative ?? string.Empty };
            foreach (var button in buttons)
                alert.AddButton(button);
            return alert.RunModal();
        }

        /// <summary>
        /// True only for the first button, which Confirm and Prompt both make the OK button.
        /// </summary>
        static bool First(nint answer) => answer == (nint)(long)NSAlertButtonReturn.First;

        public bool Alert(string message, string caption = null)
        {
            // With a caption, the caption is the headline and the message is the informative text;
            // without one, the message is the headline, e.g. Alert("Saved") shows "Saved" alone.
            RunAlert(caption ?? message, caption == null ? null : message);
            return true;
        }

        public void ShowInfo(string message, string caption = null, string message_header = null)
        {
            // The headline is the header, else the caption, else empty; the message is always the
            // informative text.
            RunAlert(message_header ?? caption ?? string.Empty, message);
        }

        public void ShowBlenderInfo(string message, string caption, BlenderUtilities blenderUtilities)
        {
            // The Blender run's error and output texts follow the message, each on a line of its
            // own.
            ShowInfo($"{message}\n{blenderUtilities.errors}\n{blenderUtilities.output}", caption);
        }

        public bool Confirm(string message, string caption = null)
        {
            // Same layout as Alert, with OK added before Cancel, so the result is true only when
            // OK was pressed.
            return First(RunAlert(caption ?? message, caption == null ? null : message, Strings.main_ok, Strings.main_cancel));
        }

        public Task<bool> ConfirmAsync(string message, string caption = null)
        {
            // The alert has already run before the task is made, so the returned task is complete
            // and the call blocks the thread it runs on.
            return Task.FromResult(Confirm(message, caption));
        }

        /// <summary>
        /// An alert with a text field; null when cancelled.
        /// </summary>
        public Task<string> Prompt(string caption, string default_value = null)
        {
            // The text field is the alert's accessory view, filled with the default value; its
            // text is read only when RunModal returns the first button, and the returned task is
            // already complete.
            var field = new NSTextField { StringValue = default_value ?? string.Empty };
            var alert = new NSAlert { MessageText = caption ?? string.Empty, AccessoryView = field };
            alert.AddButton(Strings.main_ok);
            alert.AddButton(Strings.main_cancel);
            return Task.FromResult(First(alert.RunModal()) ? field.StringValue : null);
        }

        public void ShowException(Exception ex)
        {
            // As the Windows window does: known failures get a plain alert, the rest the error report.
            var inner = (ex as AggregateException)?.InnerException;
            // Each kind is looked for on the exception itself and on an AggregateException's inner
            // exception; a package failure is also looked for in the plain InnerException. The
            // first match in this order wins, e.g. an AggregateException wrapping a
            // NotASimsPackageException gets the not-a-package alert.
            if ((ex as NotASimsPackageException ?? ex.InnerException as NotASimsPackageException ?? inner as NotASimsPackageException) is { } nasp)
                Alert(string.Format(Strings.not_a_sims_package, nasp.Package?.Filename));
            else if ((ex as SimsolneNiaBlenderException ?? inner as SimsolneNiaBlenderException) is { } blender)
                Alert(blender.Message, blender.Title);
            else if ((ex as Gibbed.Draneto.TextureCompress.RLEImageException ?? inner as Gibbed.Draneto.TextureCompress.RLEImageException) is { } rle)
                this.HandleRLEImageException(rle);
            else if ((ex as SimDataParseException ?? inner as SimDataParseException) is { } sde)
                Alert($"The value {sde.Value} is not valid for the Sim Data type {sde.Type} in resource: {sde.Key}. Please make sure that you have formatted it correctly. All numbers except LocalizationKey and ResourceKey values should be in decimal format.", "Sim Data Parsing Failed");
            else if ((ex as UnsupportedResourceVersionException ?? inner as UnsupportedResourceVersionException) is { } rve)
                Alert(string.Format(Strings.unsupported_resource_version_message, rve.Resource.GetType().Name, rve.Resource.Version), Strings.unsupported_resource_version_title);
            else
                ErrorMessageViewController.Show(this, ex);
        }

        #endregion

        #region Threads

        public void Invoke(Action action)
        {
            // InvokeOnMainThread waits until the action has run on the main thread; BeginInvoke
            // below queues it and returns at once.
            InvokeOnMainThread(action);
        }

        public void BeginInvoke(Action action)
        {
            BeginInvokeOnMainThread(action);
        }

        /// <summary>
        /// Shows the Loading sheet while the action runs in the background; a failure is shown
        /// when it is over.
        /// </summary>
        public Task BeginLoading(string caption, Action action)
        {
            // The view model is captured now, so the busy flag cleared later belongs to the same
            // view model even if the window's document changes meanwhile.
            var vm = ViewModel;
            if (vm != null)
            {
                vm.IsBusy = true;
                vm.BusyText = caption;
            }
            // Made from the Main storyboard by the identifier "Loading"; the cast needs that
            // controller to be a LoadingScreenViewController.
            var loading = (LoadingScreenViewController)NSStoryboard.FromName("Main", null).InstantiateControllerWithIdentifier("Loading");
            loading.Text = caption;
            // When a sheet is already attached, no Loading sheet is made and only the busy text
            // tells of the work; the later steps check sheet for null for that reason.
            var sheet = AttachedSheet == null ? new BRADATOWindow { ContentViewController = loading } : null;
            if (sheet != null)
                BeginSheet(sheet, null);
            var done = new TaskCompletionSource<bool>();
            // The action runs on a background queue. Its exception is caught there and carried
            // back, not left to escape on that queue.
            DispatchQueue.DefaultGlobalQueue.DispatchAsync(() =>
            {
                Exception error = null;
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
                // Ending the sheet, clearing the busy flag and showing the error touch AppKit and
                // view-model state, so they run on the main queue. The task completes last: true
                // only when the action did not throw.
                DispatchQueue.MainQueue.DispatchAsync(() =>
                {
                    if (sheet != null)
                        EndSheet(sheet);
                    if (vm != null)
                        vm.IsBusy = false;
                    if (error != null)
                        ShowException(error);
                    done.SetResult(error == null);
                });
            });
            // The task is returned as a plain Task, so callers can wait for the end but learn of a
            // failure only through the alert already shown.
            return done.Task;
        }

        #endregion

        #region Files

        static string[] FileTypes(FilePickerOptions options)
        {
            // The All entry is dropped and each entry holding several extensions is split at
            // semicolons, e.g. entries "x;y" and "z" plus All give x, y, z. With nothing left the
            // result is null, and the panel then allows any type.
            var types = options.Extensions.Where(x => x.Extension != FilePickerOptions.Ext.All.Extension).SelectMany(x => x.Extension.Split(';')).ToArray();
            return types.Length == 0 ? null : types;
        }

        public IFilePickerResult GetOpenFilepath(FilePickerOptions options)
        {
            // The starting folder is set only when DefaultFilepath names an existing folder; a
            // file path leaves the panel at its own folder.
            var panel = NSOpenPanel.OpenPanel;
            panel.Title = options.Caption ?? string.Empty;
            panel.AllowsMultipleSelection = options.Multiselect;
            panel.AllowedFileTypes = FileTypes(options);
            if (Directory.Exists(options.DefaultFilepath))
                panel.DirectoryUrl = NSUrl.FromFilename(options.DefaultFilepath);
            var result = panel.RunModal() == (nint)(long)NSModalResponse.OK;
            // The names are read even after Cancel, so callers must check Result before using
            // FileNames.
            return new BRADATOFilePickerResult { Result = result, FileNames = panel.Urls.Select(x => x.Path).ToArray() };
        }

        public IFilePickerResult GetSaveFilepath(FilePickerOptions options)
        {
            var panel = NSSavePanel.SavePanel;
            panel.Title = options.Caption ?? string.Empty;
            panel.AllowedFileTypes = FileTypes(options);
            // Only the file name part of DefaultFilepath fills the name field; the folder comes
            // from InitialDirectory, when that exists.
            panel.NameFieldStringValue = Path.GetFileName(options.DefaultFilepath ?? string.Empty);
            if (Directory.Exists(options.InitialDirectory))
                panel.DirectoryUrl = NSUrl.FromFilename(options.InitialDirectory);
            var result = panel.RunModal() == (nint)(long)NSModalResponse.OK;
            // Url is null when nothing was chosen, so FileName is null then.
            return new BRADATOFilePickerResult { Result = result, FileName = panel.Url?.Path };
        }

        public IFilePickerResult GetFolderPath(FilePickerOptions options)
        {
            var panel = NSOpenPanel.OpenPanel;
            panel.Title = options.Caption ?? string.Empty;
            panel.CanChooseFiles = false;
            panel.CanChooseDirectories = true;
            if (Directory.Exists(options.DefaultFilepath))
                panel.DirectoryUrl = NSUrl.FromFilename(options.DefaultFilepath);
            var result = panel.RunModal() == (nint)(long)NSModalResponse.OK;
            // The chosen folder is returned both as FileName and as FolderPath, so callers reading
            // either one get it.
            return new BRADATOFilePickerResult { Result = result, FileName = panel.Url?.Path, FolderPath = panel.Url?.Path };
        }

        public void SetClipboard(string v)
        {
            // DeclareTypes clears the general pasteboard before the string is written, so the old
            // contents do not stay beside it.
            NSPasteboard.GeneralPasteboard.DeclareTypes(new[] { NSPasteboard.NSStringType }, null);
            NSPasteboard.GeneralPasteboard.SetStringForType(v, NSPasteboard.NSStringType);
        }

        public string GetClipboard()
        {
            // Null when the pasteboard holds no string.
            return NSPasteboard.GeneralPasteboard.GetStringForType(NSPasteboard.NSStringType);
        }

        #endregion

        #region The application

        public string LocalizeGameText(uint? key)
        {
            // A null key is looked up as 0.
            return AppModel.Instance.GlobalStringTable.GetValue(key ?? 0);
        }

        /// <summary>
        /// Opens the package as a document in a window of its own. An empty path makes a new
        /// package where the user says (a file already there goes to the bin first).
        /// </summary>
        public bool LoadProject(string full_path)
        {
            // An empty path starts a new package. The user picks where to save it, a file already
            // there goes to the bin, and a new package is written so the document controller has a
            // file to open.
            if (string.IsNullOrEmpty(full_path))
            {
                var save = GetSaveFilepath(FilePickerOptions.Package());
                if (!save.Result)
                    return false;
                full_path = save.FileName;
                if (File.Exists(full_path))
                    Bin.Throw(full_path);
                new DBPFPackage(full_path, true).Save();
            }
            // The shared document controller makes the document and its window and displays it;
            // the result is true when it returns a document.
            return NSDocumentController.SharedDocumentController.OpenDocument(NSUrl.FromFilename(full_path), true, out _) != null;
        }

        public void Shutdown()
        {
            // Terminate asks the whole application to quit, not just this window.
            NSApplication.SharedApplication.Terminate(this);
        }

        public void Minimize()
        {
            Miniaturize(this);
        }

        public void OpenWebpage(string url)
        {
            NSWorkspace.SharedWorkspace.OpenUrl(NSUrl.FromString(url));
        }

        public void ShowAboutDialog()
        {
            // The about box is an alert whose headline is the program's full name.
            RunAlert(AppModel.Instance.FullName, null);
        }

        /// <summary>
        /// The events are logged to files: the log folder is shown.
        /// </summary>
        public void ShowEventLog()
        {
            NSWorkspace.SharedWorkspace.OpenFile(AppGlobals.StudioLogsFolder);
        }

        public Task ShowSettings()
        {
            // The Settings storyboard's initial controller must be a view controller; the returned
            // task is complete before the sheet closes.
            ShowSheet((NSViewController)BRADATOStoryboard.Settings.InstantiateInitialController());
            return Task.CompletedTask;
        }

        #endregion

        #region Warehouse

        /// <summary>
        /// The Warehouse of this window's document performs the segue to its dialog.
        /// </summary>
        void WarehouseSegue(string identifier)
        {
            // Searches the content controller's descendants for the Warehouse; with no content
            // controller or no Warehouse, as in the home window, nothing happens.
            ContentViewController?.FindChildViewController<WarehouseViewController>()?.PerformSegue(identifier, this);
        }

        public void AddResourceDialog(WarehouseAddResourceViewModel addResourceViewModel, Action addResourceAction)
        {
            WarehouseSegue(WarehouseViewController.kAddResourceSegue);
        }

        public void DuplicateResourceDialog(WarehouseAddResourceViewModel addResourceViewModel, Action duplicateResourceAction)
        {
            WarehouseSegue(WarehouseViewController.kDuplicateResourceSegue);
        }

        public void ConfirmDeleteResources(IEnumerable<WarehouseResourceViewModelBase> selectedResources, Action deleteSelectedResources)
        {
            WarehouseSegue(WarehouseViewController.kDeleteResourceSegue);
        }

        #endregion

        #region Dialogs

        public ITransformDialog ShowTransformDialog()
        {
            // The controller, made from the Main storyboard under its class name, is itself the
            // returned ITransformDialog; RunModal returns only when its modal loop has stopped.
            var dialog = Dialog<TransformBoneViewController>();
            RunModal(dialog);
            return dialog;
        }

        public void ShowClipExtractorDialog(IEnumerable<AnimationItem> items, Func<AnimationItem, Task> p)
        {
            // A clip studio opens the sheet through its segue, handing it the list.
            if (ContentViewController?.EnumerateChildViewControllers().OfType<IShowEAClipExtractorViewController>().FirstOrDefault() is { } editor)
            {
                // In this branch the view model is made without a controller and set before
                // PerformSegue; the sheet below passes its own controller instead.
                editor.ExportEAClipView = new ExportEAClipView(null, items, p);
                ((NSViewController)editor).PerformSegue(editor.ClipExtractorSegue, this);
                return;
            }
            var dialog = Dialog<ExportEAClipViewController>();
            dialog.ViewModel = new ExportEAClipView(dialog, items, p);
            ShowSheet(dialog);
        }

        /// <summary>
        /// The new clip's name is asked for, as the Windows dialog's one field does; a name that
        /// can be added is added.
        /// </summary>
        public INewAnimationDialog ShowNewAnimationDialog(AnimationPackCustomContent ac)
        {
            var dialog = new NewAnimationPrompt();
            // The prompt's task is already complete when returned, so reading Result does not
            // wait. A cancelled prompt leaves the name unchanged and adds no clip.
            var name = Prompt(string.Empty, ac.NewAnimationName).Result;
            if (name != null)
            {
                ac.NewAnimationName = name;
                // The command gets the returned dialog object as its parameter and runs only when
                // CanExecute agrees.
                if (ac.ConfirmAddAnimation.CanExecute(dialog))
                    ac.ConfirmAddAnimation.Execute(dialog);
            }
            return dialog;
        }

        class NewAnimationPrompt : INewAnimationDialog
        {
            /// <summary>
            /// Each prompt object carries a new window of its own, made with the default
            /// constructor.
            /// </summary>
            public IWindow Window { get; } = new BRADATOWindow();
        }

        public void ShowCustomizeCloneDialog(CloneObjectOptions opts, TaskCompletionSource<bool> tcs)
        {
            // The clone task completes with true on OK and false on any other end of the sheet, so
            // callers awaiting it resume when the sheet closes.
            ShowSheet(new SelectiveCloneViewController(this, opts), ok => tcs.SetResult(ok));
        }

        public void ShowBatchFixRunner(BatchResourceEditor bre, string mods)
        {
            // The batch runner gets its editor and mods folder before it is shown, and it opens in
            // a window of its own, not in a sheet.
            var dialog = Dialog<BatchFixViewController>();
            dialog.Editor = bre;
            dialog.RootPath = mods;
            ShowInWindow(dialog);
        }

        public void ShowCatalogPicker(AssetPickerViewModel avm, Func<IEnumerable<ICatalogItem>, Task<bool>> completion)
        {
            // The game's clips are picked from their list.
            if (avm is AnimationPickerViewModel clips)
            {
                // A clip pick reads the chosen items from the view model. Other pickers use the
                // thumbnail list and read the choice from its controller.
                var picker = Dialog<EAClipOverrideCloneViewController>();
                picker.ViewModel = clips;
                ShowSheet(picker, ok =>
                {
                    if (ok)
                        completion(clips.SelectedItems);
                });
                return;
            }
            // The clone sheet hands its filters and items the view model as it appears.
            var dialog = Dialog<CloneThumbnailListViewController>();
            dialog.ViewModel = avm;
            // The prototypes are a new list of the items taken now, so items added to or removed
            // from avm.Items later do not reach the sheet.
            dialog.Prototypes = avm.Items.ToList();
            ShowSheet(dialog, ok =>
            {
                if (ok)
                    completion(dialog.SelectedItems);
            });
        }

        public void GetPackID(Action<PackID> success_callback)
        {
            // The callback runs only on OK, with the pack the sheet selected; on any other end
            // nothing is called.
            var dialog = Dialog<AddPackRequirementViewController>();
            ShowSheet(dialog, ok =>
            {
                if (ok)
                    success_callback(dialog.SelectedPackID);
            });
        }

        public Task<bool> PickTuningInstance(IEditorPickerViewModel dlg_model)
        {
            // Matched by type name, as the Windows window does.
            TunablePickerViewControllerBase dialog = dlg_model.GetType().Name == "StringPickerViewModel"
                ? Dialog<TunableStringPickerViewController>()
                : Dialog<TunableReferencePickerViewController>();
            dialog.ViewModel = dlg_model;
            // Either picker takes the view model, and the task completes with the sheet's OK
            // result.
            var picked = new TaskCompletionSource<bool>();
            ShowSheet(dialog, ok => picked.SetResult(ok));
            return picked.Task;
        }

        public Task<bool> PickTuningImage(ImagePickerViewModel dlg_model)
        {
            var dialog = Dialog<TunableImagePickerViewController>();
            dialog.ViewModel = dlg_model;
            var picked = new TaskCompletionSource<bool>();
            ShowSheet(dialog, ok => picked.SetResult(ok));
            return picked.Task;
        }

        public Task<string> GetNewTuningName(string name)
        {
            var dialog = Dialog<RenameTuningViewController>();
            // The name is set before the sheet is shown and read back from the same controller on
            // OK; any other end completes the task with null.
            dialog.Name = name;
            var named = new TaskCompletionSource<string>();
            ShowSheet(dialog, ok => named.SetResult(ok ? dialog.Name : null));
            return named.Task;
        }

        public Task AddTuningDialog(NewTuningDocumentViewModel vm)
        {
            var dialog = Dialog<AddTuningViewController>();
            dialog.ViewModel = vm;
            var added = new TaskCompletionSource<bool>();
            ShowSheet(dialog, ok => added.SetResult(true));
            return added.Task;
        }

        public void ShowCheatConsole()
        {
            var dialog = Dialog<BRADATOCheatCodeViewController>();
            ShowSheet(dialog, ok =>
            {
                if (!ok)
                    return;
                try
                {
                    // The cheat text is split at each single space, so "a  b" gives an empty
                    // middle word. A failure while processing it is shown in an alert and not
                    // thrown out of the sheet's handler.
                    StudioCheatCodes.Process(AppModel.Instance.CurrentDocument, dialog.CheatCode.Split(' '));
                }
                catch (Exception ex)
                {
                    ShowException(ex);
                }
            });
        }

        #endregion

        #region Tools

        public void ShowMyCC(IResourceProvider files, string mods)
        {
            ShowInWindow(BRADATOStoryboard.MyCC.InstantiateInitialController());
        }

        public void ShowCruiser()
        {
            ShowInWindow(BRADATOStoryboard.Tools.Cruiser.InstantiateInitialController());
        }

        public void ShowMergePackageDialog()
        {
            ShowInWindow(BRADATOStoryboard.Tools.MergePackages.InstantiateInitialController());
        }

        public void ShowUnmergePackageDialog()
        {
            // Unmerging uses the merge storyboard too, but picks its controller by identifier
            // instead of taking the initial controller.
            ShowInWindow(BRADATOStoryboard.Tools.MergePackages.InstantiateControllerWithIdentifier(nameof(PackageUnmergeViewController)));
        }

        public void ShowExtractTuningDialog(IEnumerable<TuningMetadata> xd)
        {
            var extractor = (TuningExtractorViewController)BRADATOStoryboard.Tools.TuningExtractor.InstantiateInitialController();
            // Reading View loads the controller's view before the view model is set.
            _ = extractor.View; // its table takes the view model's items
            extractor.ViewModel = new TuningExportViewModel(this, xd, AppModel.Instance.GameFileTable);
            ShowInWindow(extractor);
        }

        public void ShowHashGeneratorDialog()
        {
            ShowInWindow(BRADATOStoryboard.Tools.HashGenerator.InstantiateInitialController());
        }

        public void ShowStringTableLookup()
        {
            ShowInWindow(BRADATOStoryboard.Tools.StringLookup.InstantiateInitialController());
        }

        /// <summary>
        /// The screenshots are files in the game's folder: it is shown.
        /// </summary>
        public void ShowScreenshotManager()
        {
            NSWorkspace.SharedWorkspace.OpenFile(AppModel.Instance.Settings.SimsScreenshotsPath);
        }

        public void ShowColorPalette()
        {
            ShowInWindow(BRADATOStoryboard.Tools.ColorPalette.InstantiateInitialController());
        }

        public void ShowTrayManager()
        {
            ShowInWindow(BRADATOStoryboard.Tools.TrayBrowser.InstantiateInitialController());
        }

        #endregion
    }
}
