/*
 * Writes each resource of the warehouse's package as its own file into a folder beside the
 * package. The folder name is the package filename with ".package" replaced by ".loose".
 */
using SolneNia.ViewModels.Warehouse;
using System;
using System.IO;

namespace SolneNia.Shared.Common
{
    public class ExportResourcesToEALooseFormat : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d.Warehouse != null)
            {
                var pkg = d.Warehouse.Package;
                var vm = new WarehousePackageViewModel(d.Window, pkg);

                string folderpath = pkg.Filename.Replace(".package", ".loose");
                if (!Directory.Exists(folderpath))
                {
                    Directory.CreateDirectory(folderpath);
                }

                foreach (var warehouseResource in vm.Resources)
                {
                    // The name is group!instance.type in zero-padded lower-case hex. For example,
                    // group 0, instance 0x1A and type 0x034AEECB give
                    // 0x00000000!0x000000000000001a.0x034aeecb.
                    string filename = $"0x{warehouseResource.Key.Group:x8}!0x{warehouseResource.Key.Instance:x16}.0x{warehouseResource.Key.Type:x8}";
                    // File.Create overwrites an existing file of the same name, so running the
                    // command again replaces earlier exports.
                    using (var fs = File.Create(Path.Combine(folderpath, filename)))
                    {
                        warehouseResource.Data.Write(fs);
                    }
                }
            }
        }
    }
}
