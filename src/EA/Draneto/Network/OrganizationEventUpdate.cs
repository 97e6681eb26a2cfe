/*
 * Bundles an organization id with its list of OrganizationEventInfo entries and an optional text
 * for when no events are scheduled.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network;

[ProtoContract]
public class OrganizationEventUpdate : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong _org_id;

	private LocalizedString _no_events_are_scheduled_string;

	/// <summary>
	/// Get-only and created up front, so it is never null; protobuf-net adds decoded entries into
	/// this list, and changes to the list's contents don't set IsChanged or raise
	/// OnPropertyChanged.
	/// </summary>
	[ProtoMember(2)]
	public List<OrganizationEventInfo> events { get; } = new List<OrganizationEventInfo>();

	[ProtoMember(1, IsRequired = true)]
	public ulong org_id
	{
		get
		{
			return _org_id;
		}
		set
		{
			if (_org_id != value)
			{
				_org_id = value;
				IsChanged = true;
				OnPropertyChanged("org_id");
			}
		}
	}

	[ProtoMember(3)]
	public LocalizedString no_events_are_scheduled_string
	{
		get
		{
			return _no_events_are_scheduled_string;
		}
		set
		{
			if (!object.Equals(_no_events_are_scheduled_string, value))
			{
				_no_events_are_scheduled_string = value;
				IsChanged = true;
				OnPropertyChanged("no_events_are_scheduled_string");
			}
		}
	}

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
