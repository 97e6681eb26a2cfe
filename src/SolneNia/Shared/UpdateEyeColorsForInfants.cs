/*
 * Makes every human eye-color CAS part available to infants by setting its infant age flag, and
 * marks the package modified only for parts that lacked the flag.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared
{
    public class UpdateEyeColorsForInfants : BatchResourceEditor
    {
        public override string TitleText => "BatchFix_FixInfantEyes";

        public override IEnumerable<uint> ResourceTypes => new[] { CASPartResource.Type };

        public override int FixVersion => 1;

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (var eyeColorRes in ctx.Resources<CASPartResource>().Where(x => x.BodyType == BodyType.Eyecolor && x.Species == Species.Human))
            {
                // Parts already flagged for infants are left untouched, so a package that needs no
                // change is not reported as modified.
                if (!eyeColorRes.AgeGender.Infant)
                {
                    eyeColorRes.AgeGender.Infant = true;
                    ctx.Modified = true;
                }
            }
        }
    }
}
