/*
 * Represents one resource pointer of a package as a warehouse row. It exposes the pointer as the
 * row's key and reports the pointer's decompressed size. It takes the window, the package and the
 * import and export commands from the owning package view model. It can also list every tuning
 * resource of that package as text.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using System.Linq;
using System.Text;
using System.Windows.Input;

namespace SolneNia.ViewModels.Warehouse;

public class WarehouseResourceViewModel : WarehouseResourceViewModelBase
{
    private WarehousePackageViewModel parent;
    private IDBPFResourcePointer pointer;

    public WarehouseResourceViewModel(IDBPFResourcePointer pointer, WarehousePackageViewModel parent)
    {
        this.pointer = pointer;
        this.parent = parent;
    }

    public override IWindow Window
        => parent.Window;

    /// <summary>
    /// Type and group print as 8 hex digits and the instance as 16, so type 1, group 0 and instance
    /// 255 give "00000001-00000000-00000000000000FF".
    /// </summary>
    public string PreviewText
        => $"{Key.Type:X8}-{Key.Group:X8}-{Key.Instance:X16}";

    public ICommand ImportResourceCommand
        => parent.ImportResourceCommand;

    public ICommand ExportResourceCommand
        => parent.ExportResourceCommand;

    public string LocalTuningInstances
    {
        get
        {
            // Rebuilt on each read from the parent's current resources, sorted by display name.
            // Each line is the instance in decimal followed by an XML comment holding the display
            // name, ended by CRLF.
            var tunings = parent.Resources.Where(x => x.IsTuning).ToArray();
            var builder = new StringBuilder();
            foreach (var item in tunings.OrderBy(x => x.DisplayName))
            {
                builder.AppendFormat("{0}<!--{1}-->\r\n", item.Key.Instance, item.DisplayName);
            }
            return builder.ToString();
        }
    }

    public override IResourceKey Key 
        => pointer;

    public override IDBPFPackage Package
        => parent.Package;

    public IDBPFResourcePointer PackageEntry
        => pointer;

    /// <summary>
    /// Reports the size after decompression, not the stored size of the entry.
    /// </summary>
    public override uint Filesize
        => pointer.SizeDecompressed;
}
