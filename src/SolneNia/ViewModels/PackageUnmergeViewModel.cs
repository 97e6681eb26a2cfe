/*
 * Drives the unmerge tool: the user picks a merged package and an output folder, then runs the
 * unmerge. The package picker opens the file as a DBPFPackage and rejects files that are not
 * merged; for an accepted file it keeps a PackageMergeUtility for the run. UnmergeCommand is
 * enabled only when both paths are set. When run, it picks a new subfolder, unmerges on a
 * background task, writes an information text file there and opens the folder. Both pickers store
 * the chosen folders in Settings.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using SolneNia.Resources;
using SolneNia.Util;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels
{
	public class PackageUnmergeViewModel : ViewModelBase
	{
		IWindow window;
		PackageMergeUtility mergeUtility;
		string mergedPackagePath;
		string outputPath;
		ICommand unmergeCommand;
		ICommand selectMergedPackageCommand;
		ICommand selectOutputPathCommand;

		public PackageUnmergeViewModel( IWindow window )
		{
			this.window = window;

			// Restores the last output folder, so after a restart only a package choice is needed
			// before the command can run.
			OutputPath = Settings.Default.PackageUnmergeOutputFolder;
			SelectMergedPackageCommand = new GenericUserCommand( () =>
				{
					FilePickerOptions options = FilePickerOptions.Package();
					options.DefaultFilepath = Settings.Default.PackageUnmergeStartFolder;
					IFilePickerResult dialogResult = this.window.GetOpenFilepath( options );
					if (dialogResult.Result)
					{
						DBPFPackage package = new DBPFPackage( dialogResult.FileName, true, null, null, null );
						if (!package.IsMerged)
						{
							// A file that is not merged leaves the earlier package and path
							// unchanged.
							this.window.Alert( Strings.tools_unmerge_not_a_merged_package, null );
							return;
						}

						// MergeUtility is set before MergedPackagePath, so a non-empty path always
						// has its utility already stored.
						MergeUtility = new PackageMergeUtility( package );
						MergedPackagePath = dialogResult.FileName;
						Settings.Default.PackageUnmergeStartFolder = Path.GetDirectoryName( dialogResult.FileName );
						Settings.Default.Save();
					}
				} );
			SelectOutputPathCommand = new GenericUserCommand( () =>
				{
					FilePickerOptions options = FilePickerOptions.Folder();
					IFilePickerResult dialogResult = this.window.GetFolderPath( options );
					if (dialogResult.Result)
					{
						OutputPath = dialogResult.FolderPath;
						Settings.Default.PackageUnmergeOutputFolder = dialogResult.FolderPath;
						Settings.Default.Save();
					}
				} );
			UnmergeCommand = new GenericUserCommand( () => 
				{
					return !String.IsNullOrWhiteSpace( MergedPackagePath ) && !String.IsNullOrWhiteSpace( OutputPath );
				}, async () =>
				{
					string actual_package_name = Path.GetFileNameWithoutExtension( MergedPackagePath );
					int counter = 1;
					string actual_folder_name = actual_package_name;
					// Appends a counter until the folder name is free. For example, with "Mods"
					// and "Mods 1" already present, "Mods.package" goes to "Mods 2".
					while(Directory.Exists(Path.Combine(OutputPath, actual_folder_name)))
						actual_folder_name = $"{actual_package_name} {counter++}";
					string final_output_path = Path.Combine( OutputPath, actual_folder_name );
					IsBusy = true;
					try
					{
						// Unmerge runs on a background task. The information file and folder
						// opening run after the await completes.
						await System.Threading.Tasks.Task.Factory.StartNew( () => 
							{
								MergeUtility.Unmerge( final_output_path );
							} );
						// The information file goes into the folder the unmerge produced. If
						// Unmerge throws, this step is skipped and the exception is shown instead.
						using (StreamWriter writer = File.CreateText( Path.Combine( final_output_path, "Un-merged package information.txt" ) ))
						{
							writer.WriteLine( "This folder contains the content of the merged package:" );
							writer.WriteLine( Path.GetFileName( MergedPackagePath ) );
							writer.WriteLine( "The original location of this package is: " );
							writer.WriteLine( Path.GetDirectoryName( MergedPackagePath ) );
							writer.WriteLine( $"The merged package contained {MergeUtility.Manifest.PackageCount} .package files." );
						}
						UserFileUtil.ShowFile( final_output_path );
					}
					catch (Exception ex)
					{
						this.window.ShowException( ex );
					}
					finally
					{
						// Runs on both success and failure, so the busy state is always cleared.
						IsBusy = false;
					}
				} );
		}

		public PackageMergeUtility MergeUtility
		{
			get { return mergeUtility; }
			set
			{
				if (Equals( mergeUtility, value ))
					return;
				mergeUtility = value;
				IsChanged = true;
				OnPropertyChanged( "MergeUtility" );
			}
		}

		public String MergedPackagePath
		{
			get { return mergedPackagePath; }
			set
			{
				if (string.Equals( mergedPackagePath, value, StringComparison.Ordinal ))
					return;
				mergedPackagePath = value;
				IsChanged = true;
				OnPropertyChanged( "MergedPackagePath" );
			}
		}

		public string OutputPath
		{
			get { return outputPath; }
			set
			{
				if (string.Equals( outputPath, value, StringComparison.Ordinal ))
					return;
				outputPath = value;
				IsChanged = true;
				OnPropertyChanged( "OutputPath" );
			}
		}

		public ICommand UnmergeCommand
		{
			get { return unmergeCommand; }
			set
			{
				if (Equals( unmergeCommand, value ))
					return;
				unmergeCommand = value;
				IsChanged = true;
				OnPropertyChanged( "UnmergeCommand" );
			}
		}

		public ICommand SelectMergedPackageCommand
		{
			get { return selectMergedPackageCommand; }
			set
			{
				if (Equals( selectMergedPackageCommand, value ))
					return;
				selectMergedPackageCommand = value;
				IsChanged = true;
				OnPropertyChanged( "SelectMergedPackageCommand" );
			}
		}

		public ICommand SelectOutputPathCommand
		{
			get { return selectOutputPathCommand; }
			set
			{
				if (Equals( selectOutputPathCommand, value ))
					return;
				selectOutputPathCommand = value;
				IsChanged = true;
				OnPropertyChanged( "SelectOutputPathCommand" );
			}
		}
	}
}
