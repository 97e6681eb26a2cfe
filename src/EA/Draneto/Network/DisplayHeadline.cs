/*
 * Holds a headline entry for one sim id as protobuf fields: a headline type, a float value and an
 * optional icon modifier key, with setters that flag IsChanged and raise OnPropertyChanged only
 * when the value differs.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class DisplayHeadline : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong _sim_id;

	private ulong _headline_type;

	private float _value;

	private ResourceKey _icon_modifier;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// IsRequired makes protobuf-net write this field even when it is zero, so there is no unset
	/// state and no ShouldSerialize or Reset pair.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public ulong sim_id
	{
		get
		{
			return _sim_id;
		}
		set
		{
			if (_sim_id != value)
			{
				_sim_id = value;
				IsChanged = true;
				OnPropertyChanged("sim_id");
			}
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public ulong headline_type
	{
		get
		{
			return _headline_type;
		}
		set
		{
			if (_headline_type != value)
			{
				_headline_type = value;
				IsChanged = true;
				OnPropertyChanged("headline_type");
			}
		}
	}

	[ProtoMember(3, IsRequired = true)]
	public float value
	{
		get
		{
			return _value;
		}
		set
		{
			// Float inequality: NaN never equals itself, so assigning NaN marks a change every
			// time.
			if (_value != value)
			{
				_value = value;
				IsChanged = true;
				OnPropertyChanged("value");
			}
		}
	}

	[ProtoMember(4)]
	public ResourceKey icon_modifier
	{
		get
		{
			return _icon_modifier;
		}
		set
		{
			if (!object.Equals(_icon_modifier, value))
			{
				_icon_modifier = value;
				IsChanged = true;
				OnPropertyChanged("icon_modifier");
			}
		}
	}
}
