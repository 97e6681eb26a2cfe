using SolneNia.UI.Warehouse;

namespace BRADATO
{
    /// <summary>
    /// A row view of the property grid: it shows and edits the property field it is given, and
    /// lets go of it when given null.
    /// </summary>
    public interface PropertyGridCellBase
    {
        PropertyField PropertyField { set; }
    }
}
