/*
 * Runs a batch fix over the CAS part resources in a package. Hair parts are grouped by prototype
 * ID, and each group is opened in a CASStandalone editor. When any part of any LOD uses the
 * Simglass shader, the selected swatch's normal map image is replaced with the data of a fixed
 * blank DST image from the global files. needs_modification reports whether at least one swatch
 * was changed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.ViewModels.MyCC.Batch {
    public class FixPetsPatchGlassHair : BatchResourceEditorOld {
        private DSTImageResource blank;

        public override string TitleText => "BatchFix_FixPetsPatchGlassHair";

        public override IEnumerable<uint> ResourceTypes => new[] {CASPartResource.Type};

        /// <summary>
        /// The blank image is looked up on first access and then reused for every later hair in
        /// this instance.
        /// </summary>
        public DSTImageResource Blank {
            get {
                if (blank == null) blank = AppModel.Instance.GlobalFiles.Find(DSTImageResource.Type, 0xAF3352EB74DA3FA7).Data<DSTImageResource>();

                return blank;
            }
        }

        /// <summary>
        /// Every handle is fetched as a CASPartResource. A failed fetch is not caught here and ends
        /// the whole call.
        /// </summary>
        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification) {
            var hairs = resource_handles.Select(x => {
                                 return p.FetchResource<CASPartResource>(x);
                             })
                             .Where(casp => { return casp.BodyType == BodyType.Hair; })
                             .GroupBy(x => { return x.PrototypeId; }).ToArray();

            needs_modification = false;
            foreach (var hair in hairs) {
                // Each prototype group gets its own editor, which is disposed once that group is
                // done.
                using (var winAddToStore = new CASStandalone(AppModel.Instance.HomeWindow,
                           AppModel.Instance.GlobalFiles, p,
                           hair.Key)) {
                    if (winAddToStore.Lods.Any(x => { return x.Parts.Any(y => { return y.Geometry?.Shader == ShaderType.Simglass; }); })) {
                        var swatch = winAddToStore.SelectedCASSwatch.Textures.FirstOrDefault(x => { return x.ShaderField == ShaderField.NormalMap; });
                        // Glass hair whose selected swatch has no normal map texture is left
                        // untouched.
                        if (swatch == null) continue;
                        swatch.MakeLocal(!winAddToStore.IsOverride);
                        swatch.Image.Data = Blank.Data.Copy();
                        needs_modification = true;
                    }
                }
            }
        }
    }
}
