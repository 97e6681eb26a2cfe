/*
 * Reference item for a CAS part; it adds nothing to TunableReferenceItem.
 */
namespace SolneNia.TuningEditor.Data
{
    public class CASPartReference : TunableReferenceItem
    {
    }
}
