/*
 * Describes one scheduled organization event as protobuf fields: a required drama node id, an
 * optional schedule, icon info and location text, and an optional zone id. Message-typed fields
 * are plain references, where null means absent. zone_id instead uses a nullable store with
 * ShouldSerialize and Reset, so an unset zone is left off the wire.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class OrganizationEventInfo : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong _drama_node_id;

	private Schedule _schedule;

	private IconInfo _event_info;

	private LocalizedString _location;

	private ulong? __pbn__zone_id;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1, IsRequired = true)]
	public ulong drama_node_id
	{
		get
		{
			return _drama_node_id;
		}
		set
		{
			if (_drama_node_id != value)
			{
				_drama_node_id = value;
				IsChanged = true;
				OnPropertyChanged("drama_node_id");
			}
		}
	}

	[ProtoMember(2)]
	public Schedule schedule
	{
		get
		{
			return _schedule;
		}
		set
		{
			// object.Equals uses the type's own Equals if it overrides one, otherwise reference
			// identity; either way a difference sets IsChanged and raises OnPropertyChanged.
			if (!object.Equals(_schedule, value))
			{
				_schedule = value;
				IsChanged = true;
				OnPropertyChanged("schedule");
			}
		}
	}

	[ProtoMember(3)]
	public IconInfo event_info
	{
		get
		{
			return _event_info;
		}
		set
		{
			if (!object.Equals(_event_info, value))
			{
				_event_info = value;
				IsChanged = true;
				OnPropertyChanged("event_info");
			}
		}
	}

	[ProtoMember(4)]
	public LocalizedString location
	{
		get
		{
			return _location;
		}
		set
		{
			if (!object.Equals(_location, value))
			{
				_location = value;
				IsChanged = true;
				OnPropertyChanged("location");
			}
		}
	}

	[ProtoMember(5)]
	public ulong zone_id
	{
		get
		{
			return __pbn__zone_id.GetValueOrDefault();
		}
		set
		{
			// Assigning 0 to an unset zone_id stores nothing, because the getter already reports
			// 0.
			if (zone_id != value)
			{
				__pbn__zone_id = value;
				IsChanged = true;
				OnPropertyChanged("zone_id");
			}
		}
	}

	public bool ShouldSerializezone_id()
	{
		return __pbn__zone_id.HasValue;
	}

	public void Resetzone_id()
	{
		__pbn__zone_id = null;
	}
}
