/*
 * Presents one texture of a colour-blended terrain swatch by the resource key given to its
 * constructor: the image is read from the global source under that key, and that key alone is
 * reported as Key.
 */
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Objects;

namespace SolneNia.ViewModels.Generic
{
    /// <summary>
    /// ColorBlendedTerrain texture which is placed inside a <see cref="Sims4SwatchContent"/> model.
    /// </summary>
    /// <seealso cref="SolneNia.ViewModels.Generic.Sims4SwatchTextureBase" />
    public class CBTSims4SwatchTexture : ObjectTextureViewModel
    {
        private ColorBlendedTerrainResource cbt;
        private ResourceKey t;

        public CBTSims4SwatchTexture(ObjectMeshItem mesh, ShaderData shader, MaterialSetEntry entry, ColorBlendedTerrainResource cbt, ResourceKey tx)
            : base(mesh, shader, entry)
        {
            this.cbt = cbt;
            this.t = tx;
        }

        public override Sims4Image Image => this.GlobalSource.Find(t).Data<DSTImageResource>();

        public override IResourceKey Key => t;

        /// <summary>
        /// Local only when the package being edited holds the key itself; a texture found only in
        /// the global source counts as not local.
        /// </summary>
        public override bool IsLocal => this.LocalPackage.FindKey(t) != null;
    }
}
