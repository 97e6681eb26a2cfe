/*
 * Protobuf message that carries one focus event, whose only required member is its EventType. Each
 * optional scalar keeps a nullable backing value that reads as 0 while absent and is written only
 * when its ShouldSerialize finds it set. Two read-only lists of CurveData points travel as
 * repeated fields 9 and 10. Setters compare with the getter, so assigning the value already read,
 * including 0 to an absent member, changes nothing and raises no notification, and Reset methods
 * clear the field without notifying.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class FocusEvent : ViewModelBase, IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// The enum values are the wire integers. A new instance's type reads FOCUS_ADD (0), so
		/// setting FOCUS_ADD on it returns early without IsChanged, yet the required member is
		/// still written.
		/// </summary>
		[global::ProtoBuf.ProtoContract()]
		public enum EventType
		{
			FOCUS_ADD = 0,
			FOCUS_DELETE = 1,
			FOCUS_CLEAR = 2,
			FOCUS_MODIFY_SCORE = 3,
			FOCUS_DISABLE = 4,
			FOCUS_FORCE_UPDATE = 5,
			FOCUS_PRINT = 6,
		}

		private EventType _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public EventType type
		{
			get => _type;
			set
			{
				if (_type == value)
					return;
				_type = value;
				IsChanged = true;
				OnPropertyChanged(nameof(type));
			}
		}

		private uint? __pbn__id;
		[global::ProtoBuf.ProtoMember(2)]
		public uint id
		{
			get => __pbn__id ?? default;
			set
			{
				// With the getter's 0 fallback, assigning 0 to an absent id keeps it absent and
				// ShouldSerializeid false, while assigning 7 stores it and makes the field
				// serialize.
				if (id == value)
					return;
				__pbn__id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(id));
			}
		}
		public bool ShouldSerializeid()
			=> __pbn__id != null;
		public void Resetid()
			=> __pbn__id = null;

		private uint? __pbn__layer;
		[global::ProtoBuf.ProtoMember(3)]
		public uint layer
		{
			get => __pbn__layer ?? default;
			set
			{
				if (layer == value)
					return;
				__pbn__layer = value;
				IsChanged = true;
				OnPropertyChanged(nameof(layer));
			}
		}
		public bool ShouldSerializelayer()
			=> __pbn__layer != null;
		public void Resetlayer()
			=> __pbn__layer = null;

		private uint? __pbn__flags;
		[global::ProtoBuf.ProtoMember(4)]
		public uint flags
		{
			get => __pbn__flags ?? default;
			set
			{
				if (flags == value)
					return;
				__pbn__flags = value;
				IsChanged = true;
				OnPropertyChanged(nameof(flags));
			}
		}
		public bool ShouldSerializeflags()
			=> __pbn__flags != null;
		public void Resetflags()
			=> __pbn__flags = null;

		private float? __pbn__score;
		[global::ProtoBuf.ProtoMember(5)]
		public float score
		{
			get => __pbn__score ?? default;
			set
			{
				if (score == value)
					return;
				__pbn__score = value;
				IsChanged = true;
				OnPropertyChanged(nameof(score));
			}
		}
		public bool ShouldSerializescore()
			=> __pbn__score != null;
		public void Resetscore()
			=> __pbn__score = null;

		private uint? __pbn__joint_name_hash;
		[global::ProtoBuf.ProtoMember(6)]
		public uint joint_name_hash
		{
			get => __pbn__joint_name_hash ?? default;
			set
			{
				if (joint_name_hash == value)
					return;
				__pbn__joint_name_hash = value;
				IsChanged = true;
				OnPropertyChanged(nameof(joint_name_hash));
			}
		}
		public bool ShouldSerializejoint_name_hash()
			=> __pbn__joint_name_hash != null;
		public void Resetjoint_name_hash()
			=> __pbn__joint_name_hash = null;

		private ulong? __pbn__target_id;
		[global::ProtoBuf.ProtoMember(7)]
		public ulong target_id
		{
			get => __pbn__target_id ?? default;
			set
			{
				if (target_id == value)
					return;
				__pbn__target_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(target_id));
			}
		}
		public bool ShouldSerializetarget_id()
			=> __pbn__target_id != null;
		public void Resettarget_id()
			=> __pbn__target_id = null;

		private Vector3 _offset;
		[global::ProtoBuf.ProtoMember(8)]
		public Vector3 offset
		{
			get => _offset;
			set
			{
				// Uses the static object.Equals, which accepts null on either side and otherwise
				// calls Vector3's Equals, so a distinct instance that compares equal counts as no
				// change.
				if (Equals(_offset, value))
					return;
				_offset = value;
				IsChanged = true;
				OnPropertyChanged(nameof(offset));
			}
		}

		/// <summary>
		/// Points of a curve sent as repeated field 9. The list instance is fixed and
		/// deserialization adds to it, and edits made through it bypass IsChanged and
		/// OnPropertyChanged.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CurveData> _distance_curve = new global::System.Collections.Generic.List<CurveData>();
		[global::ProtoBuf.ProtoMember(9)]
		public global::System.Collections.Generic.List<CurveData> distance_curve => _distance_curve;

		private readonly global::System.Collections.Generic.List<CurveData> _facing_curve = new global::System.Collections.Generic.List<CurveData>();
		[global::ProtoBuf.ProtoMember(10)]
		public global::System.Collections.Generic.List<CurveData> facing_curve => _facing_curve;

		/// <summary>
		/// Declared after the lists but carries tag 11; on the wire, only the tag identifies the
		/// field.
		/// </summary>
		private ulong? __pbn__source_id;
		[global::ProtoBuf.ProtoMember(11)]
		public ulong source_id
		{
			get => __pbn__source_id ?? default;
			set
			{
				if (source_id == value)
					return;
				__pbn__source_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(source_id));
			}
		}
		public bool ShouldSerializesource_id()
			=> __pbn__source_id != null;
		public void Resetsource_id()
			=> __pbn__source_id = null;
	}
}
