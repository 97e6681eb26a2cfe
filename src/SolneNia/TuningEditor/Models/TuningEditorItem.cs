using System.Linq;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.TuningEditor.Models
{
    /// <summary>
    /// One tuning resource of the editor's package, with the SimData resource of the same instance.
    /// </summary>
    public class TuningEditorItem
    {
        private readonly TuningEditorModel model;
        private TuningResourceBase tuningResource;
        private SimDataResource simData;

        public TuningEditorItem(TuningEditorModel model, IDBPFResourcePointer pointer)
        {
            this.model = model;
            Pointer = pointer;
        }

        public IDBPFResourcePointer Pointer { get; }

        private IDBPFPackage Package => model.StudioDocument.Package;

        /// <summary>
        /// Read from the package once; edits go to this object, which the package saves.
        /// </summary>
        public TuningResourceBase TuningResource => tuningResource ??=
            Package.FetchResource(WarehouseResourceClassMap.Instance.GetResourceType(Pointer.Type), Pointer) as TuningResourceBase;

        /// <summary>
        /// Looked up again while the package holds none, so one added later is found.
        /// </summary>
        public SimDataResource SimData
        {
            get
            {
                if (simData == null)
                {
                    var ptr = Package.FindByTypeAndInstance(SimDataResource.Type, Pointer.Instance).FirstOrDefault();
                    if (ptr != null)
                        simData = Package.FetchResource<SimDataResource>(ptr);
                }
                return simData;
            }
        }

        public string DisplayName => TuningResource?.DisplayName;

        public string GroupName => TuningResource?.Type;
    }

    /// <summary>
    /// Hands a tuning document the XML of an editor item's tuning resource.
    /// </summary>
    public class TuningEditorItemSource : Document.ITuningDocumentSource
    {
        private readonly TuningEditorItem item;

        public TuningEditorItemSource(TuningEditorItem item)
        {
            this.item = item;
        }

        public System.Xml.Linq.XDocument Document => item.TuningResource?.Document;
    }
}
