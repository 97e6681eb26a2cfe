/*
 * A string-table entry named by its hex key and text, adding nothing to its base.
 */
namespace SolneNia.TuningEditor.Data;

public class StringTableEntryReference : TunableReferenceItem
{
}
