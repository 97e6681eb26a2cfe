/*
 * View model for the batch fix dialog. It holds the mods and backup folders, offers browse and run
 * commands, and runs the selected BatchResourceEditor over every .package file under the mods
 * folder. Run opens all save games first. For each package holding a resource of the editor's
 * types, it builds a BatchFixContext with the earlier fix history and lets the editor process it.
 * A modified package is copied into a dated Backup folder, gets a history entry and is saved in
 * place, while a package that throws is moved to Failed. Afterwards AfterRun sees the touched
 * saves, those saves are backed up and rewritten, and a summary grouped by fix method is shown and
 * written to Results.txt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Util;
using SolneNia.ViewModels;

namespace SolneNia.UI.Cheats.Batch
{
    public class BatchFixRunner : ViewModelBase
    {
        /// <summary>
        /// Used for folder pickers, alerts, the loading overlay and the results dialog, and passed
        /// to the editor through each context.
        /// </summary>
        public IWindow window;

        private string _ModsFolder;
        public string ModsFolder 
        {
            get { return _ModsFolder; }
            set
            {
                // Comparison is ordinal, so a change in letter case alone still counts as a change
                // and raises PropertyChanged.
                if (!string.Equals(_ModsFolder, value, StringComparison.Ordinal))
                {
                    _ModsFolder = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ModsFolder));
                }
            }
        }

        private string _BackupFolder;
        public string BackupFolder
        {
            get { return _BackupFolder; }
            set
            {
                if (!string.Equals(_BackupFolder, value, StringComparison.Ordinal))
                {
                    _BackupFolder = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(BackupFolder));
                }
            }
        }

        private ICommand _BrowseModsCommand;
        public ICommand BrowseModsCommand
        {
            get { return _BrowseModsCommand; }
            set
            {
                if (!Equals(_BrowseModsCommand, value))
                {
                    _BrowseModsCommand = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(BrowseModsCommand));
                }
            }
        }

        private ICommand _BrowseBackupCommand;
        public ICommand BrowseBackupCommand
        {
            get { return _BrowseBackupCommand; }
            set
            {
                if (!Equals(_BrowseBackupCommand, value))
                {
                    _BrowseBackupCommand = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(BrowseBackupCommand));
                }
            }
        }

        private ICommand _RunCommand;
        public ICommand RunCommand
        {
            get { return _RunCommand; }
            set
            {
                if (!Equals(_RunCommand, value))
                {
                    _RunCommand = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(RunCommand));
                }
            }
        }

        public BatchFixRunner(IWindow window)
        {
            this.window = window;
            ModsFolder = AppGlobals.EAModsFolder;

            BrowseModsCommand = new GenericUserCommand(() =>
            {
                FilePickerOptions opts = FilePickerOptions.Folder();
                opts.DefaultFilepath = ModsFolder;
                var ret = this.window.GetFolderPath(opts);
                // When Result is false the folder keeps its previous value.
                if (ret.Result) ModsFolder = ret.FolderPath;
            });

            BackupFolder = Path.Combine(AppGlobals.StudioFolder, "Batch Fixes");
            // A failure here is only logged; Run creates its own dated subfolder under whatever
            // backup root is set at run time.
            try
            {
                Util.FileUtil.CreateDirectory(BackupFolder);
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
            }

            BrowseBackupCommand = new GenericUserCommand(() =>
            {
                FilePickerOptions opts = FilePickerOptions.Folder();
                opts.DefaultFilepath = BackupFolder;
                var ret = this.window.GetFolderPath(opts);
                if (ret.Result) BackupFolder = ret.FolderPath;
            });

            RunCommand = new GenericAsyncUserCommand(async () =>
            {
                // Folder values are captured here, so the existence check and Run use the paths as
                // they were when the command started.
                string mods_folder = ModsFolder;
                string backup_folder = BackupFolder;

                if (await ConfirmWarnings(ModsFolder) == false) return;

                if (!Directory.Exists(mods_folder))
                {
                    this.window.Alert(Strings.tools_batch_fix_runner_error_unable_to_find_mods_folder);
                    return;
                }

                // Run executes inside the loading call, and summary_text and the counters it fills
                // are read only after it completes.
                await this.window.BeginLoading(Strings.generic_loading, () => { Run(mods_folder, backup_folder); });

                this.window.ShowInfo(this.summary_text, "Results");

                // The backup root is opened only when some package was fixed or failed, since only
                // then was a file copied or moved under it.
                if (this.brokt > 0 || this.fixt > 0)
                {
                    UserFileUtil.ShowFile(backup_folder);
                }
            });
        }

        /// <summary>
        /// The editor's default implementation returns true, so a run goes ahead unless the editor
        /// overrides it.
        /// </summary>
        private Task<bool> ConfirmWarnings(string path)
        {
            return Editor.ConfirmWarnings(window, path);
        }

        // Debugging variables to count how many packages were fixed and how many broke trying to fix them.
        int brokt;
        int fixt;
        int okay;

        Dictionary<string, List<string>> summary;
        string summary_text;

        public void Run(string mods_folder, string patch_root)
        {
            // Counters and the summary are instance state, reset at the start of every Run so
            // results from one run never mix into the next.
            this.brokt = 0;
            this.fixt = 0;
            this.okay = 0;

            BRADATOLog.Instance.Log(LogLevel.Info, "Running batch fix: " + Localization.Get(Editor.TitleText));

            // Create a dated patch folder in the backup root so the final output structure looks like this.
            //
            //	/<date>_<time> (<fix name>)
            //		/Backup
            //		/Backup Saves
            //		/Failed
            //		Results.txt

            var editor = Editor;
            // The name has the form yy-MM-dd_HH-mm-ss followed by the menu text in parentheses,
            // with characters not allowed in file names replaced by underscores.
            string patch_folder = Path.Combine(patch_root, DateTime.Now.ToString("yy-MM-dd") + "_" + DateTime.Now.ToString("HH-mm-ss") + " (" + Util.FileUtil.CleanFileName(Localization.Get(editor.MenuText), "_") + ")");
            Util.FileUtil.CreateDirectory(patch_folder);

            string backup_folder = Path.Combine(patch_folder, "Backup");
            string saves_backup_folder = Path.Combine(patch_folder, "Backup Saves");
            string failed_folder = Path.Combine(patch_folder, "Failed");

            this.summary = new Dictionary<string, List<string>>();
            this.summary_text = "";

            var savesfolder = Path.Combine(SolneNia.Shared.AppModel.Instance.Settings.SimsDocumentsPath, "saves");

            var SaveGames = new List<IDBPFPackage>();
            // Every .save file is opened once up front and the same list goes to every package's
            // context, so an editor can change saves while processing mods. Saves that fail to
            // open are logged and left out.
            if (Directory.Exists(savesfolder))
            {
                foreach (var file in Directory.EnumerateFiles(savesfolder, "*.save"))
                {
                    try
                    {
                        var package = new DBPFPackage(file, true);
                        SaveGames.Add(package);
                    }
                    catch (Exception ex)
                    {
                        BRADATOLog.Instance.Log(LogLevel.Error, $"Skipping corrupt save: {file}\n {ex.ToString()}");
                    }
                }
            }
            // A set, so a save touched while processing several packages is backed up and saved
            // only once.
            var saves_modified = new HashSet<IDBPFPackage>();

            Editor.BeforeRun();
            try
            {
                // ComparePackage returns 0 for every path unless the editor is Alphabetical, and
                // OrderBy is stable, so the enumeration order is kept. Otherwise packages are
                // sorted by file name without extension.
                foreach (string path in FileUtil.EnumerateFiles(mods_folder, "*.package").OrderBy(Editor.ComparePackage))
                {
                    // Reset before every package, so labels built by ApplyFix for the previous
                    // package do not carry over into this package's summary entry.
                    this.Editor.FixMethod = null;

                    // These paths mirror the package's place under the mods folder. Example:
                    // <mods>\Sub\a.package maps to Backup\Sub\a.package and Failed\Sub\a.package
                    // in the dated folder.
                    string backup_mod = path.Replace(mods_folder, backup_folder);
                    string brokt_mod = path.Replace(mods_folder, failed_folder);
                    string fix_method = "";
                    var relpath = path.Replace(mods_folder, "");

                    try
                    {
                        using (var p = new DBPFPackage(path, true))
                        {
                            var handles = p.FindAll(x => Editor.ResourceTypes.Contains(x.Type)).ToArray();
                            // The continue still disposes the package through the using block; a
                            // skipped package is not counted and does not appear in the summary.
                            if (!handles.Any()) continue;

                            BRADATOLog.Instance.Log(LogLevel.Info, "Checking: " + relpath);

                            // Earlier fix history stored in the package; MinBatchVersion turns it
                            // into LastFixVersion, which is null when there is none.
                            BatchFixHistoryResource[] logs = FindPreviousBatchFixLogs(p);
                            var ctx = new BatchFixContext
                            {
                                LastFixVersion = MinBatchVersion(logs),
                                CurrentFixVersion = Editor.FixVersion,
                                ResourceHandles = handles,
                                Package = p,
                                Modified = false,
                                History = logs,
                                SaveGames = SaveGames.ToArray(),
                                Window = window,
                            };

                            Editor.ProcessResources(ctx);

                            // Saves are collected even when the package itself was not modified,
                            // because the editor may change saves without touching the mod.
                            foreach (var save in ctx.ModifiedSaveGames)
                            {
                                saves_modified.Add(save);
                            }

                            // The original is copied from disk before p.Save overwrites it, and
                            // the history entry is added before saving so it is written with the
                            // fix.
                            if (ctx.Modified)
                            {
                                fixt++;
                                BackupOriginalPackage(path, backup_mod);
                                LogBatchFixToPackage(Editor, logs, p, ctx.Data);

                                p.Save();

                                // What fixed? For file list later on.
                                fix_method = this.Editor.FixMethod ?? "Fixed";

                                BRADATOLog.Instance.Log(LogLevel.Info, "Fixed: " + relpath);
                            }
                            else
                            {
                                fix_method = string.Empty;
                                okay++;
                            }

                            // Each package's editor log goes under the "Logs" key, headed by the
                            // file name in brackets.
                            if (ctx.Log.Length > 0)
                            {
                                if (!summary.TryGetValue("Logs", out var result))
                                {
                                    result = new List<string>();
                                    summary["Logs"] = result;
                                }
                                result.Add($"[{Path.GetFileNameWithoutExtension(path)}]\n{ctx.Log}");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure while opening, processing or saving counts as broken, puts
                        // the package under "Unable to Fix" in the summary and moves it to Failed.
                        fix_method = "Unable to Fix";

                        BRADATOLog.Instance.Log(e);
                        brokt++;
                        HandleFailedBatchFixPackage(path, brokt_mod);
                    }

                    // Every package that reached processing is listed once, under its fix method:
                    // an empty key if unchanged, "Unable to Fix" if it threw. The path is
                    // relative, with the leading separator trimmed.
                    if (!summary.ContainsKey(fix_method))
                        summary[fix_method] = new List<string>();

                    summary[fix_method].Add(path.Replace(mods_folder, "").TrimStart(Path.DirectorySeparatorChar));
                }

                {
                    // This final context has no package or resource handles; AfterRun only gets
                    // the saves, including those changed during the loop.
                    var ctx = new BatchFixContext
                    {
                        ModifiedSaveGames = saves_modified,
                        SaveGames = SaveGames.ToArray(),
                        Window = window,
                    };
                    Editor.AfterRun(ctx);

                    if (ctx.Log.Length > 0)
                    {
                        if (!summary.TryGetValue("Logs", out var result))
                        {
                            result = new List<string>();
                            summary["Logs"] = result;
                        }
                        result.Add($"[Save]\n{ctx.Log}");
                    }
                }

            }
            catch (PathTooLongException e)
            {
                // This is reached for exceptions outside the per-package try, such as those from
                // enumerating the mods folder or from AfterRun. The remaining packages are
                // skipped, but modified saves and the summary are still handled below.
                BRADATOLog.Instance.Log(e);
                this.window.Alert(Strings.tools_batch_fix_runner_error_to_many_subfolders);
            }

            BRADATOLog.Instance.Log(LogLevel.Info, "Batch fix Done.");

            // All copies are made before any save is written, so Backup Saves holds the files as
            // they were before the fix.
            if (saves_modified.Any())
            {
                FileUtil.CreateDirectory(saves_backup_folder);
                foreach (var package in saves_modified)
                {
                    File.Copy(package.Filename, Path.Combine(saves_backup_folder, Path.GetFileName(package.Filename)));
                }

                // Unlike package entries, these are full save file names rather than paths
                // relative to a folder.
                summary["Saves Modified"] = saves_modified.Select(x => x.Filename).ToList();

                foreach (var save in saves_modified)
                {
                    save.ClearUnmodified();
                    save.Save();
                }
            }

            GenerateSummary();
            WriteSummary(patch_folder);
        }

        /// <summary>
        /// File.Copy is called without overwrite, so an existing file at backup_mod throws. That
        /// exception lands in Run's per-package catch, which counts the package as broken and moves
        /// it to Failed.
        /// </summary>
        private static void BackupOriginalPackage(string mod_path, string backup_mod)
        {
            FileUtil.CreateDirectory(Path.GetDirectoryName(backup_mod));
            File.Copy(mod_path, backup_mod);
        }

        /// <summary>
        /// Keys are ordered non-blank first, since false sorts before true, then alphabetically.
        /// Example: keys "", "Fixed" and "Logs" print Fixed, then Logs, then "No Fix Needed (n)",
        /// with the blank key shown only as a count.
        /// </summary>
        private void GenerateSummary()
        {
            var sb = new System.Text.StringBuilder();
            foreach (var key in summary.Keys.OrderBy(x => string.IsNullOrWhiteSpace(x)).ThenBy(x => x))
            {
                List<string> packages = summary[key];

                string fix = key;
                if (string.IsNullOrWhiteSpace(key))
                {
                    sb.AppendLine($"No Fix Needed ({packages.Count})");
                    sb.AppendLine();
                }
                else
                {
                    sb.AppendLine($"{fix} ({packages.Count}):");
                    foreach (string p in packages)
                    {
                        sb.AppendLine($"{p}");
                    }
                    sb.AppendLine();
                }
            }

            summary_text = sb.ToString();
            // The text is empty only when the summary has no keys at all, meaning no package had a
            // matching resource and no logs or saves were recorded.
            if (string.IsNullOrEmpty(summary_text))
            {
                summary_text = "No fixes needed.";
            }
        }

        private void WriteSummary(string patch_folder)
        {
            using (var sw = File.CreateText(Path.Combine(patch_folder, "Results.txt")))
            {
                sw.Write(summary_text);
            }
        }

        /// <summary>
        /// For callers outside a run: it looks up the package's existing history resources itself
        /// before adding the entry.
        /// </summary>
        public static void LogBatchFixToPackage(BatchResourceEditor editor, IDBPFPackage p, object data)
        {
            LogBatchFixToPackage(editor, FindPreviousBatchFixLogs(p), p, data);
        }

        private static void LogBatchFixToPackage(BatchResourceEditor editor, BatchFixHistoryResource[] logs, IDBPFPackage p, object data)
        {
            void AddLog(BatchFixHistoryResource newLog, object dta)
            {
                newLog.LogBatchFix(DateTime.Now, editor.LogName, editor.FixVersion, dta);
            }

            // The first fix adds a Zlib-compressed history resource keyed by the 64-bit FNV hash
            // of the package file name. Later fixes append an entry to every existing history
            // resource.
            if (!logs.Any())
            {
                var newLog = new BatchFixHistoryResource(Data.Util.FNV.Hash64(p.Filename));
                p.Add(newLog, DBPFCompressionType.Zlib);
                AddLog(newLog, data);
            }
            else
            {
                foreach (var log in logs)
                {
                    AddLog(log, data);
                }
            }
        }

        /// <summary>
        /// Returns null when there is no history. Otherwise it returns the smallest last fix
        /// version recorded under this editor's LogName, and Min on int? skips nulls. Example:
        /// versions 2, null and 1 give 1, while all nulls give null.
        /// </summary>
        private int? MinBatchVersion(BatchFixHistoryResource[] logs)
        {
            if (logs.Any())
            {
                var entries = logs.Any() ? logs.Select(log => new { log, lastFixVersion=log.GetLastFixVersion(Editor.LogName) }).Select(a => a.lastFixVersion).ToArray() : new int?[] { };
                if (!entries.Any())
                {
                    return 0;
                }
                return entries.Min();
            }
            return null;
        }

        private static BatchFixHistoryResource[] FindPreviousBatchFixLogs(IDBPFPackage p)
        {
            return p.FindAllByType(BatchFixHistoryResource.Type).Select(x => p.FetchResource<BatchFixHistoryResource>(x)).ToArray();
        }

        /// <summary>
        /// If the move fails, the error is only logged and the package stays where it was, though
        /// Run has already counted it as broken.
        /// </summary>
        private static void HandleFailedBatchFixPackage(string mod_path, string brokt_mod)
        {
            try
            {
                FileUtil.CreateDirectory(Path.GetDirectoryName(brokt_mod));
                File.Move(mod_path, brokt_mod);
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
            }
        }

        private BatchResourceEditor _Editor;
        /// <summary>
        /// This must be set before RunCommand runs, because Run reads its title, resource types,
        /// ordering and processing from it.
        /// </summary>
        public BatchResourceEditor Editor
        {
            get { return _Editor; }
            set
            {
                if (!Equals(_Editor, value))
                {
                    _Editor = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Editor));
                }
            }
        }
    }
}
