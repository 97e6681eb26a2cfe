/*
 * Pairs a gallery remote id with an absolute tick count, and is kept in the actor data's
 * gallery_sims_on_cooldown list. Both fields are required, and absolute_ticks uses the default
 * varint encoding rather than a fixed size.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class MatchmakingGalleryIdsOnCooldown : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private string remoteId;

	private ulong absoluteTicks;

	[ProtoMember(1, IsRequired = true)]
	public string remote_id
	{
		get
		{
			return remoteId;
		}
		set
		{
			// Ordinal comparison, so a null id and an empty id differ and switching between them
			// raises a change.
			if (!string.Equals(remoteId, value, StringComparison.Ordinal))
			{
				remoteId = value;
				IsChanged = true;
				OnPropertyChanged("remote_id");
			}
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public ulong absolute_ticks
	{
		get
		{
			return absoluteTicks;
		}
		set
		{
			if (absoluteTicks != value)
			{
				absoluteTicks = value;
				IsChanged = true;
				OnPropertyChanged("absolute_ticks");
			}
		}
	}

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
