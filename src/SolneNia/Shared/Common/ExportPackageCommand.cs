/*
 * Asks the document's warehouse to extract its contents; when the document has no warehouse, the
 * command does nothing.
 */
using SolneNia.ViewModels;

namespace SolneNia.Shared.Common
{
    public class ExportPackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d.Warehouse != null)
            {
                d.Warehouse.ExtractContents();
            }
        }
    }
}
