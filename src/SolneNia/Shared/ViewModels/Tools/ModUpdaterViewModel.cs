/*
 * Matches tuning resources in the current document to game tuning instances and exports both
 * versions as XML. Init loads the game instance list once and builds one entry per warehouse
 * tuning resource, pairing each with its SimData and, where an instance matches, a default target.
 * Changes to the search or mod selection rebuild the filtered game list, and the set and clear
 * commands assign or drop a target. ProcessCommand runs Process, which writes source files and
 * retargeted game tuning into a fresh folder beside the package, then shows either completion or
 * the exception.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.TuningEditor;
using SolneNia.Util;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Tools;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SolneNia.Resources;
using System.Windows;
using System.Collections.ObjectModel;
using System.IO;
using SolneNia.Data.IO.Tags;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace SolneNia.Shared.ViewModels.Tools
{
	public class ModUpdaterViewModel : ViewModelBase, IDisposable
	{
		IWindow window;

		public IWindow Window
		{
			get => window;
			private set
			{
				// Each setter in this class returns early on an unchanged value, so IsChanged and
				// PropertyChanged fire only on real changes.
				if (Equals(window, value)) { return; }

				window = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		ObservableCollection<TuningExportItemViewModel> gameResources;

		public ObservableCollection<TuningExportItemViewModel> GameResources
		{
			get => gameResources;
			set
			{
				if (Equals(GameResources, value)) { return; }

				gameResources = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		ObservableCollection<ModUpdateResourceViewModel> modResources;

		public ObservableCollection<ModUpdateResourceViewModel> ModResources
		{
			get => modResources;
			set
			{
				if (Equals(ModResources, value)) { return; }

				modResources = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		ObservableCollection<TuningExportItemViewModel> filteredGameResources;

		public ObservableCollection<TuningExportItemViewModel> FilteredGameResources
		{
			get => filteredGameResources;
			set
			{
				if (Equals(FilteredGameResources, value)) { return; }

				filteredGameResources = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Leaves the collections, commands and document null; the window constructor chains here
		/// and fills them.
		/// </summary>
		public ModUpdaterViewModel() { }

		/// <summary>
		/// A null value means the game tuning has not been loaded yet, so Init uses it as a
		/// one-time cache and Dispose resets it.
		/// </summary>
		IEnumerable<XDocument> combined;
		/// <summary>
		/// The document is captured once at construction, and both Init and Process read from it.
		/// </summary>
		StudioDocumentModel doc;

		public ModUpdaterViewModel(IWindow window) : this()
		{
			Window = window;

			doc = AppModel.Instance.CurrentDocument;

			GameResources = new ObservableCollection<TuningExportItemViewModel>();
			ModResources = new ObservableCollection<ModUpdateResourceViewModel>();
			FilteredGameResources = new ObservableCollection<TuningExportItemViewModel>();

			SetCommand = new GenericUserCommand(() =>
			{
				if (SelectedModResource == null) { return; }
				// After assigning the target, selection moves to the first mod whose NeedsTarget
				// is true, or null if there is none.
				SelectedModResource.Target = SelectedGameResource;
				SelectedModResource = ModResources.Where(x => x.NeedsTarget).FirstOrDefault();
			});
			ClearCommand = new GenericUserCommand(() =>
			{
				if (SelectedModResource == null) { return; }
				SelectedModResource.Target = null;
			});
			ProcessCommand = new GenericUserCommand(() =>
			{
				// The continuation may run off the UI thread, so all window calls are marshalled
				// through BeginInvoke.
				Process().ContinueWith(x =>
				{
					Window.BeginInvoke(() =>
					{
						if (x.Exception != null)
						{
							Window.ShowException(x.Exception);
						}
						else
						{
							window.Alert(Strings.generic_done);
						}
					});
				});
			});
		}

		ICommand setCommand;
		public ICommand SetCommand
		{
			get => setCommand;
			set
			{
				if (Equals(setCommand, value)) { return; }

				setCommand = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		ICommand clearCommand;
		public ICommand ClearCommand
		{
			get => clearCommand;
			set
			{
				if (Equals(clearCommand, value)) { return; }

				clearCommand = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		ICommand processCommand;
		public ICommand ProcessCommand
		{
			get => processCommand;
			set
			{
				if (Equals(processCommand, value)) { return; }

				processCommand = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		string searchFilter;
		public string SearchFilter
		{
			get => searchFilter;
			set
			{
				if (string.Equals(searchFilter, value)) { return; }

				searchFilter = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		ModUpdateResourceViewModel selectedModResource;
		public ModUpdateResourceViewModel SelectedModResource
		{
			get => selectedModResource;
			set
			{
				if (Equals(selectedModResource, value)) { return; }

				selectedModResource = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		TuningExportItemViewModel selectedGameResource;
		public TuningExportItemViewModel SelectedGameResource
		{
			get => selectedGameResource;
			set
			{
				if (Equals(selectedGameResource, value)) { return; }

				selectedGameResource = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			// Only search and mod-selection changes rebuild the list, so setting
			// SelectedGameResource below does not re-enter this branch.
			if (propertyName == nameof(SearchFilter) || propertyName == nameof(SelectedModResource))
			{
				FilteredGameResources.Clear();

				if (GameResources == null) { return; }
				// The selection is saved before filtering and restored only if it is still present
				// in the rebuilt list.
				var selectedGameResource = SelectedGameResource;

				var hasSearch = !string.IsNullOrWhiteSpace(SearchFilter);
				var selectedMod = (SelectedModResource != null);

				// Filters with a case-insensitive substring match on SearchText when the search is
				// not blank, and by the selected mod's InstanceType when a mod is selected, then
				// sorts by Name. For example, "BUFF" matches the SearchText "buff_happy".
				foreach (var res in GameResources.Where(r => (!hasSearch || (hasSearch && r.SearchText.ToLower().Contains(SearchFilter.ToLower()))) && (!selectedMod || SelectedModResource?.InstanceType == r.InstanceType)).OrderBy(x => x.Name))
				{
					FilteredGameResources.Add(res);
				}

				if (FilteredGameResources.Contains(selectedGameResource))
				{
					SelectedGameResource = selectedGameResource;
				}
			}
		}

		public void Init()
		{
			ModResources.Clear();

			// The game list is built only on the first call, and later calls rebuild just the mod
			// list.
			if (combined == null)
			{
				combined = CombinedTuning.GetCombinedXDocuments();
				GameResources.Clear();

				foreach (var t in CombinedTuning.ExtractTuningInstanceNames(AppModel.Instance.GameFileTable.TuningItems))
				{
					GameResources.Add(new TuningExportItemViewModel(t));
				}
			}

			foreach (var mod in doc.Warehouse.Resources.Where(x => x.IsTuning).Select(x => new ModUpdateResourceViewModel(this, x)).OrderBy(x => x.DisplayName))
			{
				// Pairs the mod with a warehouse SimData resource of the same instance, or null if
				// there is none.
				mod.SourceSimData = doc.Warehouse.Resources.FirstOrDefault(x => x.Key.Instance == mod.Source.Key.Instance && x.Key.Type == SimDataResource.Type);

				// A game resource with the same instance is preselected as the target.
				var target = GameResources.FirstOrDefault(x => x.Instance == mod.Source.Key.Instance);
				if (target != null)
				{
					mod.Target = target;
				}

				ModResources.Add(mod);
			}

			// Raising a SearchFilter change forces the filtered list to rebuild against the new
			// data.
			OnPropertyChanged(nameof(SearchFilter));
		}

		public void Export(string path, XmlResource resource)
		{
			// The name comes from the key and type, plus the display name when the resource
			// implements IDisplayName.
			string filename = ResourcePorter.DefaultFileName(resource.Key, resource.GetType(), (resource as IDisplayName)?.DisplayName) + ".xml";

			// CreateText overwrites any existing file with the same name.
			using var stream = File.CreateText(Path.Combine(path, filename));
			stream.Write(resource.XmlText);
		}

		public async Task Process()
		{
			await Window.BeginLoading("Processing...", () =>
			{
				// For example, "Mod.package" produces "Mod.package.update" with Source and Target
				// subfolders, and any earlier folder is deleted first.
				string path = doc.Package.Filename + ".update";
				if (Directory.Exists(path)) { Directory.Delete(path, true); }

				Directory.CreateDirectory(path);
				var sourcePath = Path.Combine(path, "Source");
				Directory.CreateDirectory(sourcePath);
				var targetPath = Path.Combine(path, "Target");
				Directory.CreateDirectory(targetPath);

				foreach (var mod in ModResources)
				{
					if (mod.Target != null)
					{
						var tun = (TuningResourceBase)mod.Source.XmlData;
						var sim = mod.SourceSimData?.XmlData as SimDataResource;

						CombinedTuning.DocumentInstanceNode(AppModel.Instance.GlobalFiles, AppModel.Instance.GameFileTable, new TuningResourceBase[] { tun });

						Export(sourcePath, tun);
						if (mod.SourceSimData != null) { Export(sourcePath, sim); }

						if (mod.Target != null)
						{
							var m = new XDocument();
							// Takes the first merged game tuning element for the chosen target
							// instance.
							var t = CombinedTuning.ExtractMergedTuning(true, new TuningEditor.Data.TuningReference[] { new TuningEditor.Data.TuningReference() { Instance = mod.Target.Instance.ToString() } }, AppModel.Instance.GlobalStringTable, AppModel.Instance.GameFileTable).First();
							m.Add(t);

							var targetTun = tun.Copy();
							// The root "s" attribute receives the mod's own instance, so the
							// exported game tuning carries the mod's key.
							t.Attribute("s").Value = targetTun.Key.Instance.ToString();
							targetTun.XmlText = m.ToString();
							CombinedTuning.DocumentInstanceNode(AppModel.Instance.GlobalFiles, AppModel.Instance.GameFileTable, new TuningResourceBase[] { targetTun });
							targetTun.Name = tun.Name;

							Export(targetPath, targetTun);

							if (mod.SourceSimData != null)
							{
								var targetSim = sim.Copy();

								// Target SimData is exported only if the game has SimData with the
								// target's instance.
								var f = AppModel.Instance.GameFiles.Find(SimDataResource.Type, mod.Target.Instance);
								if (f != null)
								{
									var ss = f.Data<SimDataResource>();

									// Every occurrence of the game's display name in the XML text
									// is replaced with the mod's display name.
									targetSim.XmlText = ss.XmlText.Replace(ss.DisplayName, sim.DisplayName);
									Export(targetPath, targetSim);
								}
							}
						}
					}
				}

				FileUtil.ShowFile(path, true);
			});
		}

		public void Dispose()
		{
			// Drops the collections and the cached game tuning, so a later Init would reload it.
			GameResources = null;
			ModResources = null;
			combined = null;
		}
	}
}
