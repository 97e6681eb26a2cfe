using SolneNia.Data;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.Util;

namespace BRADATO
{
    /// <summary>
    /// The game's world files (".world" packages) under the game folder, each opened once as a
    /// resource provider when first listed.
    /// </summary>
    public static class WorldQuery
    {
        private static PackageResourceProvider[] worlds;

        public static IEnumerable<PackageResourceProvider> Worlds =>
            worlds ??= FileUtil.EnumerateFiles(AppModel.Instance.CurrentGamePath, "*.world")
                .Select(file => new PackageResourceProvider(new DBPFPackage(file)))
                .ToArray();
    }
}
