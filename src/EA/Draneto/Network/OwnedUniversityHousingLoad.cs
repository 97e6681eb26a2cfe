/*
 * Carries one optional zone id as a protobuf message, with change tracking through IsChanged and
 * OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class OwnedUniversityHousingLoad : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong? __pbn__zone_id;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// FixedSize writes the id as a fixed 8-byte value rather than a varint; while unset it reads
	/// as 0 and is skipped.
	/// </summary>
	[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
	public ulong zone_id
	{
		get
		{
			return __pbn__zone_id.GetValueOrDefault();
		}
		set
		{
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
