/*
 * Game-pack filter options for the picker: GetPacks yields an any-pack entry followed by one entry
 * per pack in the sorter's order, and each pack entry passes only items from that pack.
 */
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared.ViewModels.Core;

public class GamePackChoiceViewModel(SolneNia.Data.IO.BuyBuild.PackID pack_id, string name = null)
    : CloneListFilter<SolneNia.Data.IO.BuyBuild.PackID>(pack_id, name)
{
    /// <summary>
    /// Sentinel that stands for any pack; Filter lets every item through when Value equals it.
    /// </summary>
    private const SolneNia.Data.IO.BuyBuild.PackID AnyPack = (SolneNia.Data.IO.BuyBuild.PackID)(-1);

    public static IEnumerable<GamePackChoiceViewModel> GetPacks()
    {
        var sorted = SolneNia.Data.IO.BuyBuild.PackIDSorter.GetPackIDsSorted();
        var none = AnyPack;
        yield return new GamePackChoiceViewModel(none, "clone_filter_all");
        foreach (var pack in sorted)
        {
            // The localization key is "PackID_" followed by the enum value's name.
            yield return new GamePackChoiceViewModel(pack, $"PackID_{pack}");
        }
    }

    public override bool Filter(SolneNia.ViewModels.ICatalogItem item)
    {
        if (Value == AnyPack)
            return true;
        return item.PackID == Value;
    }

    /// <summary>
    /// The icon is looked up in the pack icon cache for this entry's pack, using the app's global
    /// files.
    /// </summary>
    public override IBitmap Icon => SolneNia.Core.PackIconCache.GetIcon(AppModel.Instance.GlobalFiles, Value);

    /// <summary>
    /// Without a key, the enum name is split on underscores and its last segment is passed to
    /// SplitCamelCase. Entries from GetPacks always carry a key, so they take the Localization
    /// branch.
    /// </summary>
    public override string DisplayName => string.IsNullOrEmpty(NameKey)
        ? SolneNia.Util.StringUtil.SplitCamelCase(Value.ToString()
            .Split('_').LastOrDefault())
        : Localization.Get(NameKey);

    /// <summary>
    /// Every value defined in the PackID enum, read once when the class initializes.
    /// </summary>
    public static SolneNia.Data.IO.BuyBuild.PackID[] ValidPackIds = System.Enum.GetValues(typeof(SolneNia.Data.IO.BuyBuild.PackID))
        .Cast<SolneNia.Data.IO.BuyBuild.PackID>()
        .ToArray();
}
