/*
 * Carries handshake state between an actor sim and a target sim as a protobuf message with change
 * notification. Both sim ids are required, while the bit ids arrive as an array and their statuses
 * as a list of HandshakeStatus values.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class RelHandshakeUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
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

		private ulong targetSimId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public ulong target_sim_id
		{
			get => targetSimId;
			set
			{
				if (targetSimId == value)
					return;
				
				targetSimId = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		[global::ProtoBuf.ProtoContract()]
		public enum HandshakeStatus
		{
			NONE = 0,
			PENDING = 1,
			ACCEPTED = 2,
			DENIED = 3,
			PENDING_RECIEVER = 4
		}

		private uint[] bitIds;
		[global::ProtoBuf.ProtoMember(3)]
		public uint[] bit_ids
		{
			get => bitIds;
			set
			{
				// This is a reference comparison: a new array with equal contents still counts as
				// a change, and writes into the current array's elements notify nothing.
				if (object.Equals(bitIds, value))
					return;
				
				bitIds = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The list is get-only and created with the object, so it is never null, and adding
		/// statuses sets no IsChanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public List<HandshakeStatus> bit_status { get; } = new List<HandshakeStatus>();
	}
}
