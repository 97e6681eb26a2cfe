using System.Collections.Generic;
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using System.Threading.Tasks;
using SolneNia.Resources;

namespace SolneNia.Shared
{
    public class UpdateMakeupBatchFix : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_UpdateMakeupBatchFix";

        public override IEnumerable<uint> ResourceTypes => new[] { CASPartResource.TypeId };

        /// <summary>
        /// Makeup body types exposed for callers; this class itself shows no processing of its own.
        /// </summary>
        public static BodyType[] AffectedBodyTypes => new[]
        {
            BodyType.Blush,
            BodyType.Eyeliner,
            BodyType.Eyeshadow,
            BodyType.Facepaint,
            BodyType.Lipstick
        };

        public override int FixVersion => 1;

        /// <summary>
        /// The user must confirm a size-increase warning before the fix runs.
        /// </summary>
        public override Task<bool> ConfirmWarnings(IWindow window, string path)
        {
            return window.ConfirmAsync(string.Format(Strings.BatchFix_SizeIncrease_Warning, path), Strings.BatchFix_UpdateMakeupBatchFix);
        }
    }
}
