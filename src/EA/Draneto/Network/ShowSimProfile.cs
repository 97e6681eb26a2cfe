/*
 * Names the sims involved in showing a profile: the profile's sim, an actor and a target, all
 * optional. Each id uses the nullable presence pattern, so an unset id reads as 0 and is skipped
 * when serializing. The Reset methods return a field to unset without touching IsChanged or
 * raising notifications.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Xml.Serialization;

#pragma warning disable CS1591
namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class ShowSimProfile : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? __pbn__sim_id;
		[ProtoMember(1)]
		public ulong sim_id
		{
			get => __pbn__sim_id ?? default(ulong);
			set
			{
				// Because the comparison uses the getter, assigning 0 to an unset sim_id leaves it
				// absent. A fresh object given sim_id = 0 serializes no field 1.
				if (sim_id != value)
				{
					__pbn__sim_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(sim_id));
				}
			}
		}
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;

		private ulong? __pbn__actor_sim_id;
		[ProtoMember(2)]
		public ulong actor_sim_id
		{
			get => __pbn__actor_sim_id ?? default(ulong);
			set
			{
				if (actor_sim_id != value)
				{
					__pbn__actor_sim_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(actor_sim_id));
				}
			}
		}
		public bool ShouldSerializeactor_sim_id() => __pbn__actor_sim_id != null;
		public void Resetactor_sim_id() => __pbn__actor_sim_id = null;

		private ulong? __pbn__target_sim_id;
		[ProtoMember(3)]
		public ulong target_sim_id
		{
			get => __pbn__target_sim_id ?? default(ulong);
			set
			{
				if (target_sim_id != value)
				{
					__pbn__target_sim_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(target_sim_id));
				}
			}
		}
		public bool ShouldSerializetarget_sim_id() => __pbn__target_sim_id != null;
		public void Resettarget_sim_id() => __pbn__target_sim_id = null;

	}
}
#pragma warning restore CS1591
