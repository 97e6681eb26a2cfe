using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels;
using SolneNia.ViewModels.MyCC;

namespace SolneNia.Shared.ViewModels.Batch
{
    /// <summary>
    /// A menu entry that opens the batch fix runner for one editor. Run with a folder of the
    /// custom-content tree as its parameter, the runner starts on that folder.
    /// </summary>
    public class BatchFixMenuItemViewModel : MenuItemViewModel
    {
        public BatchFixMenuItemViewModel(BatchResourceEditor editor)
        {
            Text = editor.MenuText;
            Command = new GenericUserCommand(x => AppModel.Instance.HomeWindow.ShowBatchFixRunner(editor, (x as ModFolderViewModel)?.Path));
        }
    }
}
