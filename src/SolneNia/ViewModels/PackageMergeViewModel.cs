/*
 * Collects .package files into a list and merges them into one output file on a background thread.
 * Files arrive from a multi-select picker or a caller-supplied list; duplicates and other
 * extensions are skipped, and removal acts on selected entries. MergePackages asks for a save
 * path, sets Merging, then a worker thread opens each listed package and adds it under the merge
 * manifest's root, tracking which ones succeeded and failed. Progress, the cancellation outcome
 * and the final summary are handed back through the dialog window's BeginInvoke, where the list is
 * cleared and Merging reset. Cancel only raises a flag that the worker checks between packages.
 */
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia;
using SolneNia.Resources;
using SolneNia.Util;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Input;

namespace SolneNia.ViewModels
{
    public class PackageMergeViewModel : ViewModelBase
    {

        private IPackageMergeDialog merge_dialog;

        private Thread worker_thread = null;

        /// <summary>
        /// Written by Cancel and read by the worker thread before each package.
        /// </summary>
        private bool cancelled = false;

        private ObservableCollection<PackageMergeChoiceViewModel> packages;
        public PackageMergeViewModel(IPackageMergeDialog window)
        {
            this.merge_dialog = window;
            this.packages = new ObservableCollection<PackageMergeChoiceViewModel>();

            // The merge command is enabled only while CanMerge holds.
            this.MergeCommand = new GenericUserCommand(() => CanMerge, MergePackages);

            this.AddCommand = new GenericUserCommand(() =>
            {
                AddPackages();
            });
            this.RemoveCommand = new GenericUserCommand(RemovePackages);
            this.CancelCommand = new GenericUserCommand(Cancel);
            // Raising CanMerge on every add or remove lets the merge command re-evaluate as the
            // count crosses two.
            this.packages.CollectionChanged += (sender, args) =>
            {
                OnPropertyChanged(nameof(CanMerge));
            };
        }
        public ICommand CancelCommand { get; }

        public bool Cancelled
        {
            get => cancelled;
            set
            {
                if (cancelled == value)
                    return;
                cancelled = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(Cancelled));
            }
        }


        /// <summary>
        /// While merging at 45 percent this reads as the title followed by "45%"; otherwise Status
        /// is empty and the title ends in a space.
        /// </summary>
        public String Title => Resources.Strings.tools_merge_title + " " + this.Status;

        private bool merging = false;

        private decimal percent = 0.0m;

        public String Status
        {
            get
            {
                // F0 rounds to a whole number, so 66.67 shows as "67%".
                if (!Merging)
                    return "";
                else
                    return this.percent.ToString("F0") + "%";
            }
        }

        public ObservableCollection<PackageMergeChoiceViewModel> Packages
        {
            get => packages;
            set
            {
                if (object.Equals(packages, value))
                    return;

                packages = value;
                this.IsChanged = true;
                // SelectedPackages and CanMerge are both derived from the collection, so they are
                // raised along with Packages.
                OnPropertyChanged("SelectedPackages");
                OnPropertyChanged("CanMerge");
                OnPropertyChanged(nameof(Packages));
            }
        }

        public ICommand RemoveCommand { get; }

        public ICommand AddCommand { get; }

        public ICommand MergeCommand { get; }

        /// <summary>
        /// Builds a new list on every read, filtered by each entry's IsSelected.
        /// </summary>
        public IList<PackageMergeChoiceViewModel> SelectedPackages => this.packages.Where(x => x.IsSelected).ToList();

        /// <summary>
        /// Needs at least two entries and no merge in progress; with a single package this is
        /// false.
        /// </summary>
        public bool CanMerge => this.Ready && packages.Count > 1;

        public bool Ready => !this.merging;

        public bool Merging
        {
            get => merging;
            set
            {
                if (merging == value)
                    return;

                merging = value;
                this.IsChanged = true;
                // Status, Title, Ready and CanMerge all depend on merging, so each is raised here.
                OnPropertyChanged(nameof(Status));
                OnPropertyChanged(nameof(Title));
                OnPropertyChanged(nameof(Merging));
                OnPropertyChanged(nameof(Ready));
                OnPropertyChanged(nameof(CanMerge));
            }
        }

        public decimal Percent
        {
            get => percent;
            set
            {
                if (Decimal.Equals(percent, value))
                    return;

                percent = value;
                this.IsChanged = true;
                OnPropertyChanged(nameof(Percent));
                OnPropertyChanged(nameof(Title));
            }
        }

        public void RemovePackages()
        {
            // Iterates a copied array, so removing from the collection does not disturb the loop.
            foreach(var pack in this.SelectedPackages.ToArray())
            {
                this.packages.Remove(pack);
            }
        }

        public void AddPackages(IEnumerable<string> packages = null)
        {
            // A null argument means ask the user; dismissing the picker returns without changing
            // the list.
            if(packages == null)
            {
                var options = FilePickerOptions.Package();
                options.Multiselect = true;
                var res = this.merge_dialog.Window.GetOpenFilepath(options);
                if (res.Result)
                {
                    packages = res.FileNames;
                } else
                {
                    return;
                }
            }
            foreach(var file_name in packages)
            {
                // skip already added files
                if (this.packages.Any(x => x.Filename == file_name))
                    continue;

                // check if it even is a package file
                if (Path.GetExtension(file_name).ToLower() != ".package")
                    continue;

                this.packages.Add(new PackageMergeChoiceViewModel(file_name));
            }
        }
     
        public void Cancel()
        {
            this.Cancelled = true;
        }

        public void Cleanup()
        {
            var thread = worker_thread;
            worker_thread = null;
        }

        public void MergePackages()
        {
            // Cleared first so an earlier cancel does not stop this run immediately.
            this.Cancelled = false;
            var options = FilePickerOptions.Package();
            var res = this.merge_dialog.Window.GetSaveFilepath(options);
            if (res.Result)
            {
                // Set before the thread starts, which turns Ready and CanMerge false and blocks a
                // second merge.
                this.Merging = true;
                Cleanup();
                worker_thread = new Thread(() =>
                {
                    var failed = new List<string>();
                    var succeded = new List<string>();
                    
                    // Filenames are snapshotted once, so the total used for progress stays fixed
                    // for the run.
                    var all = packages.Select(x => x.Filename).ToList();
                    var merged_package_count = 0;

                    var merge = new PackageMergeUtility(res.FileName); 

                    foreach(var item in all)
                    {
                        // Cancellation is only seen between packages; a package already being
                        // added is finished first.
                        if (this.Cancelled)
                            break;
                        try
                        {
                            // The using block disposes each source package once it has been added.
                            using (var package = new DBPFPackage(filename: item))
                            {
                                merge.AddPackage(merge.Manifest.Root, package);
                                
                                succeded.Add(item);
                                merged_package_count++;
                            }
                        }
                        catch (Exception err)
                        {
                            // A failing package is logged and its name kept for the summary, and
                            // the loop moves on to the next file.
                            BRADATOLog.Instance.Log(new PackageLoadException(item, err));
                            failed.Add(Path.GetFileName(item));
                        }

                        merge_dialog.Window.BeginInvoke(() =>
                        {
                            // Counts only successes against the total: with four files and one
                            // failure, the last update is 3 / 4 * 100 = 75.
                            Percent = (decimal)(merged_package_count) / all.Count * 100;
                        });
                    }

                    // Runs before the cancel check, so it also happens on a cancelled run.
                    merge.Defragment();
                    // On cancel the list is cleared, the user alerted, and any output file at the
                    // chosen path deleted.
                    if (this.Cancelled)
                    {
                        this.merge_dialog.Window.BeginInvoke(() =>
                        {
                            this.Merging = false;
                            this.packages.Clear();

                            this.merge_dialog.Window.Alert(Strings.tools_merge_cancelled);

                            if (File.Exists(res.FileName))
                            {
                                try
                                {


                                    File.Delete(res.FileName);
                                } catch(Exception)
                                {
                                    throw;
                                }
                            }
                                
                        });

                        // Returning here skips the completion summary and showing the file.
                        return;
                    }
                        

                    this.merge_dialog.Window.BeginInvoke(() =>
                    {
                        this.Merging = false;
                        this.packages.Clear();

                        var b = new StringBuilder();
                        // The finished message is filled with the success count and the total,
                        // such as 3 and 4.
                        b.AppendFormat(Strings.tools_merge_finished + "\r\n", succeded.Count, all.Count());

                        if (failed.Any())
                        {
                            // Failed files are listed by name below the summary line.
                            b.AppendLine(Strings.tools_merge_failed);
                            foreach (var fail in failed)
                            {
                                b.AppendLine(Path.GetFileName(fail));
                            }
                        }

                        this.merge_dialog.Window.Alert(b.ToString());
                        
                        // Reveals the merged output file once the summary has been shown.
                        UserFileUtil.ShowFile(res.FileName);
                    });


                });
                worker_thread.Start();
            }
        }
        
    }
}
