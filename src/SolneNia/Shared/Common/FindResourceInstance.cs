/*
 * Searches every .package file under the Mods folder, plus the global files, for resources with a
 * given instance id, and lists where each match came from. The id comes from the first argument
 * or, when there is none, from a prompt. It is read as decimal first and as hexadecimal second.
 * Package matches are listed by package name and file-table matches by their source, one per line.
 */
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Resources;
using SolneNia.ViewModels;
using System;
using System.IO;
using System.Text;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("resource.find", Flags = CheatCodeFlags.ModsFolder, Description = "Locates the package containing a particular instance id in the Mods folder. ex. \"resource.find 123456789\". Can be useful when a lastException.txt contains a resource instance of a piece of broken content.", MenuDeprecatedMessage = new[] { "menu_content_management", "menu_troubleshooting", "menu_tools_cc_misc_find_resouce" })]
    public class FindResourceInstance : StudioPackageCommand
    {
        public override async void Run(StudioDocumentModel d, params string[] args)
        {
            CompositeResourceProvider composite = new CompositeResourceProvider();
            // AllDirectories includes packages in every subfolder of the Mods folder.
            foreach (var target in Directory.EnumerateFiles(AppGlobals.EAModsFolder, "*.package", SearchOption.AllDirectories))
            {
                composite.Add(new PackageResourceProvider(target));
            }

            composite.Add(AppModel.Instance.GlobalFiles);

            string input = args.Length > 0 ? args[0] : await d.Window.Prompt("Enter the id of the resource you are looking for.");

            ulong instance = 0;
            // Decimal is tried first, so an input of 10 means ten, not sixteen; only text that
            // fails decimal parsing falls back to hex.
            if (!ulong.TryParse(input, out instance))
            {
                try
                {
                    // TrimStart strips any leading run of 0, x or X characters, so 0x1F and 1F
                    // both give 31.
                    instance = Convert.ToUInt64(input.TrimStart(new[] { '0', 'x', 'X' }), 16);
                }
                catch
                {
                    d.Window.Alert("Please enter a valid decimal or hexadecimal number.");
                    return;
                }
            }

            StringBuilder msg = new StringBuilder();
            // A resource handle of any other kind adds no line to the list.
            foreach (var resource in composite.FindAllByInstance(instance))
            {
                if (resource is PackageResourceProviderBase.PackageResourceHandle pkgresource)
                {
                    msg.AppendLine($"{pkgresource.PackageName}");
                }
                else if (resource is FiletableResourceProvider.FiletableResourceHandle filetableResource)
                {
                    msg.AppendLine($"{filetableResource.Source}");
                }
            }

            // The info window is shown even when nothing matched, with an empty list; the parsed
            // instance is placed in the title.
            d.Window.ShowInfo(msg.ToString(), string.Format(Strings.tools_find_resource_complete, instance));
        }
    }
}
