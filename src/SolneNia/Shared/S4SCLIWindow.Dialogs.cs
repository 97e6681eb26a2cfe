/*
 * Fills the window interface for a console run. Questions and paths are read from standard input
 * with Console.ReadLine, and links and the about text are written to the console. Every task
 * returned here is already finished, so each await goes on at once. The save, open and folder
 * pickers all go through AskPath and read a single line. Clipboard text lives only in a field of
 * this instance. Desktop-only dialogs return null, false or a completed task, and
 * ShowCustomizeCloneDialog completes its source with true.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.TuningEditor.Models;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolneNia.Shared
{
    /// <summary>
    /// The rest of the console window. Questions are asked on the console; the windows and pickers
    /// that only the desktop program has are not shown, and their actions are never invoked.
    /// </summary>
    public partial class S4SCLIWindow
    {
        /// <summary>
        /// Holds the text of SetClipboard for GetClipboard. No other program shares it, and it
        /// starts null, so GetClipboard returns null before the first set.
        /// </summary>
        private string clipboard;

        public IKeyboard Keyboard { get; set; }

        public bool? DialogResult { get; set; }

        public ViewModelBase ViewModel => null;

        /// <summary>
        /// An empty line keeps the default value.
        /// </summary>
        public Task<string> Prompt(string caption, string default_value = null)
        {
            // The default is shown in brackets: a caption Name with default Foo prints "Name
            // [Foo]: ", and with no default the brackets are empty.
            Console.Write($"{caption} [{default_value}]: ");
            var line = Console.ReadLine();
            // ReadLine gives null at end of input, and that also keeps the default, so piped input
            // that runs out answers every later prompt with its default.
            return Task.FromResult(string.IsNullOrEmpty(line) ? default_value : line);
        }

        public Task<bool> ConfirmAsync(string message, string caption = null)
        {
            // Asks through the synchronous Confirm and hands back an already finished task.
            return Task.FromResult(Confirm(message, caption));
        }

        public void Minimize()
        {
        }

        public IFilePickerResult GetSaveFilepath(FilePickerOptions options) => AskPath(options);

        public IFilePickerResult GetOpenFilepath(FilePickerOptions options) => AskPath(options);

        public IFilePickerResult GetFolderPath(FilePickerOptions options) => AskPath(options);

        /// <summary>
        /// Reads one path from the console; an empty line is a cancel.
        /// </summary>
        private static IFilePickerResult AskPath(FilePickerOptions options)
        {
            // With no caption the prompt reads "Path: ".
            Console.Write($"{options.Caption ?? "Path"}: ");
            var path = Console.ReadLine();
            // The one line fills FileName, FolderPath and FileNames alike, since save, open and
            // folder picks all come here. An empty or ended input gives no names and Result false.
            return new ConsoleFilePickerResult
            {
                FileName = path,
                FileNames = string.IsNullOrEmpty(path) ? new string[0] : new[] { path },
                FolderPath = path,
                Result = !string.IsNullOrEmpty(path)
            };
        }

        private class ConsoleFilePickerResult : IFilePickerResult
        {
            public string[] FileNames { get; set; }
            public string FileName { get; set; }
            public string FolderPath { get; set; }
            public bool Result { get; set; }
        }

        public ITransformDialog ShowTransformDialog() => null;

        public void ShowClipExtractorDialog(IEnumerable<AnimationItem> items, Func<AnimationItem, Task> p)
        {
        }

        public INewAnimationDialog ShowNewAnimationDialog(AnimationPackCustomContent ac) => null;

        /// <summary>
        /// Nothing can be customized here, so the options go ahead as they are.
        /// </summary>
        public void ShowCustomizeCloneDialog(CloneObjectOptions opts, TaskCompletionSource<bool> tcs)
        {
            // Completing the source lets whoever awaits its task go on with the options unchanged.
            // SetResult throws if the source was already completed.
            tcs.SetResult(true);
        }

        public void AddResourceDialog(WarehouseAddResourceViewModel addResourceViewModel, Action addResourceAction)
        {
        }

        public Task ShowSettings() => Task.CompletedTask;

        public void ShowBatchFixRunner(BatchResourceEditor bre, string mods)
        {
        }

        public string LocalizeGameText(uint? key)
        {
            // A null key is looked up as key 0.
            return AppModel.Instance.GlobalStringTable.GetValue(key ?? 0);
        }

        /// <summary>
        /// The console opens no project.
        /// </summary>
        public bool LoadProject(string full_path) => false;

        public void Shutdown()
        {
        }

        public void ShowCatalogPicker(AssetPickerViewModel avm, Func<IEnumerable<ICatalogItem>, Task<bool>> completion)
        {
        }

        public void ShowMyCC(IResourceProvider files, string mods)
        {
        }

        public void ShowCruiser()
        {
        }

        public void OpenWebpage(string url)
        {
            // The link is printed instead of opened.
            Console.WriteLine(url);
        }

        public void ShowMergePackageDialog()
        {
        }

        public void ShowUnmergePackageDialog()
        {
        }

        public void ShowExtractTuningDialog(IEnumerable<TuningMetadata> xd)
        {
        }

        public void ShowHashGeneratorDialog()
        {
        }

        public void ShowAboutDialog()
        {
            Console.WriteLine(AppModel.Instance.FullName);
        }

        public void ShowEventLog()
        {
        }

        public void ShowStringTableLookup()
        {
        }

        public void GetPackID(Action<PackID> success_callback)
        {
        }

        public void ShowScreenshotManager()
        {
        }

        public void ShowColorPalette()
        {
        }

        public void ShowTrayManager()
        {
        }

        /// <summary>
        /// Returns false at once, with nothing picked.
        /// </summary>
        public Task<bool> PickTuningInstance(IEditorPickerViewModel dlg_model) => Task.FromResult(false);

        /// <summary>
        /// Goes through Prompt, so an empty line keeps the given name.
        /// </summary>
        public Task<string> GetNewTuningName(string name) => Prompt("Tuning name", name);

        public Task AddTuningDialog(NewTuningDocumentViewModel vm) => Task.CompletedTask;

        public Task<bool> PickTuningImage(ImagePickerViewModel dlg_model) => Task.FromResult(false);

        public void SetClipboard(string v)
        {
            clipboard = v;
        }

        public string GetClipboard() => clipboard;

        public void ShowCheatConsole()
        {
        }
    }
}
