/*
 * Opens the home window's batch fix runner with a new editor of type T; the document and any
 * arguments are not used.
 */
using SolneNia;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared.Common
{
    public class BatchFixPackageCommand<T> : StudioPackageCommand where T : BatchResourceEditor, new()
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            App.HomeWindow.ShowBatchFixRunner(new T(), null);
        }
    }
}
