/*
 * View model for one tray entry, which is a room, blueprint or household. The constructor uses the
 * entry's type to choose which thumbnail and data resources to fetch from the shared tray
 * resources. Each is found by the tray key's instance. For a household it also builds a
 * SimGalleryVM for each sim in the template and selects the first one. Name, creator and timestamp
 * are read directly from the tray metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EA.Draneto.Network;
using EA.Draneto.Persistence;
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using BlueprintResource = SolneNia.Data.IO.BlueprintResource;
using SolneNia.Data.IO.Images;
using SolneNia.Util;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Tools.MyLibrary;

public class TrayItemVM : ViewModelBase
{
	private IWindow window;
	private PackedResource? _data;
	private List<SimGalleryVM>? _sims;
	private SimGalleryVM? _selectedSim;
	private Sims4Image? _image;
	private TrayItemResource? _tray;

	public TrayItemVM(IWindow window, IResourceProvider tray_resources, TrayItemResource tray)
	{
		Tray = tray;
		this.window = window;
		Sims = new();
			
		switch (tray.TrayMetadata.type)
		{
			case ExchangeItemTypes.EXCHANGE_BLUEPRINT:
				// Several images may share the instance, and the highest group wins. A missing
				// image or blueprint leaves the property null.
				this.Image = tray_resources.FindAll(BlueprintImageResource.Type, instance: tray.Key.Instance).OrderByDescending(x => x.Group).FirstOrDefault()?.Data<BlueprintImageResource>();
				this.Data = tray_resources.Find(BlueprintResource.Type, tray.Key.Instance)?.Data<BlueprintResource>();
				break;
			case ExchangeItemTypes.EXCHANGE_HOUSEHOLD:
				this.Image = tray_resources.FindAll(SimHouseholdThumbnailResource.Type, instance: tray.Key.Instance).OrderByDescending(x => x.Group).FirstOrDefault()?.Data<SimHouseholdThumbnailResource>();
				var template = tray_resources.Find(HouseholdTemplateResource.Type, tray.Key.Instance).Data<HouseholdTemplateResource>();
				// Each sim in the template's family account gets its own SimGalleryVM, sharing
				// this window and the same tray resources.
				foreach (var sim in template.FamilyData.family_account.sim)
				{
					Sims.Add(new SimGalleryVM(this.window, tray_resources, sim));
				}

				this.Data = template;
				break;
			case ExchangeItemTypes.EXCHANGE_ROOM:
				this.Image = tray_resources.FindAll(RoomThumbnail.Type, instance: tray.Key.Instance).OrderByDescending(x => x.Group).FirstOrDefault()?.Data<RoomThumbnail>();
				var room_res = tray_resources.Find(RoomResource.Type, tray.Key.Instance);
				this.Data = room_res != null ? room_res.Data<RoomResource>() : null;
				break;
			default:
				// Only these three exchange types are handled. LoadTray filters out the others
				// before it constructs an item.
				throw new NotSupportedException();
		}
		// For households this selects the first sim. For rooms and blueprints Sims stays empty, so
		// SelectedSim is null.
		SelectedSim = Sims.FirstOrDefault();
	}

	public PackedResource? Data
	{
		get => _data;
		set
		{
			if (Equals(_data, value)) return;
			this._data = value;
			IsChanged = true;
			OnPropertyChanged("Data");
		}
	}

	public List<SimGalleryVM>? Sims
	{
		get => _sims;
		set
		{
			if (Equals(_sims, value)) return;
			this._sims = value;
			IsChanged = true;
			OnPropertyChanged("Sims");
		}
	}

	public SimGalleryVM? SelectedSim
	{
		get => _selectedSim;
		set
		{
			if (Equals(_selectedSim, value)) return;
			this._selectedSim = value;
			IsChanged = true;
			OnPropertyChanged("SelectedSim");
		}
	}

	public ulong ItemTimestamp => Tray.TrayMetadata.item_timestamp;

	public string? Name => Tray.TrayMetadata.name;

	public string? CreatorName => Tray.TrayMetadata.creator_name;

	public Sims4Image? Image
	{
		get => _image;
		set
		{
			if (Equals(_image, value)) return;
			this._image = value;
			IsChanged = true;
			OnPropertyChanged("Image");
		}
	}

	public TrayItemResource? Tray
	{
		get => _tray;
		set
		{
			if (Equals(_tray, value)) return;
			this._tray = value;
			IsChanged = true;
			// These properties all read from Tray, so a new tray must announce each of them.
			OnPropertyChanged("ItemTimestamp");
			OnPropertyChanged("Name");
			OnPropertyChanged("CreatorName");
			OnPropertyChanged("Tray");
		}
	}
}
