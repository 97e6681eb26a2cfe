/*
 * Builds a text report of every animation clip in the installed game, grouped by the file or
 * package each clip came from. A deferred LINQ query turns each clip header resource into its clip
 * name and a shortened source path, then groups by that path. The query only runs when the loading
 * task enumerates it, so resource lookups and clip decoding happen inside the loading work. A
 * continuation on that task shows either the exception or the finished text, and it marshals
 * either one back through the window's invoke.
 */
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Resources;
using SolneNia.ViewModels.Animation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("list.animations", Flags = CheatCodeFlags.List, Description = "Generates a list of all animations in the game.", MenuDeprecatedMessage = new[]
    {
        "menu_tools_generate_list",
        "menu_tools_generate_list_animations"
    })]
    public class AnimationListPackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var stb = new StringBuilder();
            var dt0 = DateTime.Now;

            // Only filetable and package handles carry a source, so any other handle type falls
            // into the group with an empty key.
            var clipRs =
                from clipR in AppModel.Instance.GameFiles.FindAllByType(ClipHeaderResource.Type)
                let fh = clipR as FiletableResourceProvider.FiletableResourceHandle
                let ph = clipR as PackageResourceProviderBase.PackageResourceHandle
                let clipH = clipR.Data<ClipHeaderResource>()
                select new
                {
                    clipH.ClipName,
                    src = (fh?.Source ?? ph?.PackageName ?? "")
                        .Replace(AppModel.Instance.Settings.GamePath, "")
                        .Replace(AppModel.Instance.Settings.SimsDocumentsPath, "")
                        .Replace(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(AppModel.Instance.Settings.GamePath), TheDraneto.PacksFolder), "")
                } into x
                group x by x.src;

            d.Window.BeginLoading(Strings.generic_loading, () =>
            {
                // Groups are sorted by source path and clips by name inside each group, so the
                // output is stable from run to run.
                foreach (var clipR in clipRs.OrderBy(x => x.Key))
                {
                    // Each group is printed as a bracketed header, then its clip names one per
                    // line, then a blank line as a separator.
                    stb.AppendLine($"[{clipR.Key}]");
                    foreach (var clip in clipR.OrderBy(x => x.ClipName))
                        stb.AppendLine(clip.ClipName);

                    stb.AppendLine();
                }
            }).ContinueWith(t =>
            {
                // The StringBuilder is shown only when the task completed without an exception, so
                // a failure never displays a partial list.
                if (t.Exception != null)
                {
                    d.Window.BeginInvoke(() =>
                    {
                        d.Window.ShowException(t.Exception);
                    });
                }
                else
                {
                    var dt1 = DateTime.Now;

                    d.Window.BeginInvoke(() =>
                    {
                        d.Window.ShowInfo(stb.ToString(), "Animation List");
                    });
                }
            });
        }
    }
}
