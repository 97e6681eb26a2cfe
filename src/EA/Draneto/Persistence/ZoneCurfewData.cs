/*
 * Describes one curfew entry, a time and a curfew type, as a protobuf-net contract whose unset
 * values read as -1 and 1 rather than 0.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class ZoneCurfewData : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private int? __pbn__time;

	private int? __pbn__curfew_type;

	[ProtoMember(1)]
	[DefaultValue(-1)]
	public int time
	{
		get
		{
			int? num = __pbn__time;
			// Unset reads as -1, so assigning -1 to an unset object stores nothing and keeps the
			// field off the wire, while assigning 0 stores 0.
			if (!num.HasValue)
			{
				return -1;
			}
			return num.GetValueOrDefault();
		}
		set
		{
			if (time != value)
			{
				__pbn__time = value;
				IsChanged = true;
				OnPropertyChanged("time");
			}
		}
	}

	public bool ShouldSerializetime()
	{
		return __pbn__time.HasValue;
	}

	public void Resettime()
	{
		__pbn__time = null;
	}

	[ProtoMember(2)]
	[DefaultValue(1)]
	public int curfew_type
	{
		get
		{
			int? num = __pbn__curfew_type;
			// Unset reads as 1; assigning 1 to an unset object stores nothing.
			if (!num.HasValue)
			{
				return 1;
			}
			return num.GetValueOrDefault();
		}
		set
		{
			if (curfew_type != value)
			{
				__pbn__curfew_type = value;
				IsChanged = true;
				OnPropertyChanged("curfew_type");
			}
		}
	}

	public bool ShouldSerializecurfew_type()
	{
		return __pbn__curfew_type.HasValue;
	}

	public void Resetcurfew_type()
	{
		__pbn__curfew_type = null;
	}


	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
