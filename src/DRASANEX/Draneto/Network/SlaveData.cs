/*
 * Describes one slave record, held by a route or by another slave, as a protocol buffer message.
 * It has a required id, a kind from the nested Type enum, attachment offsets, walkstyle overrides,
 * an optional final transform and child slaves. The self-typed slaves list lets records nest into
 * a tree of any depth.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class SlaveData : ViewModelBase, global::ProtoBuf.IExtensible
	{
		[ProtoMember(1, IsRequired = true)]
		public ulong id
		{
			get { return __pbn__id; }
			set
			{
				if (this.__pbn__id == value) return;
				__pbn__id = value;
				IsChanged = true;
				OnPropertyChanged("id");
			}
		}

		[ProtoMember(2)]
		[DefaultValue(Type.SLAVE_NONE)]
		public Type type
		{
			// An unset type reads as 0, SLAVE_NONE, which matches the declared DefaultValue.
			// Assigning SLAVE_NONE while unset returns early and leaves the field absent.
			get { return __pbn__type.GetValueOrDefault(); }
			set
			{
				if (this.type == value) return;
				__pbn__type = value;
				IsChanged = true;
				OnPropertyChanged("type");
			}
		}
		public bool ShouldSerializetype() => __pbn__type != null;
		public void Resettype() => __pbn__type = null;

		[ProtoMember(3)]
		public global::System.Collections.Generic.List<AttachmentInfo> offset { get; } = new global::System.Collections.Generic.List<AttachmentInfo>();

		[ProtoMember(4)]
		public global::System.Collections.Generic.List<WalkstyleOverride> walkstyle_overrides { get; } = new global::System.Collections.Generic.List<WalkstyleOverride>();

		/// <summary>
		/// Tag 11 is declared before tag 10; the tag numbers, not the declaration order, define the
		/// wire layout.
		/// </summary>
		[ProtoMember(11)]
		public Transform final_location_override
		{
			get { return __pbn__final_location_override; }
			set
			{
				if (object.Equals(this.__pbn__final_location_override, value)) return;
				__pbn__final_location_override = value;
				IsChanged = true;
				OnPropertyChanged("final_location_override");
			}
		}

		[ProtoMember(10)]
		public global::System.Collections.Generic.List<SlaveData> slaves { get; } = new global::System.Collections.Generic.List<SlaveData>();

		/// <summary>
		/// Enum members are written as their integers, so data already stored depends on these
		/// numbers staying the same.
		/// </summary>
		[ProtoContract()]
		public enum Type
		{
			SLAVE_NONE = 0,
			SLAVE_FOLLOW_ATTACHMENT = 1,
			SLAVE_PAIRED_CHILD = 2,
		}

		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private ulong __pbn__id;
		private Type? __pbn__type;
		private Transform __pbn__final_location_override;
	}
}
