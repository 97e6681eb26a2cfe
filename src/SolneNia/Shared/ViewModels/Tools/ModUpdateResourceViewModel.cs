/*
 * Represents one tuning resource to carry into an updated mod, naming it by the type and name
 * attributes of its XML root and tracking the matching SimData and an export target. Target stays
 * null until one is chosen, which NeedsTarget reports.
 */
using System;
using System.Xml.Linq;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Tools;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Tools;

public class ModUpdateResourceViewModel : ViewModelBase
{
	/// <summary>
	/// Held weakly so this item does not keep its parent alive; Parent returns null once the parent
	/// is collected.
	/// </summary>
	private readonly WeakReference parent;
	private WarehouseResourceViewModelBase source;
	private WarehouseResourceViewModelBase sourceSimData;
	private TuningExportItemViewModel target;
	private string instanceType;
	private string instanceName;

	public ModUpdateResourceViewModel(ModUpdaterViewModel parent, WarehouseResourceViewModelBase tun)
	{
		Source = tun;
		this.parent = new WeakReference(parent);
		// Malformed XML throws from Parse, and a root without an i or n attribute throws on
		// .Value, so construction fails for such resources.
		var x = XDocument.Parse(tun.XmlData.XmlText).Root;
		InstanceType = x.Attribute("i").Value;
		InstanceName = x.Attribute("n").Value;
	}

	public ModUpdaterViewModel Parent => parent.Target as ModUpdaterViewModel;

	public WarehouseResourceViewModelBase Source
	{
		get => source;
		private set
		{
			if (Equals(source, value)) return;

			source = value;
			IsChanged = true;
			OnPropertyChanged(nameof(Source));
		}
	}

	public WarehouseResourceViewModelBase SourceSimData
	{
		get => sourceSimData;
		set
		{
			if (Equals(sourceSimData, value)) return;

			sourceSimData = value;
			IsChanged = true;
			OnPropertyChanged(nameof(SourceSimData));
		}
	}

	public TuningExportItemViewModel Target
	{
		get => target;
		set
		{
			if (Equals(target, value)) return;

			target = value;
			IsChanged = true;
			// NeedsTarget is derived from Target, so its notice is raised with each Target change.
			OnPropertyChanged(nameof(NeedsTarget));
			OnPropertyChanged(nameof(Target));
		}
	}

	public string InstanceType
	{
		get => instanceType;
		set
		{
			if (string.Equals(instanceType, value, StringComparison.Ordinal)) return;

			instanceType = value;
			IsChanged = true;
			OnPropertyChanged(nameof(DisplayName));
			OnPropertyChanged(nameof(InstanceType));
		}
	}

	public string InstanceName
	{
		get => instanceName;
		set
		{
			if (string.Equals(instanceName, value, StringComparison.Ordinal)) return;

			instanceName = value;
			IsChanged = true;
			OnPropertyChanged(nameof(DisplayName));
			OnPropertyChanged(nameof(InstanceName));
		}
	}

	/// <summary>
	/// For i set to buff and n set to my_buff this gives buff/my_buff; both name setters raise its
	/// notice.
	/// </summary>
	public string DisplayName => (InstanceType + "/" + InstanceName);

	public bool NeedsTarget => Target == null;
}
