/*
 * Builds a resource provider over the game's Tray folder and turns its tray entries into item view
 * models. The constructor reads every folder file whose name parses to a resource key into one
 * in-memory package. It then combines that package with the global game files in a composite
 * provider. LoadTray later searches that provider for every tray item resource. It wraps rooms,
 * blueprints and households in TrayItemVM and fills TrayItems with the newest first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using EA.Draneto.Network;
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;

namespace SolneNia.Shared.ViewModels.Tools.MyLibrary;

public class MyLibraryVM : ViewModelBase
{
	private IWindow window;
	private IResourceProvider _resources;
	private string? _trayFolder;
	private ObservableCollection<TrayItemVM>? _trayItems;
	private TrayItemVM? trayItem;

	public MyLibraryVM(IWindow window)
	{
		this.window = window;
		TrayFolder = Path.Combine(Settings.Default.SimsDocumentsPath, "Tray");
		BRADATOLog.Instance.Log(LogLevel.Info, "My Library: Tray Path = " + TrayFolder);
		TrayItems = new ObservableCollection<TrayItemVM>();

		CompositeResourceProvider provider = new CompositeResourceProvider();
		DBPFPackage package = new DBPFPackage();

		ResourceKeyFilenameParser rp = new ResourceKeyFilenameParser();

		// A missing Tray folder is not an error. The provider then holds an empty package plus the
		// global files.
		if (Directory.Exists(TrayFolder))
		{
			var files = Directory.GetFiles(TrayFolder);
			foreach (var file in files)
			{
				if (Path.GetExtension(file) == ".lnk") continue;
				try
				{
					// The key comes from the file name alone. A file whose name yields no key is
					// logged and skipped, not read.
					ResourceKey? rk = rp.ParseResourceKey(file);
					if (rk != null)
					{
						// The class map picks the concrete resource type for the key. The file's
						// content is read into it before it joins the package.
						PackedResource res = WarehouseResourceClassMap.Instance.GetResourceInstance(rk);


						using (FileStream stream = File.OpenRead(file))
							res.Read(stream);

						package.Add(res);
					}
					else
					{
						BRADATOLog.Instance.Log(LogLevel.Info, "My Library: Skipping " + file);
							
					}
				}
				catch (Exception ex)
				{
					// A failing file is logged and the scan goes on, so one unreadable file does
					// not stop the rest of the library from loading.
					BRADATOLog.Instance.Log(ex);
				}
			}
		}

		provider.Add(new PackageResourceProvider(package));
		provider.Add(AppModel.Instance.GlobalFiles);

		TrayResources = provider;
	}

	public IResourceProvider TrayResources
	{
		get => _resources;
		set
		{
			if (Equals(_resources, value)) return;
			this._resources = value;
			IsChanged = true;
			OnPropertyChanged("TrayResources");
		}
	}

	public string? TrayFolder
	{
		get => _trayFolder;
		set
		{
			if (string.Equals(_trayFolder, value)) return;
			this._trayFolder = value;
			IsChanged = true;
			OnPropertyChanged("TrayFolder");
		}
	}

	public ObservableCollection<TrayItemVM> TrayItems
	{
		get => _trayItems;
		set
		{
			if (Equals(_trayItems, value)) return;
			this._trayItems = value;
			IsChanged = true;
			OnPropertyChanged("TrayItems");
		}
	}

	public TrayItemVM? SelectedTrayItem
	{
		get => trayItem;
		set
		{
			if (Equals(trayItem, value)) return;
			this.trayItem = value;
			IsChanged = true;
			OnPropertyChanged("SelectedTrayItem");
		}
	}


	public void LoadTray()
	{
		// Clearing first makes repeated calls replace the list rather than append to it.
		TrayItems.Clear();
		List<TrayItemVM> items = new();
		var resources = TrayResources.FindAllByType(TrayItemResource.Type);
		foreach (var res in resources)
		{
			var tray = res.Data<TrayItemResource>();
			switch (tray.TrayMetadata.type)
			{
				case ExchangeItemTypes.EXCHANGE_ROOM:
				case ExchangeItemTypes.EXCHANGE_BLUEPRINT:
				case ExchangeItemTypes.EXCHANGE_HOUSEHOLD:
					// A tray item whose view model throws while being built is logged and left out
					// of the list.
					try
					{
						TrayItemVM item = new(this.window, TrayResources, tray);
						items.Add(item);
					}
					catch (Exception ex)
					{
						BRADATOLog.Instance.Log(ex);
					}
					break;
				// Other exchange types are logged as errors and skipped, so TrayItemVM never sees
				// a type it would reject.
				default:
					BRADATOLog.Instance.Log(LogLevel.Error, $"Unable to load tray item of type {tray.TrayMetadata.type}, {tray.TrayMetadata.name} {res}");
					break;
			}
		}

		// Items are gathered first and then added in descending ItemTimestamp order, so the
		// largest timestamp appears first.
		foreach (var trayItem in items.OrderByDescending(x => x.ItemTimestamp))
		{
			TrayItems.Add(trayItem);
		}
	}

}
