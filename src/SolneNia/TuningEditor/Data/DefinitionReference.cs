/*
 * Adds a thumbnail preview to a tunable reference, found among the global files by its instance.
 */
using SolneNia.Data.IO.Images;
using SolneNia.Shared;

namespace SolneNia.TuningEditor.Data;

public class DefinitionReference : TunableReferenceItem
{
    public Sims4Image? Preview
    {
        get
        {
            // Instance must hold a plain decimal number, because ulong.Parse throws on anything
            // else.
            return AppModel.Instance.GlobalFiles.Find(BuyBuildThumbnailResource.Type, ulong.Parse(Instance))
                ?.Data<BuyBuildThumbnailResource>();
        }
    }
}
