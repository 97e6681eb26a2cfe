/*
 * Top-level matchmaking save record, holding per-actor data, candidate data, created gallery sims
 * and an optional gallery kill switch flag. The three lists are getter-only and filled in place on
 * load, so edits to their contents bypass IsChanged. Only the flag setter marks a change.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableMatchmakingService : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private bool? __pbn__gallery_kill_switch_enabled;

	[ProtoMember(1)]
	public List<MatchmakingActorData> actor_sim_data { get; } = new List<MatchmakingActorData>();

	[ProtoMember(2)]
	public List<MatchmakingCandidateData> existing_npc_data { get; } = new List<MatchmakingCandidateData>();

	[ProtoMember(3)]
	public bool gallery_kill_switch_enabled
	{
		get
		{
			return __pbn__gallery_kill_switch_enabled.GetValueOrDefault();
		}
		set
		{
			// An unset flag reads false, so setting false before any true leaves it unset and left
			// out of the output. Resetgallery_kill_switch_enabled clears it without a
			// notification.
			if (gallery_kill_switch_enabled != value)
			{
				__pbn__gallery_kill_switch_enabled = value;
				IsChanged = true;
				OnPropertyChanged("gallery_kill_switch_enabled");
			}
		}
	}

	public bool ShouldSerializegallery_kill_switch_enabled()
	{
		return __pbn__gallery_kill_switch_enabled.HasValue;
	}

	public void Resetgallery_kill_switch_enabled()
	{
		__pbn__gallery_kill_switch_enabled = null;
	}

	[ProtoMember(4)]
	public List<MatchmakingCreatedGallerySim> created_gallery_sims { get; } = new List<MatchmakingCreatedGallerySim>();

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
