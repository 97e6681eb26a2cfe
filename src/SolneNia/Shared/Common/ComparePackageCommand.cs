/*
 * Registers the "package.compare" cheat code for packages. When the document has a warehouse, it
 * asks the warehouse to compare its contents; without one the command does nothing.
 */
using SolneNia.ViewModels;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("package.compare", Flags = CheatCodeFlags.Package, Description = "Exports all resources in the package as text files to a folder with the same name of the package. File names are sequential by type. Useful when using a diff tool to compare similar packages to find the difference.", MenuDeprecatedMessage = new[] { "menu_tools", "menu_tools_package", "editor_export_all_text_compare" })]
    public class ComparePackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d.Warehouse != null)
            {
                d.Warehouse.CompareContents();
            }
        }
    }
}
