using SolneNia.UI.Warehouse;

namespace BRADATO
{
    /// <summary>
    /// A property grid cell: the outline hands it the field it shows, and takes it back (null)
    /// when its row goes away.
    /// </summary>
    public interface PropertyGridCellBase
    {
        PropertyField PropertyField { get; set; }
    }
}
