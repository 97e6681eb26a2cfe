/*
 * Pairs a remote id string with a sim id for the service's created_gallery_sims list. Both fields
 * are required, so each is always written, and the sim id uses the fixed eight-byte encoding.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class MatchmakingCreatedGallerySim : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private string exchangeDataRemoteId;

	private ulong simId;

	[ProtoMember(1, IsRequired = true)]
	public string exchange_data_remote_id
	{
		get
		{
			return exchangeDataRemoteId;
		}
		set
		{
			// Ordinal comparison, so ids that differ only in case, or null versus empty, count as
			// a change.
			if (!string.Equals(exchangeDataRemoteId, value, StringComparison.Ordinal))
			{
				exchangeDataRemoteId = value;
				IsChanged = true;
				OnPropertyChanged("exchange_data_remote_id");
			}
		}
	}

	[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
	public ulong sim_id
	{
		get
		{
			return simId;
		}
		set
		{
			if (simId != value)
			{
				simId = value;
				IsChanged = true;
				OnPropertyChanged("sim_id");
			}
		}
	}

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
