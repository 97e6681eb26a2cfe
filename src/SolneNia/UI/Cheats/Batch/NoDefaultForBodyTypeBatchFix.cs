/*
 * Clears the default-for-body-type flags on CAS parts that are not EA's own. ProcessResources
 * fetches each CAS part handle and keeps parts whose IsEAInstance is false and that have
 * DefaultForBodyType, DefaultForBodyTypeFemale or DefaultForBodyTypeMale set. It then sets all
 * three flags to false on them. needs_modification reports whether any part matched.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.UI.Cheats.Batch
{
    public class NoDefaultForBodyTypeBatchFix : BatchResourceEditorOld
    {
        public override IEnumerable<uint> ResourceTypes => new uint[] { CASPartResource.Type };

        public override string TitleText => "BatchFix_NoDefaultForBodyTypeCheatCode";

        public static ulong[] EADefaults = new ulong[] { 37676, 37518, 44674, 59635, 43673, 43674, 43680, 43675, 59636, 43677, 43678, 43679, 50122, 57925, 42928, 42929, 42930, 42931, 57926, 42933, 42934, 42935, 27816, 59647, 35625, 35626, 35627, 35628, 59648, 35630, 35631, 35632, 22018, 22069, 40856, 24433, 51601, 27056, 51602, 27057, 27058, 51603, 51604, 27059, 51605, 27060, 51606, 51607, 27061, 27062, 51608, 27063, 51609, 51610, 6977, 59212, 11552, 12331, 11553, 59215, 11554, 59216, 12332, 59217, 59218, 12333, 12334, 59219, 12335, 59220, 59221, 10967, 6543, 24425, 32254, 24740, 57269, 27039, 57270, 27040, 27041, 57271, 57272, 27042, 57273, 27043, 57274, 57275, 27044, 27045, 57276, 27046, 57277, 57278, 51611, 27047, 51612, 27048, 27049, 51613, 51614, 27050, 51615, 27051, 51617, 51618, 27052, 27053, 51619, 27054, 51620, 51621, 8860, 50366, 33186, 33187, 33188, 50369, 33189, 50370, 33190, 50371, 50372, 33191, 33192, 50373, 33193, 50374, 50375, 6563, 6562 };

        /// <summary>
        /// The handles are expected to be CAS parts only, matching ResourceTypes, because each one
        /// is fetched as CASPartResource.
        /// </summary>
        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // The query is lazy, so every use below re-runs it and fetches each resource again;
            // the loop clears the flags on whatever instances FetchResource returns on
            // that pass.
            IEnumerable<CASPartResource> has_wrong_default = from res in (from r in resource_handles
                                                                          select new { r, c = p.FetchResource<CASPartResource>(r) })
                                                             let body_type = res.c.BodyType
                                                             let is_default = res.c.PartFlags.DefaultForBodyType
                                                             let wrong_default = EADefaults.Contains(res.r.Instance) ? !is_default : is_default
                                                             where !res.c.IsEAInstance()
                                                             where res.c.PartFlags.DefaultForBodyType || res.c.PartFlags2.DefaultForBodyTypeFemale || res.c.PartFlags2.DefaultForBodyTypeMale
                                                             select res.c;

            // Any() stops at the first match, so this pass fetches resources only up to the first
            // part that qualifies. The flag is true exactly when at least one non-EA part has one
            // of the three flags set.
            needs_modification = has_wrong_default.Any();

            foreach (var default_part in has_wrong_default)
            {
                // All three flags are cleared together. For example, a custom part with only
                // DefaultForBodyTypeMale set passes the filter and ends with all three false. A
                // part with none of the flags set is never yielded, so it is left untouched.
                default_part.PartFlags.DefaultForBodyType = false;
                default_part.PartFlags2.DefaultForBodyTypeFemale = false;
                default_part.PartFlags2.DefaultForBodyTypeMale = false;
            }
        }
    }
}
