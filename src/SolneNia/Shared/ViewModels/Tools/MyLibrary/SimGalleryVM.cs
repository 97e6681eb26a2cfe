/*
 * Presents one sim from a household and lets the user export it. It resolves the sim's display
 * names and takes its gallery image from the tray resources. It also offers a command that writes
 * the sim as a sim info file, plus one extra file for each occult form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using EA.Draneto.Network;
using EA.Draneto.Persistence;
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Util;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Tools.MyLibrary;

public class SimGalleryVM : ViewModelBase
{
	private IWindow window;
	private SimData _sim;
	private Sims4Image? _image;
	private ICommand _saveSimInfoCommand;

	public SimData Sim
	{
		get => _sim;
		set
		{
			if (Equals(_sim, value)) return;
			this._sim = value;
			IsChanged = true;
			// FirstName, LastName and Name are all derived from Sim, so they are announced along
			// with it.
			OnPropertyChanged("FirstName");
			OnPropertyChanged("Name");
			OnPropertyChanged("LastName");
			OnPropertyChanged("Sim");
		}
	}

	public SimGalleryVM(IWindow window, IResourceProvider tray_resources, SimData sim)
	{
		this.window = window;
		Sim = sim;
		// Several gallery images may share the sim's id as instance; the one with the highest
		// group is used. If none is found, Image stays null.
		Image = tray_resources.FindAll(SimGalleryImageResource.Type, instance: sim.sim_id).OrderByDescending(x => x.Group).FirstOrDefault()?.Data<SimGalleryImageResource>();

		SaveSimInfo = new GenericUserCommand(() =>
		{
			SimInfoResource si = SimInfoResource.FromSavedSim(Sim);
			FilePickerOptions options = FilePickerOptions.Custom("siminfo", "Sim Info", "SimInfo");
			// The suggested file name is derived from the new sim info's resource key.
			options.DefaultFilepath = WarehouseResourceViewModelBase.DefaultFileNameForResource(si.Key, () => si);
			var res = window.GetSaveFilepath(options);
			if (res.Result)
			{
				using (FileStream str = File.Create(res.FileName!))
				{
					si.Write(str);
				}

				// Each occult form gets its own copy of the saved sim info with that form applied.
				// The copy is written beside the main file as name, "!", the flag's enum name,
				// then the extension. For example, Sim.siminfo with flag X becomes Sim!X.siminfo.
				if (Sim.attributes.occult_tracker?.occult_sim_infos.Any() == true)
				{
					foreach (var occultform in Sim.attributes.occult_tracker.occult_sim_infos)
					{
						SimInfoResource copy = si.Copy();
						string dir = Path.GetDirectoryName(res.FileName!);
						string ext = Path.GetFileNameWithoutExtension(res.FileName!);
						string dif = "!";
						OccultBitField.Flag flag = (OccultBitField.Flag)occultform.occult_type;
						string fixfilename = Path.Combine(dir, ext + dif + flag + Path.GetExtension(res.FileName!));
						copy.ApplyOccultForm(occultform);
						using (FileStream str = File.Create(fixfilename))
						{
							copy.Write(str);
						}
					}
				}

				UserFileUtil.ShowFile(res.FileName!);
			}
		});
	}

	public string FirstName
	{
		get
		{
			// A nonzero key means the name is looked up in the global string table. A zero key
			// falls back to the name stored on the sim.
			if (Sim.first_name_key != 0)
				return AppModel.Instance.GlobalStringTable.GetValue(Sim.first_name_key);
			return Sim.first_name;
		}
	}

	public string LastName
	{
		get
		{
			if (Sim.last_name_key != 0)
				return AppModel.Instance.GlobalStringTable.GetValue(Sim.last_name_key);
			return Sim.last_name;
		}
	}

	public string Name => FirstName + " " + LastName;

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

	public ICommand SaveSimInfo
	{
		get => _saveSimInfoCommand;
		set
		{
			if (Equals(_saveSimInfoCommand, value)) return;
			this._saveSimInfoCommand = value;
			IsChanged = true;
			OnPropertyChanged("SaveSimInfo");
		}
	}
}
