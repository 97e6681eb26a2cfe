/*
 * Reads a text file the user picks and treats each whitespace-separated token longer than eight
 * characters as a hexadecimal instance id. Every DST image resource with that id in the game files
 * is copied into the open package. Each match is traced to its owning game package, and its entry
 * is added with Zlib compression. The package is saved once, after the whole file is read. Tokens
 * that fail to parse or look up are logged and skipped.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.Util;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.Shared.Common;
using SolneNia.Shared.IO.Package.Batch;
using SolneNia.Shared.Util;
using SolneNia.Util;
using SolneNia.Shared.ViewModels;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Thumbnails;
using SolneNia.ViewModels.Warehouse;
using System;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels.Objects;
using SolneNia.Data.IO.Package;
using SolneNia.Shared.ViewModels.Objects;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.FileDb;

namespace SolneNia.Shared.Common
{
    public class TextImportCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var fp = d.Window.GetOpenFilepath(FilePickerOptions.Text());
            // The as-cast gives null when GameFiles is not a FiletableResourceProvider.
            var filetable = AppModel.Instance.GameFiles as FiletableResourceProvider;

            if (fp.Result)
            {
                using (var sr = File.OpenText(fp.FileName))
                {
                    string line = "";
                    while (sr.EndOfStream == false)
                    {
                        line = sr.ReadLine();
                        // The length filter runs before "0x" is removed. So 0x1234567 (nine
                        // characters) passes and becomes 1234567, while tokens of eight characters
                        // or fewer are dropped.
                        string[] split = line.SplitOnWhitespace().Where(x => x != null && x.Length > 8).Select(x => x.ToLower().Replace("0x", "")).ToArray();
                        foreach (var hex in split)
                        {
                            try
                            {
                                // Convert.ToUInt64 throws on non-hex text or values longer than 16
                                // digits; the catch below logs the error and moves on to the next
                                // token.
                                ulong instance = Convert.ToUInt64(hex, 16);
                                // An id of zero is skipped rather than searched for.
                                if (instance == 0)
                                {
                                    continue;
                                }
                                // Only DST image resources with this instance are searched.
                                var resources = AppModel.Instance.GameFiles.FindAll(DSTImageResource.Type, null, instance).Cast<FiletableResourceProvider.FiletableResourceHandle>();
                                foreach (var resource in resources)
                                {
                                    // The owning game package supplies both the key and the source
                                    // for the import entry.
                                    var package = filetable.GetPackage(resource);
                                    d.Package.Add(new BatchImportPackageResource(package.FindKey(resource), package), Data.IO.Package.DBPFCompressionType.Zlib);
                                }
                            }
                            catch (Exception ex)
                            {
                                BRADATOLog.Instance.Log(ex);
                            }
                        }
                    }

                    // Save runs once, after every line has been processed, while the reader is
                    // still open.
                    d.Package.Save();
                }

            }
        }
    }
}
