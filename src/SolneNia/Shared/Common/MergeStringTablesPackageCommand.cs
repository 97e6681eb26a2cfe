/*
 * Copies string table entries from every .package file under a chosen folder, including
 * subfolders, into one chosen output package, and can strip the tables from the sources. Run asks
 * for the folder, the output path and the delete choice in that order, and cancelling either
 * picker stops before any file is opened. The output package stays open throughout, while its
 * StringTableManager gathers entries as each source is opened, read and closed in turn. The output
 * is saved only if some language ends up with entries.
 */
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Resources;
using SolneNia.Util;
using System.IO;
using System.Linq;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode(
    command: "strings.merge",
        Flags = CheatCodeFlags.List,
        Description = "Extracts all string tables from a package and merges them into a new package.")]
    public class MergeStringTablesPackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var folder_picker = FilePickerOptions.Folder();
            folder_picker.Caption = Strings.string_table_merge_select_folder;
            // Each caption is also shown as an alert, so the user is told what the next picker is
            // for.
            d.Window.Alert(folder_picker.Caption);
            var folder = d.Window.GetFolderPath(folder_picker);

            if (!folder.Result)
                return;

            var package_picker = FilePickerOptions.Package();
            package_picker.Caption = Strings.string_table_merge_select_package;
            d.Window.Alert(package_picker.Caption);
            var package_path = d.Window.GetSaveFilepath(package_picker);
            if (!package_path.Result)
                return;

            // This single answer applies to every source package that has string tables.
            var delete_originals = d.Window.Confirm(Strings.string_table_merge_ask_delete_originals);

            using (var package = new DBPFPackage(package_path.FileName, true))
            {
                var lm_join = new StringTableManager(package);
                // Only the output manager is initialised before the loop; the per-source managers
                // are read straight from their packages.
                lm_join.Init();

                foreach (var package_filepath in Directory.EnumerateFiles(folder.FileName, "*.package", SearchOption.AllDirectories))
                {
                    // The output file may sit inside the scanned folder, so it is skipped rather
                    // than read as a source.
                    if (package_filepath == package_path.FileName)
                        continue;

                    using (var stbl_pkg = new DBPFPackage(package_filepath, true))
                    {
                        var lm_to_extract = new StringTableManager(stbl_pkg);
                        // Packages without string tables are left alone, and are never saved even
                        // when deletion was chosen.
                        if (lm_to_extract.Languages.Any())
                        {
                            foreach (var lang in lm_to_extract.Languages)
                            {
                                foreach (var stbl_entry in lang.StringTable.Entries)
                                {
                                    // Entries go in per key and language, so a key seen again in a
                                    // later package replaces the earlier value; the other languages
                                    // keep their own text.
                                    lm_join.ReInit();
                                    lm_join.Languages.FirstOrDefault(x => x.LanguageCode == lang.LanguageCode)?.StringTable[stbl_entry.Key] = stbl_entry.Value;
                                }
                            }

                            if (delete_originals)
                            {
                                // ToArray takes the matches first, so the removal loop works over
                                // a fixed list rather than a live query of the package it is
                                // changing.
                                foreach (var string_table in stbl_pkg.FindAllByType(StringTable.Type).ToArray())
                                {
                                    stbl_pkg.RemoveEntry(string_table);
                                }
                                // Only sources whose tables were removed are written back.
                                stbl_pkg.Save();
                            }
                        }
                    }
                }

                // If no language gathered any entry, the output is not saved and the user is told
                // nothing was found.
                if (lm_join.Languages.Any(x => x.StringTable.Entries.Any()))
                {
                    package.Save();

                    d.Window.Alert(string.Format(Strings.string_table_merge_complete, Path.GetFileName(package.Filename)));

                    // Opens the folder containing the saved package so the user can find it.
                    FileUtil.ShowFile(package.Filename, openFolder: true);
                }
                else
                {
                    d.Window.Alert(Strings.string_table_merge_no_string_tables_found);
                }
            }
        }
    }
}
