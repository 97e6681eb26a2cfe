/*
 * Exports warehouse resources to disk through a save dialog. ExportResources first builds the
 * suggested name and extension list from the selection: several resources in batch mode, one
 * image, one XML resource, or one resource of any other kind. It then branches on the chosen path.
 * It may write a single resource, pack every selected resource into one package file, or write
 * each resource into the chosen folder under its own default name. DefaultFileName supplies the
 * type!group!instance naming that batch names start from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Shared.IO.Package.Batch;
using SolneNia.Util;
using SolneNia.Resources;

namespace SolneNia.ViewModels.Warehouse;

public class ResourcePorter : IResourcePorter
{
    /// <summary>
    /// Formats type and group as 8 hex digits and instance as 16, then the optional ".dname", then
    /// "." plus the type name with spaces removed. For example, type 1, group 0, instance 0x2A,
    /// dname "x" and type name "My Res" give "00000001!00000000!000000000000002A.x.MyRes" before
    /// MakeValid runs.
    /// </summary>
    public static string DefaultFileName(IResourceKey key, Type resourceType, string dname = null)
    {
        var ext = "";
        if (dname != null) ext += "." + dname;
        var filename = string.Format("{0:X8}!{1:X8}!{2:X16}{4}.{3}", key.Type, key.Group, key.Instance, resourceType.Name.Replace(" ", ""), ext);
        FileUtil.MakeValid(ref filename);
        return filename;
    }

    public async Task ExportResources(IWindow window, bool show_explorer, bool batch, WarehouseResourceViewModelBase selected_resource, IEnumerable<WarehouseResourceViewModelBase> selected_resources)
    {
        var exts = new List<FilePickerOptions.Ext>();
        var filename = string.Empty;

        var picker = FilePickerOptions.BatchExport();
        // In batch mode the dialog must not append an extension, because the names built below
        // already carry the one they need.
        if (batch) picker.AddExtension = false;

        // Count() enumerates the sequence. A single selected resource, or none, takes the
        // single-resource path.
        var multi = selected_resources != null && selected_resources.Count() > 1;
        if (batch && multi)
        {
            exts.Add(FilePickerOptions.Ext.BatchExport);
            exts.Add(FilePickerOptions.Ext.Package);
            filename = "Export";
        }
        else
        {
            // Only batch mode pre-fills the name. Otherwise the dialog opens with an empty name.
            if (batch) filename = selected_resource.DefaultFileName;

            var resource = selected_resource.Data;

            if (selected_resource.IsImage)
            {
                exts.Add(FilePickerOptions.Ext.PNG);
                exts.Add(FilePickerOptions.Ext.DDS);

                if (batch)
                {
                    // The last extension is dropped so that the PNG or DDS choice in the dialog
                    // decides the format.
                    filename = Path.GetFileNameWithoutExtension(filename);
                }
            }
            else if (selected_resource.IsXml)
            {
                if (batch)
                {
                    filename += ".xml";
                }
                
                exts.Add(FilePickerOptions.Ext.XML);
            }
            else
            {
                if (batch)
                {
                    filename += ".binary";
                }
                
                exts.Add(FilePickerOptions.Ext.All);
                exts.Add(FilePickerOptions.Ext.Binary);
            }
        }

        picker.DefaultFilepath = filename;
        picker.Extensions = exts.ToList();

        var show = picker.DefaultFilepath;
        var r = window.GetSaveFilepath(picker);

        if (r.Result)
        {
            // This depends only on how many resources are selected, not on batch, so a non-batch
            // multi-selection also lands here.
            if (multi)
            {
                if (Path.GetExtension(r.FileName).ToLower().Trim() == ".package")
                {
                    // An existing file's path is passed to the package constructor. A new path is
                    // passed as null and the package is then saved to it.
                    var pak = new DBPFPackage(File.Exists(r.FileName) ? r.FileName : null, true, null, null, null);

                    foreach (var sr in selected_resources)
                    {
                        pak.Add(BatchImportPackageResource.Create(sr), DBPFCompressionType.Zlib);
                    }

                    pak.Save(r.FileName, false, null);
                    show = r.FileName;
                }
                else
                {
                    // Only the folder of the chosen path is used. Each resource is written there
                    // under its own DefaultFileName.
                    r.FileName = Path.GetDirectoryName(r.FileName);

                    await window.BeginLoading(Strings.editor_export_batch, () =>
                    {
                        foreach (var sr in selected_resources)
                        {
                            var _path = Path.Combine(r.FileName, sr.DefaultFileName);

                            // Images get an extension looked up by resource type, falling back to
                            // "png" when the type has no entry.
                            if ((batch && multi) && sr.IsImage)
                            {
                                if (!Sims4Image.ImageExtensionMap.TryGetValue(sr.Key.Type, out var _ext))
                                {
                                    _ext = "png";
                                }

                                _path = _path + "." + _ext;
                            }

                            // XML resources get ".xml" appended unless the name already ends with
                            // it, in any letter case.
                            if ((batch && multi) && sr.IsXml)
                            {
                                var _ext = Path.GetExtension(_path)?.ToLower();

                                if (_ext != ".xml")
                                {
                                    _path = _path + ".xml";
                                }
                            }

                            // show ends up holding the last written path, which is the file
                            // revealed afterwards. Each resource is released right after its
                            // export.
                            show = sr.Export(_path, true);
                            sr.Release();
                        }
                    });
                }
            }
            else
            {
                show = selected_resource.Export(r.FileName, true);
            }

            if (show_explorer)
            {
                UserFileUtil.ShowFile(show);
            }
        }
    }
}
