/*
 * Carries an actor sim id and a target id as a protobuf relationship-delete message with change
 * notification. Both are required members, so both are always written, even when either is 0.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class RelationshipDelete : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		
		private ulong actorSimId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public ulong actor_sim_id
		{
			get => actorSimId;
			set
			{
				if (actorSimId == value)
					return;
				
				actorSimId = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		private ulong targetId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public ulong target_id
		{
			get => targetId;
			set
			{
				// Equal ids return early, so assigning the same target again neither sets
				// IsChanged nor notifies.
				if (targetId == value)
					return;
				
				targetId = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}
	}
}
