using SolneNia.UI.Core;

namespace SolneNia.UI.Cheats.Batch
{
    /// <summary>
    /// Runs one batch fix over a mods folder, keeping backups in a second folder.
    /// </summary>
    public partial class BatchResourceRunnerWindow : BRADATOWindow
    {
        public BatchResourceRunnerWindow(BatchResourceEditor editor)
        {
            InitializeComponent();
            Title = Localization.Get(editor.TitleText);
            DataContext = new BatchFixRunner(this) { Editor = editor };
        }
    }
}
