/*
 * Pairs an NPC sim id with an absolute tick count, and is kept in the actor data's
 * npcs_on_cooldown list. Both fields are required, so a zero tick count is still written, and the
 * sim id is fixed-size while the ticks use varint encoding.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class MatchmakingNpcsOnCooldown : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong simId;

	private ulong absoluteTicks;

	[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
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
