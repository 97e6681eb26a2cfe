/*
 * Asks for a folder, opens every .package file beneath it, and reports each rig whose bone count
 * is above RigResource.MAX_BONES. A merged package is split into one subset per manifest entry, so
 * each inner package is reported under its own name. A file that fails to load is logged and
 * listed as unreadable, and the scan continues. The report opens in the home window once all files
 * have been scanned.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("slot195", Description = "Finds packages with more slots than the game supports (180). At the time the max seemed to be 195, but EA confirmed it is actually 180.", MenuDeprecatedMessage = new[]
    {
        "menu_content_management",
        "menu_troubleshooting",
        "menu_tools_cc_misc_find_slot_unsupported"
    })]
    [StudioCheatCode("slot180", Description = "Finds packages with more slots than the game supports (180)", MenuDeprecatedMessage = new[]
    {
        "menu_content_management",
        "menu_troubleshooting",
        "menu_tools_cc_misc_find_slot_unsupported"
    })]
    public class Slot195 : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var dlg = FilePickerOptions.Folder();
            // Path.Combine with a single argument returns that path as it is.
            dlg.DefaultFilepath = Path.Combine(AppModel.Instance.Settings.SimsDocumentsPath);
            dlg.Caption = "Select a folder";
            var dr = AppModel.Instance.HomeWindow.GetFolderPath(dlg);
            if (dr.Result)
            {
                var sb = new StringBuilder();
                foreach (var f in Directory.EnumerateFiles(dr.FolderPath, "*.package", SearchOption.AllDirectories))
                {
                    // Removing the chosen folder from the path leaves a relative name for the
                    // report.
                    var shortName = f.Replace(dr.FolderPath, "");
                    try
                    {
                        var p = new DBPFPackage(f);

                        if (p.IsMerged)
                        {
                            foreach (var mpi in p.Manifest.EnumeratePackages())
                            {
                                var pb = new DBPFPackageSubset(p, mpi);
                                CheckPackage(sb, $"[MERGED PACKAGE] {shortName}{Path.DirectorySeparatorChar}{mpi.Name}", pb);
                            }
                        }
                        else
                        {
                            CheckPackage(sb, shortName, p);
                        }
                    }
                    catch (Exception ex)
                    {
                        BRADATOLog.Instance.Log(ex);

                        sb.AppendLine($"Unable to read package: {shortName}\n");
                    }
                }

                (AppModel.Instance.HomeWindow).ShowInfo(sb.ToString(), $"Packages with more than {RigResource.MAX_BONES} bones");
            }
        }

        // Adds one line for each rig in the package whose bone count is strictly greater than the
        // limit. A package with several such rigs therefore gets several lines.
        private static void CheckPackage(StringBuilder sb, string shortName, IDBPFPackage p)
        {
            foreach (var rig in p.FindAllByType(RigResource.Type).Select(x => p.FetchResource<RigResource>(x)))
            {
                if (rig.Bones.Count > RigResource.MAX_BONES)
                    sb.AppendLine($"Package: {shortName} has {rig.Bones.Count} bones.\n");
            }
        }
    }
}
