/*
 * Implements the IWindow services on a Metro window. Each request opens a WPF or WinForms dialog
 * owned by this window and reports the outcome in one of four ways: a bool, the closed dialog
 * itself, a callback that runs only on acceptance, or a Task that is already complete.
 * BeginLoading runs work on a background task while a nearly invisible Grid overlay covers the
 * content Grid and the DataContext view model shows a busy state. Its continuation removes the
 * overlay through the dispatcher and sends any failure to ShowException. ShowException maps
 * several known exception types, found directly or one inner level down, to specific alerts before
 * falling back to the general error dialog.
 */
using Gibbed.Draneto.TextureCompress;
using MahApps.Metro.Controls;
using Microsoft.Win32;
using SolneNia.Blender;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.Shared.ViewModels.Tools.Screenshots;
using SolneNia.TuningEditor.Models;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.UI.Cheats.Batch;
using SolneNia.UI.Editors;
using SolneNia.UI.Editors.Strings;
using SolneNia.UI.Editors.Tuning;
using SolneNia.UI.Tools;
using SolneNia.UI.Warehouse;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WF = System.Windows.Forms;

namespace SolneNia.UI.Core;

/// <summary>
/// Derived windows supply project loading, game-text lookup and shutdown. The loading overlay only
/// works when the window's Content is a Grid; any other Content leaves Base null, and the overlay
/// steps are then skipped.
/// </summary>
public abstract class BRADATOWindowBase : MetroWindow, IWindow
{
    /// <summary>
    /// One overlay instance is shared by every BeginLoading call, and the Contains checks there
    /// keep it from being added to the grid twice.
    /// </summary>
    private Grid Blocker;

    public abstract bool LoadProject(string full_path);
    public abstract string LocalizeGameText(uint? key);
    public abstract void Shutdown();

    protected BRADATOWindowBase() : base()
    {
        this.Keyboard = new BRADATOKeyboardAttributes();
        TitleCharacterCasing = System.Windows.Controls.CharacterCasing.Normal;

        WindowTransitionsEnabled = false;

        // An alpha of 1 out of 255 is almost invisible, but a non-null brush makes the Grid
        // hit-testable, so clicks stop at the overlay instead of reaching the controls beneath it
        // while work runs.
        Blocker = new Grid()
        {
            VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
            HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
            Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(1, 1, 1, 1)),
        };

        // Content is usually not set yet when this constructor runs, so Base is often null here
        // and the spans are not applied. In that case BeginLoading applies them when it adds the
        // overlay to the grid.
        var grid = Base;
        if (grid is not null)
        {
            System.Windows.Controls.Grid.SetRowSpan(Blocker, grid.RowDefinitions.Count);
            System.Windows.Controls.Grid.SetColumnSpan(Blocker, grid.ColumnDefinitions.Count);
        }
    }

    /// <summary>
    /// Null whenever Content is not a Grid, which is why each use of Base is guarded.
    /// </summary>
    public Grid Base => Content as Grid;
    public bool IsClosed { get; set; }

    protected override void OnClosed(EventArgs e)
    {
        base.OnClosed(e);
        // Set after the base handler raises Closed, so Closed event handlers still read false
        // here.
        IsClosed = true;
    }

    public IKeyboard Keyboard { get; set; }

    /// <summary>
    /// The dialog is modal, so the returned task is already complete. It holds the entered text
    /// when the dialog returns true and null on cancel or close.
    /// </summary>
    public Task<string> Prompt(string caption, string text)
    {
        TaskCompletionSource<string> tcs = new();
        var promptDialog = new PromptDialog()
        {
            Title = caption,
            PromptText =
            {
                Text = text,
            },
            Owner = this
        };

        bool? result = promptDialog.ShowDialog();
        if (result.HasValue && result.Value == true)
            tcs.SetResult(promptDialog.PromptText.Text);
        else
            tcs.SetResult(null);

        return tcs.Task;
    }

    /// <summary>
    /// The callback runs only when the dialog ends with DialogResult true; cancelling or closing
    /// the window skips it.
    /// </summary>
    public void AddResourceDialog(WarehouseAddResourceViewModel vm, Action a)
    {
        var awd = new AddResourceDialog(vm)
        {
            Owner = this,
        };
        awd.ShowDialog();
        var result = awd.DialogResult;
        if (result.HasValue && result.Value == true)
        {
            a.Invoke();
        }
    }

    /// <summary>
    /// Returns true whichever way the box is dismissed, and a null caption becomes an empty title.
    /// </summary>
    public bool Alert(string message, string caption = null)
    {
        MessageBox.Show(this, message, caption ?? "");
        return true;
    }

    public void ShowBlenderInfo(string message, string caption, BlenderUtilities blenderUtilities)
    {
        // Joins the message, the error text and the output text, each on its own line.
        ShowInfo($"{message}\n{blenderUtilities.errors}\n{blenderUtilities.output}", caption);
    }

    public void ShowInfo(string message, string caption = null, string message_header = null)
    {
        CopyableInfoDialog.Show(this, caption, message, message_header);
    }

    /// <summary>
    /// Blocks the caller until the action has run at Background priority, which the dispatcher
    /// handles after pending input and rendering work.
    /// </summary>
    public void Invoke(Action action)
    {
        Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, action);
    }

    /// <summary>
    /// Queues the action at Background priority and returns at once; BeginLoading uses this to get
    /// back to the UI thread from its continuation.
    /// </summary>
    public void BeginInvoke(Action action)
    {
        Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, action);
    }

    public bool Confirm(string message, string caption = null)
    {
        return System.Windows.MessageBox.Show(this, message, caption ?? string.Empty, System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes;
    }

    public Task<bool> ConfirmAsync(string message, string caption = null)
    {
        // Wraps the modal Yes/No result in a completed task, so awaiting it never yields.
        return Task.FromResult(Confirm(message, caption));
    }

    public void DuplicateResourceDialog(WarehouseAddResourceViewModel vm, Action a)
    {
        var awd = new AddResourceDialog(vm)
        {
            Owner = this,
        };
        awd.ShowDialog();
        var result = awd.DialogResult;
        if (result.HasValue && result.Value == true)
            a.Invoke();
    }

    public IFilePickerResult GetFolderPath(FilePickerOptions options)
    {
        WF.FolderBrowserDialog dialog = new WF.FolderBrowserDialog();
        // A default folder is applied only if it exists on disk; otherwise the dialog opens at its
        // own starting location.
        if (System.IO.Directory.Exists(options.DefaultFilepath))
        {
            dialog.SelectedPath = options.DefaultFilepath;
        }

        // Result is true only for OK, and the dialog object is passed along so the chosen path can
        // be read from it.
        var result = dialog.ShowDialog() == WF.DialogResult.OK;
        return new FilePickerResult(dialog)
        {
            Result = result
        };
    }

    public IFilePickerResult GetOpenFilepath(FilePickerOptions options)
    {
        OpenFileDialog dlg = new OpenFileDialog();

        //  get users preference .. if it exists
        var dft = Settings.Default.GetFileTypePreference(options.SettingsGroup);
        // A stored preference of ".PNG" becomes "png" and is compared with each lower-cased
        // extension. With no preference or no match, the first extension is used, and with an
        // empty list df stays null, so neither DefaultExt nor FilterIndex is set.
        var df = options.Extensions.FirstOrDefault(x => x.Extension.ToLower() == dft?.ToLower().Replace(".", "")) ?? options.Extensions.FirstOrDefault();
        // The All entry is never made the DefaultExt; it can still be the selected filter below.
        if (df != null && df.Extension != FilePickerOptions.Ext.All.Extension)
            dlg.DefaultExt = df?.Extension;
        if (!string.IsNullOrEmpty(options.DefaultFilepath))
        {
            if (System.IO.Directory.Exists(options.DefaultFilepath))
            {
                dlg.InitialDirectory = options.DefaultFilepath;
            }
        }
        dlg.AddExtension = options.AddExtension;
        dlg.Multiselect = options.Multiselect;
        dlg.Filter = string.Join("|", options.Extensions.Select(x => x.ToWindowsFilter()));
        // FilterIndex counts from 1, so the extension at list position 0 selects filter 1.
        if (df != null)
            dlg.FilterIndex = options.Extensions.IndexOf(df) + 1;

        var result = dlg.ShowDialog(this);
        if (result == true)
        {
            // Path.GetExtension keeps the leading dot, for example ".png", which is why the lookup
            // above strips dots. With Multiselect on, FileName is the first selected file.
            Settings.Default.SetFileTypePreference(options.SettingsGroup, Path.GetExtension(dlg.FileName));
        }
        return new FilePickerResult(dlg)
        {
            Result = result.GetValueOrDefault(),
        };
    }

    public IFilePickerResult GetSaveFilepath(FilePickerOptions options)
    {
        // Removing JPG changes the caller's options object itself, not a copy, so the removal
        // persists after this call.
        if (options.Extensions.Contains(FilePickerOptions.Ext.JPG))
            options.Extensions.Remove(FilePickerOptions.Ext.JPG);

        SaveFileDialog dlg = new SaveFileDialog();

        //  get users preference .. if it exists
        var dft = Settings.Default.GetFileTypePreference(options.SettingsGroup);
        var df = options.Extensions.FirstOrDefault(x => x.Extension.ToLower() == dft?.ToLower().Replace(".", "")) ?? options.Extensions.FirstOrDefault();
        if (df != null && df.Extension != FilePickerOptions.Ext.All.Extension)
            dlg.DefaultExt = df?.Extension;
        dlg.AddExtension = options.AddExtension;
        dlg.Filter = string.Join("|", options.Extensions.Select(x => x.ToWindowsFilter()));
        // Here DefaultFilepath fills the file-name box, while the open dialog treats the same
        // option as a directory. The save dialog takes its directory only from InitialDirectory,
        // and only if that folder exists.
        if (!string.IsNullOrEmpty(options.DefaultFilepath))
            dlg.FileName = options.DefaultFilepath;
        if (!string.IsNullOrEmpty(options.InitialDirectory))
        {
            if (System.IO.Directory.Exists(options.InitialDirectory))
            {
                dlg.InitialDirectory = options.InitialDirectory;
            }
        }

        if (df != null)
            dlg.FilterIndex = options.Extensions.IndexOf(df) + 1;

        var result = dlg.ShowDialog(this);
        if (result == true)
        {
            Settings.Default.SetFileTypePreference(options.SettingsGroup, Path.GetExtension(dlg.FileName));
        }
        return new FilePickerResult(dlg)
        {
            Result = result.GetValueOrDefault(),
        };
    }

    public void Minimize()
    {
        WindowState = WindowState.Minimized;
    }

    public void ShowMyCC(IResourceProvider global, string mods)
    {
        // Opens the window on the "Mods" subfolder of the given path, matched to this window's
        // size and shown non-modally.
        var win = new MyCC.MyCC(global, Path.Combine(mods, "Mods"))
        {
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            Owner = this,
            Width = this.Width,
            Height = this.Height,
        };
        win.Show();
    }

    public void ShowCruiser()
    {
        // The window is created here on the UI thread, while its view model is built on the
        // background task inside BeginLoading.
        var gle = new GameExplorerWindow();
        BeginLoading(Strings.generic_loading, () =>
        {
            var vm = new CruiserViewModel(gle, AppModel.Instance.GlobalFiles);
            // The window belongs to the UI thread, so assigning its DataContext and showing it are
            // queued back through the dispatcher instead of being done on the worker.
            BeginInvoke(() =>
            {
                gle.DataContext = vm;
                gle.Show();
            });
        });
    }

    public void OpenWebpage(string url)
    {
        // UseShellExecute lets the shell open the URL with its default handler; without it,
        // Process.Start would treat the URL as an executable path.
        Process.Start(new ProcessStartInfo(url)
        {
            UseShellExecute = true,
        });
    }

    public void ShowClipExtractorDialog(IEnumerable<AnimationItem> items, Func<AnimationItem, Task> f)
    {
        new ExportEAClipDialog(items, f)
        {
            Owner = this
        }.Show();
    }

    public void ShowCustomizeCloneDialog(CloneObjectOptions opts, TaskCompletionSource<bool> tcs)
    {
        var win = new CloneObjectOptionsDialog(opts)
        {
            Owner = this,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
        };
        win.ShowDialog();
        // A dialog closed without a result completes the task with false.
        tcs.SetResult(win.DialogResult.GetValueOrDefault());
    }

    public void ShowBatchFixRunner(BatchResourceEditor bre, string mods)
    {
        var dlg = new BatchResourceRunnerWindow(bre);
        var vm = dlg.ViewModel as BatchFixRunner;

        // A null mods path leaves the folder the view model already holds.
        if (mods != null)
            vm.ModsFolder = mods;
        dlg.ShowDialog();
    }

    public void ShowException(Exception ex)
    {
        // Three places are checked: the exception itself, its inner exception, and the first inner
        // exception of an AggregateException. A NotASimsPackageException thrown inside
        // BeginLoading arrives wrapped in an AggregateException and is matched here. Exceptions
        // nested any deeper fall through to the general dialog.
        var nasp = ex as NotASimsPackageException ?? ex.InnerException as NotASimsPackageException ?? (ex as AggregateException)?.InnerException as NotASimsPackageException;
        if (nasp != null)
        {
            // The filename is null when the exception carries no package, and the alert is still
            // shown.
            var filename = nasp.Package?.Filename;
            Alert(string.Format(Strings.not_a_sims_package, filename));
            return;
        }

        var blend_exception = ex as SimsolneNiaBlenderException ?? (ex as AggregateException)?.InnerException as SimsolneNiaBlenderException;
        if (blend_exception != null)
        {
            Alert(blend_exception.Message, blend_exception.Title);
            return;
        }

        var rle_exception = ex as RLEImageException ?? (ex as AggregateException)?.InnerException as RLEImageException;
        if (rle_exception != null)
        {
            // RLE image failures are handed to their own handler instead of getting a fixed alert.
            this.HandleRLEImageException(rle_exception);
            return;
        }

        var sde = ex as SimDataParseException ?? (ex as AggregateException)?.InnerException as SimDataParseException;
        if (sde != null)
        {
            HandleSimDataException(sde);
            return;
        }

        var rve = ex as SolneNia.Data.IO.Core.UnsupportedResourceVersionException ?? (ex as AggregateException)?.InnerException as SolneNia.Data.IO.Core.UnsupportedResourceVersionException;
        if (rve != null)
        {
            // The message reports the resource's runtime type name and the version that was read.
            Alert(string.Format(Strings.unsupported_resource_version_message, rve.Resource.GetType().Name, rve.Resource.Version), Strings.unsupported_resource_version_title);
            return;
        }

        // Every exception not matched above, including aggregates of other types, reaches the
        // general error dialog.
        ErrorDialog.Show(ex, true);
    }

    private void HandleSimDataException(SimDataParseException sde)
    {
        Alert($"The value {sde.Value} is not valid for the Sim Data type {sde.Type} in resource: {sde.Key}. Please make sure that you have formatted it correctly. All numbers except LocalizationKey and ResourceKey values should be in decimal format.", "Sim Data Parsing Failed");
    }

    public INewAnimationDialog ShowNewAnimationDialog(AnimationPackCustomContent ap)
    {
        var d = new NewAnimationDialog(ap)
        {
            Owner = this,
        };
        d.ShowDialog();
        // The dialog is returned after it closes, so the caller reads what was entered from it.
        return d;
    }

    public Task ShowSettings()
    {
        var win = new SettingsWindow
        {
            Owner = this,
        };
        win.ShowDialog();
        return Task.FromResult(true);
    }

    public ITransformDialog ShowTransformDialog()
    {
        var dlg = new TransformPickerDialog
        {
            Owner = this,
        };
        dlg.ShowDialog();
        return dlg;
    }

    public virtual void ShowCatalogPicker(AssetPickerViewModel avm, Func<IEnumerable<ICatalogItem>, Task<bool>> completion)
    {
        var win = new CatalogPickerDialog(avm)
        {
            Width = this.Width,
            Height = this.Height,
            Owner = this,
            WindowStartupLocation = WindowStartupLocation.CenterOwner
        };
        win.ShowDialog();
        var dr = win.DialogResult;
        // The completion delegate runs only on acceptance, and its Task is not awaited, so this
        // method returns before that work finishes.
        if (dr.HasValue && dr.Value == true)
            completion.Invoke(avm.SelectedItems);
    }

    public virtual Task BeginLoading(string caption, Action action)
    {
        //  block the UI
        var vm = DataContext as ViewModelBase;
        // With no ViewModelBase as DataContext, only the overlay blocks input and no busy text is
        // shown.
        if (vm != null)
        {
            vm.IsBusy = true;
            vm.BusyText = caption;
        }

        if (Base is not null && !Base.Children.Contains(Blocker))
        {
            // A Grid with no definitions still has one implicit row and column, and a span must be
            // at least 1, so a count of 0 becomes a span of 1.
            System.Windows.Controls.Grid.SetRowSpan(Blocker, Math.Max(1, Base.RowDefinitions.Count));
            System.Windows.Controls.Grid.SetColumnSpan(Blocker, Math.Max(1, Base.ColumnDefinitions.Count));
            Base.Children.Add(Blocker);
        }

        // The work runs on a thread-pool task, and the continuation runs there too, so removing
        // the overlay has to go through the dispatcher. The returned task completes once cleanup
        // is queued, and because the continuation observes the fault, the caller's task does not
        // fail.
        return Task.Factory.StartNew(action).ContinueWith(t =>
        {
            Dispatcher.BeginInvoke(() =>
            {
                if (Base is not null && Base.Children.Contains(Blocker))
                    Base.Children.Remove(Blocker);
            });

            //  unblock the UI
            if (vm != null)
                vm.IsBusy = false;

            // t.Exception is an AggregateException; ShowException looks one level inside it to
            // choose the message.
            if (t.Exception != null)
            {
                this.BeginInvoke(() =>
                {
                    ShowException(t.Exception);
                });
            }
        });
    }

    public void ShowMergePackageDialog()
    {
        var win = new PackageMergeWindow
        {
            Owner = this,
        };
        win.Show();
    }

    public void ShowUnmergePackageDialog()
    {
        var win = new UnmergePackageWindow
        {
            Owner = this,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
        };
        win.Show();
    }

    public void ShowExtractTuningDialog(IEnumerable<TuningMetadata> xd)
    {
        new TuningExtractorWindow(xd, AppModel.Instance.GlobalStringTable, AppModel.Instance.GameFileTable)
        {
            Owner = this,
        }.Show();
    }

    public void ShowHashGeneratorDialog()
    {
        // Opened without an owner, so it stays open and usable independently of this window.
        var hdw = new HashGeneratorWindow();
        hdw.Show();
        hdw.Focus();
    }

    public void ShowAboutDialog()
    {
        var aw = new AboutWindow()
        {
            Owner = this,
        };
        aw.ShowDialog();
    }

    public void ShowEventLog()
    {
        var win = new EventViewer()
        {
            Owner = this,
            WindowStartupLocation = WindowStartupLocation.CenterScreen,
            Width = 600,
            Height = 500,
        };
        win.Show();
    }

    public ViewModelBase ViewModel => DataContext as ViewModelBase;

    public void ConfirmDeleteResources(IEnumerable<WarehouseResourceViewModelBase> selectedResources, Action deleteSelectedResources)
    {
        var dialog = new ConfirmDeleteDialog(selectedResources)
        {
            Owner = this,
            WindowStartupLocation = WindowStartupLocation.CenterOwner
        };
        dialog.ShowDialog();

        var result = dialog.DialogResult;
        if (result.HasValue && result.Value == true)
            deleteSelectedResources.Invoke();
    }

    public void ShowStringTableLookup()
    {
        new StringTableLookupWindow()
        {
            Owner = this,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
        }.Show();
    }

    public void GetPackID(Action<PackID> action)
    {
        var win = new PackIDPicker();
        win.Owner = this;
        win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        win.ShowDialog();

        var result = win.DialogResult;
        if (result.HasValue && result.Value == true)
            action.Invoke(win.SelectedPackID);
    }

    public void ShowScreenshotManager()
    {
        var win = new ScreenshotManagerWindow();
        var vm = new ScreenshotManagerViewModel(win);
        win.ViewModel = vm;
        win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        win.Show();
    }

    private ColorPaletteManager cp;

    /// <summary>
    /// Keeps at most one palette window. A closed one is dropped and replaced. An open one is
    /// restored from minimized and activated through a queued dispatcher call, with no second
    /// window created.
    /// </summary>
    public void ShowColorPalette()
    {
        if (cp is not null)
        {
            if (cp.IsClosed)
            {
                cp = null;
            }
            else
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                {
                    if (cp.WindowState == System.Windows.WindowState.Minimized)
                        cp.WindowState = System.Windows.WindowState.Normal;
                    cp.Activate();
                }));
            }
        }

        //  open a new one
        if (cp == null)
        {
            cp = new ColorPaletteManager
            {
                Owner = this,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            cp.Show();
        }
    }

    public Task<bool> PickTuningInstance(IEditorPickerViewModel dlg_model)
    {
        bool result = false;

        // Matches on the exact runtime type name, so only that class gets the string picker;
        // subclasses of it open TuningPickerWindow.
        if (dlg_model.GetType().Name == "StringPickerViewModel")
        {
            var r = new SolneNia.UI.Editors.Strings.StringPickerView((StringPickerViewModel)dlg_model)
                { Owner = this }.ShowDialog();

            if (r.HasValue && r.Value == true)
                result = true;
        }
        else
        {
            var r = new TuningPickerWindow(dlg_model)
            {
                Owner = this
            }.ShowDialog();

            if (r.HasValue && r.Value == true)
                result = true;
        }

        return Task.FromResult(result);
    }

    public Task<bool> PickTuningImage(ImagePickerViewModel dlg_model)
    {
        bool result = false;

        var r = new TuningImagePickerWindow(dlg_model)
            { Owner = this }.ShowDialog();

        if (r.HasValue && r.Value == true)
            result = true;

        return Task.FromResult(result);
    }

    public Task<string> GetNewTuningName(string name)
    {
        string result = null;

        // The result is the possibly edited name when the dialog returns true, and null when it is
        // cancelled.
        var d = new CustomizeTuningDialog();
        d.TuningName = name;
        d.Owner = this;
        var r = d.ShowDialog();
        if (r.HasValue && r.Value == true)
        {
            result = d.TuningName;
        }

        return Task.FromResult(result);
    }

    public Task AddTuningDialog(NewTuningDocumentViewModel vm)
    {
        var tcs = new TaskCompletionSource<bool>();

        var d = new NewTuningDialog()
        {
            DataContext = vm,
            Owner = this
        };

        d.ShowDialog();
        // The task completes with true whether the dialog was accepted or cancelled.
        tcs.SetResult(true);

        return tcs.Task;
    }

    public void SetClipboard(string v)
    {
        System.Windows.Clipboard.SetDataObject(v);
    }

    public string GetClipboard()
    {
        // Returns the clipboard text as Unicode, or an empty string when the clipboard holds no
        // text.
        return System.Windows.Clipboard.GetText(System.Windows.TextDataFormat.UnicodeText);
    }

    /// <summary>
    /// Forwards to Window.DialogResult, which WPF lets you set only on a window shown with
    /// ShowDialog.
    /// </summary>
    bool? IWindow.DialogResult { get => this.DialogResult; set => DialogResult = value; }

    void IWindow.Close() => this.Close();

    public void ShowTrayManager()
    {
        // Shown without an owner, non-modally.
        var win = new TrayManager();
        win.Show();
    }

    public void ShowCheatConsole()
    {
        var win = new CheatWindow()
        {
            Owner = this,
        };
        var result = win.ShowDialog();
        if (result.HasValue && result.Value == true)
        {
            try
            {
                // Splits on single spaces, so "give 5" becomes two arguments and a double space
                // leaves an empty argument between them. Failures from processing are reported
                // through ShowException.
                var args = win.Result.Split(' ');
                StudioCheatCodes.Process(AppModel.Instance.CurrentDocument, args);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}
