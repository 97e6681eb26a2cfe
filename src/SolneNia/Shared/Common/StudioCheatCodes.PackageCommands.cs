/*
 * Editor commands that each act on the open document through Run(document, args). Most of them
 * first check for a package, a warehouse or a fitting view model, and either alert or return when
 * it is missing. They read resources from the warehouse or package source, rigs from an object
 * view model, or materials reached through model LODs, change them in place and report a count or
 * a done message. The profiler commands share the static DBPFPackage.ProfileResourceAllocations
 * flag and the DBPFPackage.Profiler reference list: start and stop set the flag, and the usage
 * check lists references still alive after a collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using Autofac.Features.AttributeFilters;
using Microsoft.Win32;
using SolneNia.Core;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.ViewModels.Objects;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.Common
{
    public class RestoreTuningCommentsCommand : StudioPackageCommand
    {
        /// <summary>
        /// Being async void, this returns to the caller at the await, so the caller cannot wait for
        /// documenting to finish or catch its exceptions.
        /// </summary>
        public override async void Run(StudioDocumentModel d, params string[] args)
        {
            var wh = d.Warehouse;
            var doc = new TuningDocumenter();
            // The setting is read once, before the work starts, so a change made while documenting
            // runs does not affect this run.
            doc.IncludeTuningClass = AppModel.Instance.Settings.TuningPreferences.IncludeClassNamesInComments;

            // With no warehouse nothing happens, and no alert is shown.
            if (wh != null)
            {
                // wait for documenter to finish
                await d.Window.BeginLoading("Documenting tuning resources...", () =>
                {
                    // Only XML resources whose parsed data is a TuningResourceBase are collected,
                    // into an array taken inside the loading callback, and are documented in one
                    // call.
                    var resources = wh.Resources.Where(x => x.IsXml).Select(x => x.Data).Where(x => x is TuningResourceBase).Cast<TuningResourceBase>().ToArray();

                    doc.DocumentInstanceNode(resources);

                    // The done alert is queued on the window with BeginInvoke instead of being
                    // shown directly from inside the loading callback.
                    d.Window.BeginInvoke(() =>
                    {
                        d.Window.Alert(Strings.generic_done);
                    });
                });
            }
        }
    }

    public class OptimizeTuningXmlPackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d?.Warehouse == null) return;

            // Each XML resource is handled on its own; if parsing or saving one throws, the
            // exception is shown and the loop moves on to the next.
            foreach (var res in d.Warehouse.Resources)
            {
                if (res.IsXml)
                {
                    try
                    {
                        // The stored text is turned into UTF-8 bytes so XDocument can load it from
                        // a stream.
                        using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(res.XmlData.XmlText)))
                        using (var msWrite = new MemoryStream())
                        {
                            var doc = System.Xml.Linq.XDocument.Load(ms);

                            // remove comments
                            doc.DescendantNodes().Where(x => x is System.Xml.Linq.XComment).Cast<System.Xml.Linq.XComment>().ToList().ForEach(x => x.Remove());

                            // DisableFormatting writes the tree with no indentation, so the
                            // stripped document is saved compactly.
                            doc.Save(msWrite, System.Xml.Linq.SaveOptions.DisableFormatting);
                            // Saving to a stream writes a UTF-8 byte order mark, which decodes to
                            // U+FEFF at the start of the string and is trimmed before the text is
                            // stored back.
                            res.XmlData.XmlText = Encoding.UTF8.GetString(msWrite.ToArray()).TrimStart('\uFEFF');
                        }
                    }
                    catch (Exception e)
                    {
                        d.Window.ShowException(e);
                    }
                }
            }
        }
    }

    public class FixCASSlotRaysPackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // Only the first CAS part in the package serves as the reference for every geometry
            // resource; without one, the command returns with no alert.
            var cpf = d?.PackageSource?.FindAllByType(CASPartResource.Type)?.Select(x => x.Data<CASPartResource>())?.FirstOrDefault();
            if (cpf == null) return;

            foreach (var res in d.PackageSource.FindAllByType(GeometryResource.Type).Select(x => x.Data<GeometryResource>()))
            {
                // Each geometry resource in the package is adjusted against that single CAS part
                // and the application's global files.
                res.AdjustSlotRays(cpf, d.App.GlobalFiles, false, true);
            }

            d.Window.Alert(Strings.generic_done);
        }

    }

    public class GlassShaderPackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // Only the LOD lists of the first CAS part are followed; geometry that part does not
            // reference keeps its shader.
            var cpf = d.PackageSource.FindAllByType(CASPartResource.Type).Select(x => x.Data<CASPartResource>()).FirstOrDefault();
            if (cpf == null) return;

            int n = 0;
            foreach (var lod in cpf.Lods)
            {
                foreach (var geoKey in lod.LodModels)
                {
                    // Keys missing from the package are skipped and not counted. A key listed
                    // under two LODs is counted twice, so 3 LODs with 2 found models each report
                    // 6.
                    var result = d.PackageSource.Find(geoKey);
                    if (result != null)
                    {
                        result.Data<GeometryResource>().Shader = ShaderType.Simglass;
                        n++;
                    }
                }
            }

            d.Window.Alert(string.Format(Strings.tools_cas_shader_simglass_complete, n));
        }
    }

    public static class PackageCommandExtensions
    {
        /// <summary>
        /// For each class in WarehouseResourceClassMap whose type is assignable to T, this reads
        /// that class's resource key and fetches every resource of that key as that class. Each
        /// fetched resource is then passed to the action.
        /// </summary>
        public static void LoopResources<T>(this IDBPFPackage p, Action<T> action)
        {
            foreach (var type in WarehouseResourceClassMap.Instance.Types.Where(x => typeof(T).IsAssignableFrom(x.Type)).Select(x => x.Type))
            {
                // Each matched class must expose a public static field named Type holding a uint;
                // otherwise GetField or the unboxing cast throws here.
                uint key = (uint)type.GetField("Type").GetValue(null);

                foreach (var res in p.FindAllByType(key))
                {
                    // If two matched classes share the same key, the same resources are fetched
                    // and passed to the action once per class.
                    T typed = (T)p.FetchResource(type, res);
                    action(typed);
                }
            }
        }
    }

    [StudioCheatCode("studio.exportall", Flags = CheatCodeFlags.Package, Description = "Exports all meshes and textures from a package. Meshes are extracted as .blends instead of binary. Used in conjunction with studio.importall.", MenuDeprecatedMessage = new [] { "menu_tools", "Studio", "editor_export_all" })]
    public class ExportAllStudioTab : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            // A missing package and a view model other than the catalog both produce the same
            // alert.
            if (doc.Package == null || !(doc.StudioViewModel is CatalogSims4CustomContent))
            {
                doc.Window.Alert(Strings.tools_error_must_have_an_open_package);
                return;
            }

            (doc.StudioViewModel as CatalogSims4CustomContent).Batch.ExecuteBatchExport(null);
        }
    }

    [StudioCheatCode("slots.count", Flags = CheatCodeFlags.Package, Description = "Counts all deco slots in a package grouped by slot size.", MenuDeprecatedMessage = new[] { "Studio", "editor_rig_slots" })]
    public class CountSlotsCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            if (doc.Package == null)
            {
                doc.Window.Alert(Strings.tools_error_must_have_an_open_package);
                return;
            }

            // Any other view model has no rigs to count, so the command returns.
            if (!(doc.StudioViewModel is ObjectCustomContentViewModel m))
                return;

            var sb = new StringBuilder();

            int idx = 1;
            foreach (var rig in m.Rigs)
            {
                // Rigs are numbered from 1 in the report, in the order m.Rigs yields them.
                sb.AppendLine(string.Format(Strings.tools_slot_count_model_header_number, idx));

                // Only decorative bones whose slot is a ContainerSlot are counted, grouped by
                // ContainerSize in ascending order.
                var groupedSlots = rig.Bones.Where(x => DecoBoneSlot.Is(x.Bone)).Select(x => x.Slot.Slot).OfType<ContainerSlot>().GroupBy(x => x.ContainerSize).OrderBy(x => x.Key).ToArray();

                // The total restarts at zero for each rig, so every rig section reports only its
                // own slots.
                int globalCount = 0;
                foreach (var grp in groupedSlots)
                {
                    // A size other than 1, 2 or 3 keeps the empty name; two slots of size 4 print
                    // as ": 2" and still add to the total.
                    string name = "";
                    switch (grp.Key)
                    {
                        case 1:
                            name = Strings.slot_size_small;
                            break;
                        case 2:
                            name = Strings.slot_size_medium;
                            break;
                        case 3:
                            name = Strings.slot_size_large;
                            break;
                    }

                    sb.AppendLine($"{name}: {grp.Count()}");

                    globalCount += grp.Count();
                }

                sb.AppendLine(string.Format(Strings.tools_slot_count_total_count, globalCount));
                sb.AppendLine();

                idx++;
            }

            doc.Window.Alert(sb.ToString(), Strings.tools_slot_count_title);
        }
    }

    [StudioCheatCode("slots.identity", Flags = CheatCodeFlags.Package, Description = "Un-rotates all deco slots in a package.", MenuDeprecatedMessage = new[] { "Studio", "editor_rig_slots" })]
    public class UnrotateSlotCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            if (doc.Package == null)
            {
                doc.Window.Alert(Strings.tools_error_must_have_an_open_package);
                return;
            }

            if (!(doc.StudioViewModel is ObjectCustomContentViewModel m))
                return;

            // n accumulates over all rigs and is not reset per rig.
            int n = 0;
            foreach (var rig in m.Rigs)
            {
                foreach (var slot in rig.Bones.Where(x => DecoBoneSlot.Is(x.Bone)))
                {
                    // Only slots that are not already at identity are changed and counted.
                    if (slot.Bone.Orientation != System.Numerics.Quaternion.Identity)
                    {
                        slot.Bone.Orientation = System.Numerics.Quaternion.Identity;
                        n++;
                    }
                }

                // Because n carries over between rigs, once any rig has changed a slot, every
                // later rig is synced too, even if nothing in it changed.
                if (n > 0)
                    rig.RigSync(true);
            }

            doc.Window.Alert(string.Format(Strings.tools_slot_identity_complete, n));
        }
    }

    [StudioCheatCode("slots.optimize", Flags = CheatCodeFlags.Package, Description = "Finds and removes duplicate decorative slots (same exact position) from a package.", MenuDeprecatedMessage = new[] { "Studio", "editor_rig_slots" })]
    public class RemoveDuplicateSlotCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            if (doc.Package == null)
            {
                doc.Window.Alert(Strings.tools_error_must_have_an_open_package);
                return;
            }

            if (!(doc.StudioViewModel is ObjectCustomContentViewModel m))
                return;

            int cnt = 0;
            foreach (var rig in m.Rigs)
            {
                // Decorative bones are grouped by the string form of their absolute transform, and
                // only groups with more than one bone are kept. In each group the slot with the
                // largest ContainerSize stays and the rest are marked for deletion: three slots at
                // one spot with sizes 1, 3 and 2 keep size 3 and delete sizes 1 and 2. A duplicate
                // whose slot is not a ContainerSlot makes the cast throw.
                var toDelete = rig.Bones.Where(x => DecoBoneSlot.Is(x.Bone)).GroupBy(x => x.Bone.AbsoluteTransform.ToString()).Where(x => x.Count() > 1).Select(x => x.ToArray()).SelectMany(x => x.OrderByDescending(y => ((ContainerSlot)y.Slot.Slot).ContainerSize).Skip(1)).ToArray();
                cnt += toDelete.Length;

                // Deletion goes through the rig's selection, so every bone's selection state is
                // overwritten here and any earlier selection is lost.
                foreach (var bone in rig.Bones)
                    bone.IsSelected = toDelete.Contains(bone);
                
                rig.DeleteBoneCommand.Execute(null);
            }

            doc.Window.Alert(string.Format(Strings.tools_slot_optimize_complete, cnt));
        }
    }

    [StudioCheatCode("alphalpha", Flags = CheatCodeFlags.Package | CheatCodeFlags.Objects, Description = "Enables alpha channel in all material states of an object package.")]
    public partial class AlphalphaCheatCode : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            if (doc.Package == null)
            {
                doc.Window.Alert(Strings.tools_error_must_have_an_open_package);
                return;
            }

            if (!(doc.StudioViewModel is ObjectCustomContentViewModel m))
                return;

            foreach (var model in m.Models)
            {
                foreach (var lod in model.Lods)
                {
                    // The LOD resource may already be a loaded ModelLOD. Otherwise it is looked up
                    // by key in the package source, and LODs found neither way are skipped.
                    var file = (lod.Model.Resource as ModelLOD)
                        ?? doc.PackageSource.Find(lod.Model.Resource.Key)?.Data<ModelLOD>();

                    if (file != null)
                    {
                        foreach (var part in file.Meshes)
                            AlphaMaterial(part.Material.Resource);
                    }
                }
            }
        }

        /// <summary>
        /// A material that is neither a definition nor a set is left unchanged; a set forwards each
        /// of its entries.
        /// </summary>
        private static void AlphaMaterial(IPackedResource material)
        {
            if (material is MaterialDefinition def)
                AlphaMaterialDefinition(def);
            if (material is MaterialSet mtst)
                AlphaMaterialSet(mtst);
        }

        private static void AlphaMaterialSet(MaterialSet mtst)
        {
            foreach (var e in mtst.Entries)
                AlphaMaterialDefinition(e.Material.Resource as MaterialDefinition);
        }
    }

    [StudioCheatCode("studio.importall", Flags = CheatCodeFlags.Package, Description = "Imports all resources from a package that were exported with studio.exportall.", MenuDeprecatedMessage = new[] { "menu_tools", "Studio", "editor_import_all" })]
    public class ImportAllStudioTab : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            if (doc.Package == null || !(doc.StudioViewModel is CatalogSims4CustomContent))
            {
                doc.Window.Alert(Strings.tools_error_must_have_an_open_package);
                return;
            }

            (doc.StudioViewModel as CatalogSims4CustomContent).Batch.ExecuteBatchImport(null);
        }
    }

    [StudioCheatCode("help", Description = "Shows a list of all cheat codes.")]
    public class ListCheatCodesCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            // Listing is delegated to StudioCheatCodes.List with the current document.
            StudioCheatCodes.List(doc);
        }
    }

    public class StartResourceProfiler : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // The flag is static, so profiling applies to every package in the process until the
            // stop command clears it.
            DBPFPackage.ProfileResourceAllocations = true;
        }
    }

    public class StopResourceProfiler : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            DBPFPackage.ProfileResourceAllocations = false;
        }
    }

    public class CheckResourceUsage : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // A collection through generation 2 runs first, so the list only shows allocations
            // that are still reachable.
            GC.Collect(2);

            // Each live target is listed through its string form, one per line.
            var x = DBPFPackage.Profiler.References.Where(x => x.IsAlive).Select(x => x.Target).ToArray();
            d.Window.ShowInfo(string.Join(Environment.NewLine, x), "Resource Usage", "");
        }
    }
}
