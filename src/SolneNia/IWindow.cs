/*
 * Abstraction of the application window that view models call for each user interaction: prompts,
 * alerts and confirmations, file and folder pickers, feature dialogs, loading indicators,
 * clipboard access, thread marshalling through Invoke and BeginInvoke, and shutdown. Results
 * return in three ways: directly as a return value (Alert, Confirm), as a Task to await (Prompt,
 * ConfirmAsync, the tuning pickers), or through a callback or completion source the caller passes
 * in (GetPackID, ShowCatalogPicker, the resource dialogs, ShowCustomizeCloneDialog). Callers that
 * need the user's answer must read it from the channel their method uses.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolneNia.Blender;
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

namespace SolneNia
{
    public interface IWindow
    {
        IKeyboard Keyboard { get; set; }
        Task<string> Prompt(string caption, string default_value = null);
        bool Alert(string message, string caption = null);
        void ShowInfo(string message, string caption = null, string message_header = null);
        bool Confirm(string message, string caption = null);
        Task<bool> ConfirmAsync(string message, string caption = null);
        void Invoke(Action action);
        void BeginInvoke(Action action);
        Task BeginLoading(string caption, Action action);
        /// <summary>
        /// Nullable: true, false, or null when no result was set.
        /// </summary>
        bool? DialogResult { get; set; }
        void Close();
        void Minimize();
        IFilePickerResult GetSaveFilepath(FilePickerOptions options);
        IFilePickerResult GetOpenFilepath(FilePickerOptions options);
        IFilePickerResult GetFolderPath(FilePickerOptions options);
        ITransformDialog ShowTransformDialog();
        void ShowClipExtractorDialog(IEnumerable<AnimationItem> items, Func<AnimationItem, Task> p);
        INewAnimationDialog ShowNewAnimationDialog(AnimationPackCustomContent ac);
        /// <summary>
        /// This returns void, so the dialog's yes/no outcome can reach the caller only through tcs,
        /// which the caller can await via tcs.Task.
        /// </summary>
        void ShowCustomizeCloneDialog(CloneObjectOptions opts, TaskCompletionSource<bool> tcs);
        /// <summary>
        /// Like AddResourceDialog below, this returns void and receives its work as an Action,
        /// together with the view model that holds the dialog's values.
        /// </summary>
        void DuplicateResourceDialog(WarehouseAddResourceViewModel addResourceViewModel, Action duplicateResourceAction);
        void AddResourceDialog(WarehouseAddResourceViewModel addResourceViewModel, Action addResourceAction);
        void ConfirmDeleteResources(IEnumerable<WarehouseResourceViewModelBase> selectedResources, Action deleteSelectedResources);
        Task ShowSettings();
        void ShowBatchFixRunner(BatchResourceEditor bre, string mods);
        void ShowException(Exception ex);
        string LocalizeGameText(uint? key);
        bool LoadProject(string full_path);
        void Shutdown();
        void ShowCatalogPicker(AssetPickerViewModel avm, Func<IEnumerable<ICatalogItem>, Task<bool>> completion);
        void ShowMyCC(IResourceProvider files, string mods);
        void ShowCruiser();
        void OpenWebpage(string url);
        void ShowMergePackageDialog();
        void ShowUnmergePackageDialog();
        void ShowExtractTuningDialog(IEnumerable<TuningMetadata> xd);
        void ShowHashGeneratorDialog();
        void ShowAboutDialog();
        void ShowEventLog();
        ViewModelBase ViewModel { get; }
        void ShowStringTableLookup();
        /// <summary>
        /// The chosen PackID arrives only through success_callback, because the method itself
        /// returns void.
        /// </summary>
        void GetPackID(Action<PackID> success_callback);
        void ShowScreenshotManager();
        void ShowColorPalette();
        void ShowTrayManager();
        Task<bool> PickTuningInstance(IEditorPickerViewModel dlg_model);
        Task<string> GetNewTuningName(string name);
        Task AddTuningDialog(NewTuningDocumentViewModel vm);
        Task<bool> PickTuningImage(ImagePickerViewModel dlg_model);
        void SetClipboard(string v);
        string GetClipboard();
        void ShowBlenderInfo(string message, string caption, BlenderUtilities blenderUtilities);
        void ShowCheatConsole();
    }
}
