/*
 * Describes one placed object as a protobuf-net message. Each scalar sits in a nullable backing
 * field, so the type can tell "never set" apart from zero, while the public property returns the
 * default in that case. Every setter returns early on an unchanged value; otherwise it stores the
 * value, sets IsChanged and raises OnPropertyChanged with the property name. protobuf-net finds
 * the ShouldSerialize/Reset pairs by naming convention: some always write their field, others
 * write it only once it has been set. The attributes bytes hold a nested PersistenceMaster
 * message, which obj decodes lazily and caches.
 */
using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class LotObject : ViewModelBase, ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net stores unknown fields met while reading here and writes them back out, so
		/// data this class does not declare survives a round trip.
		/// </summary>
		private ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Null means no value has been stored yet; the getters turn null into 0 or 0f for callers.
		/// </summary>
		private ulong? __pbn__id;
		private Transform __pbn__quat_pos;
		private uint? __pbn__object_def_guid;
		private int? __pbn__level;
		private ulong? __pbn__parent_id;
		private uint? __pbn__slot_hash;
		private uint? __pbn__slot_index;
		private uint? __pbn__object_state_idx;
		private uint? __pbn__parent_type;
		private ulong? __pbn__parent_location;
		private Vector3 __pbn__light_color;
		private float? __pbn__scale;
		private float? __pbn__light_dimmer_value;
		private ulong? __pbn__object_def_guid64;
		private uint? __pbn__geo_state_id;
		private ResourceKey __pbn__model_override_key;
		private uint? __pbn__material_state_id;
		private uint? __pbn__buildbuy_use_flags;
		private ulong? __pbn__texture_id;
		private byte[] __pbn__attributes;
		private uint? __pbn__material_variant;
		private uint? __pbn__texture_effect;

		/// <summary>
		/// Field 24, a repeated Vector3. It is get-only and pre-created, so it is never null and
		/// deserialization appends into it.
		/// </summary>
		[ProtoBuf.ProtoMember(24)]
		public List<Vector3> multicolor { get; } = new();

		[ProtoMember(1)]
		public ulong id
		{
			get
			{
				return __pbn__id.GetValueOrDefault();
			}
			set
			{
				// The comparison goes through the getter, so assigning 0 on a fresh object matches
				// the defaulted value and returns early, leaving the backing field null.
				if (id == value)
				{
					return;
				}
				__pbn__id = value;
				IsChanged = true;
				OnPropertyChanged("id");
			}
		}

		/// <summary>
		/// Always true, so id is written even when never assigned; an untouched object writes id 0.
		/// </summary>
		public bool ShouldSerializeid()
		{
			return true;
		}

		/// <summary>
		/// Returns the field to unset without setting IsChanged or raising a change notification.
		/// </summary>
		public void Resetid()
		{
			__pbn__id = default;
		}

		[ProtoMember(3)]
		public Transform quat_pos
		{
			get
			{
				return __pbn__quat_pos;
			}
			set
			{
				// Change detection uses object.Equals on the Transform instances, and a null
				// quat_pos is left out when writing.
				if (Equals(__pbn__quat_pos, value))
				{
					return;
				}
				__pbn__quat_pos = value;
				IsChanged = true;
				OnPropertyChanged("quat_pos");
			}
		}

		[ProtoMember(4)]
		public uint object_def_guid
		{
			get
			{
				return __pbn__object_def_guid.GetValueOrDefault();
			}
			set
			{
				if (object_def_guid == value)
				{
					return;
				}
				__pbn__object_def_guid = value;
				IsChanged = true;
				OnPropertyChanged("object_def_guid");
			}
		}

		/// <summary>
		/// Returns false until a value is stored, so field 4 is written only once set. For example,
		/// on a new object, setting object_def_guid = 0 returns early because the getter already
		/// gives 0, so the field stays null and nothing is written. Setting it to 5 stores 5, and
		/// field 4 then carries 5.
		/// </summary>
		public bool ShouldSerializeobject_def_guid()
		{
			return __pbn__object_def_guid != null;
		}

		public void Resetobject_def_guid()
		{
			__pbn__object_def_guid = default;
		}

		/// <summary>
		/// An int32 field, and protobuf-net writes negative values of it as 10-byte varints by
		/// default.
		/// </summary>
		[ProtoMember(5)]
		public int level
		{
			get
			{
				return __pbn__level.GetValueOrDefault();
			}
			set
			{
				if (level == value)
				{
					return;
				}
				__pbn__level = value;
				IsChanged = true;
				OnPropertyChanged("level");
			}
		}

		/// <summary>
		/// Always true, so level 0 is written for an object that never had a level assigned.
		/// </summary>
		public bool ShouldSerializelevel()
		{
			return true;
		}

		public void Resetlevel()
		{
			__pbn__level = default;
		}

		[ProtoMember(6)]
		public ulong parent_id
		{
			get
			{
				return __pbn__parent_id.GetValueOrDefault();
			}
			set
			{
				if (parent_id == value)
				{
					return;
				}
				__pbn__parent_id = value;
				IsChanged = true;
				OnPropertyChanged("parent_id");
			}
		}

		public bool ShouldSerializeparent_id()
		{
			return true;
		}

		public void Resetparent_id()
		{
			__pbn__parent_id = default;
		}

		[ProtoMember(7)]
		public uint slot_hash
		{
			get
			{
				return __pbn__slot_hash.GetValueOrDefault();
			}
			set
			{
				if (slot_hash == value)
				{
					return;
				}
				__pbn__slot_hash = value;
				IsChanged = true;
				OnPropertyChanged("slot_hash");
			}
		}

		public bool ShouldSerializeslot_hash()
		{
			return true;
		}

		public void Resetslot_hash()
		{
			__pbn__slot_hash = default;
		}

		[ProtoMember(8)]
		public uint slot_index
		{
			get
			{
				return __pbn__slot_index.GetValueOrDefault();
			}
			set
			{
				if (slot_index == value)
				{
					return;
				}
				__pbn__slot_index = value;
				IsChanged = true;
				OnPropertyChanged("slot_index");
			}
		}

		/// <summary>
		/// Like object_def_guid, slot_index is written only after it has been set, while slot_hash
		/// just above it is always written.
		/// </summary>
		public bool ShouldSerializeslot_index()
		{
			return __pbn__slot_index != null;
		}

		public void Resetslot_index()
		{
			__pbn__slot_index = default;
		}

		[ProtoMember(9)]
		public uint object_state_idx
		{
			get
			{
				return __pbn__object_state_idx.GetValueOrDefault();
			}
			set
			{
				if (object_state_idx == value)
				{
					return;
				}
				__pbn__object_state_idx = value;
				IsChanged = true;
				OnPropertyChanged("object_state_idx");
			}
		}

		public bool ShouldSerializeobject_state_idx()
		{
			return true;
		}

		public void Resetobject_state_idx()
		{
			__pbn__object_state_idx = default;
		}

		[ProtoMember(10)]
		public uint parent_type
		{
			get
			{
				return __pbn__parent_type.GetValueOrDefault();
			}
			set
			{
				if (parent_type == value)
				{
					return;
				}
				__pbn__parent_type = value;
				IsChanged = true;
				OnPropertyChanged("parent_type");
			}
		}

		public bool ShouldSerializeparent_type()
		{
			return true;
		}


		public void Resetparent_type()
		{
			__pbn__parent_type = default;
		}

		[ProtoMember(11)]
		public ulong parent_location
		{
			get
			{
				return __pbn__parent_location.GetValueOrDefault();
			}
			set
			{
				if (parent_location == value)
				{
					return;
				}
				__pbn__parent_location = value;
				IsChanged = true;
				OnPropertyChanged("parent_location");
			}
		}

		public bool ShouldSerializeparent_location()
		{
			return true;
		}

		public void Resetparent_location()
		{
			__pbn__parent_location = default;
		}

		/// <summary>
		/// A null light_color is omitted on write, and the setter compares the Vector3 instances
		/// with object.Equals.
		/// </summary>
		[ProtoMember(12)]
		public Vector3 light_color
		{
			get
			{
				return __pbn__light_color;
			}
			set
			{
				if (Equals(__pbn__light_color, value))
				{
					return;
				}
				__pbn__light_color = value;
				IsChanged = true;
				OnPropertyChanged("light_color");
			}
		}

		[ProtoMember(13)]
		public float scale
		{
			get
			{
				return __pbn__scale.GetValueOrDefault();
			}
			set
			{
				// Exact float equality applies here. Assigning NaN never matches the stored value,
				// so it always counts as a change, while -0f over 0f matches and is ignored.
				if (scale == value)
				{
					return;
				}
				__pbn__scale = value;
				IsChanged = true;
				OnPropertyChanged("scale");
			}
		}

		public bool ShouldSerializescale()
		{
			return true;
		}

		public void Resetscale()
		{
			__pbn__scale = default;
		}

		[ProtoMember(14)]
		public float light_dimmer_value
		{
			get
			{
				return __pbn__light_dimmer_value.GetValueOrDefault();
			}
			set
			{
				if (light_dimmer_value == value)
				{
					return;
				}
				__pbn__light_dimmer_value = value;
				IsChanged = true;
				OnPropertyChanged("light_dimmer_value");
			}
		}

		public bool ShouldSerializelight_dimmer_value()
		{
			return true;
		}

		public void Resetlight_dimmer_value()
		{
			__pbn__light_dimmer_value = default;
		}

		[ProtoMember(15)]
		public ulong object_def_guid64
		{
			get
			{
				return __pbn__object_def_guid64.GetValueOrDefault();
			}
			set
			{
				if (object_def_guid64 == value)
				{
					return;
				}
				__pbn__object_def_guid64 = value;
				IsChanged = true;
				OnPropertyChanged("object_def_guid64");
			}
		}

		public bool ShouldSerializeobject_def_guid64()
		{
			return true;
		}


		public void Resetobject_def_guid64()
		{
			__pbn__object_def_guid64 = default;
		}

		[ProtoMember(16)]
		public uint geo_state_id
		{
			get
			{
				return __pbn__geo_state_id.GetValueOrDefault();
			}
			set
			{
				if (geo_state_id == value)
				{
					return;
				}
				__pbn__geo_state_id = value;
				IsChanged = true;
				OnPropertyChanged("geo_state_id");
			}
		}

		public bool ShouldSerializegeo_state_id()
		{
			return true;
		}

		public void Resetgeo_state_id()
		{
			__pbn__geo_state_id = default;
		}

		/// <summary>
		/// Compared with object.Equals, and left out of the output while null.
		/// </summary>
		[ProtoMember(17)]
		public ResourceKey model_override_key
		{
			get
			{
				return __pbn__model_override_key;
			}
			set
			{
				if (Equals(__pbn__model_override_key, value))
				{
					return;
				}
				__pbn__model_override_key = value;
				IsChanged = true;
				OnPropertyChanged("model_override_key");
			}
		}

		[ProtoMember(18)]
		public uint material_state_id
		{
			get
			{
				return __pbn__material_state_id.GetValueOrDefault();
			}
			set
			{
				if (material_state_id == value)
				{
					return;
				}
				__pbn__material_state_id = value;
				IsChanged = true;
				OnPropertyChanged("material_state_id");
			}
		}

		/// <summary>
		/// Written only when set, as are buildbuy_use_flags, texture_id, material_variant and
		/// texture_effect below.
		/// </summary>
		public bool ShouldSerializematerial_state_id()
		{
			return __pbn__material_state_id != null;
		}

		public void Resetmaterial_state_id()
		{
			__pbn__material_state_id = default;
		}

		[ProtoMember(19)]
		public uint buildbuy_use_flags
		{
			get
			{
				return __pbn__buildbuy_use_flags.GetValueOrDefault();
			}
			set
			{
				if (buildbuy_use_flags == value)
				{
					return;
				}
				__pbn__buildbuy_use_flags = value;
				IsChanged = true;
				OnPropertyChanged("buildbuy_use_flags");
			}
		}

		public bool ShouldSerializebuildbuy_use_flags()
		{
			return __pbn__buildbuy_use_flags != null;
		}

		public void Resetbuildbuy_use_flags()
		{
			__pbn__buildbuy_use_flags = default;
		}

		/// <summary>
		/// FixedSize makes protobuf-net write this as a fixed 8-byte value instead of a varint, so
		/// every texture_id takes the same space whatever its magnitude.
		/// </summary>
		[ProtoMember(20, DataFormat = DataFormat.FixedSize)]
		public ulong texture_id
		{
			get
			{
				return __pbn__texture_id.GetValueOrDefault();
			}
			set
			{
				if (texture_id == value)
				{
					return;
				}
				__pbn__texture_id = value;
				IsChanged = true;
				OnPropertyChanged("texture_id");
			}
		}

		public bool ShouldSerializetexture_id()
		{
			return __pbn__texture_id != null;
		}

		public void Resettexture_id()
		{
			__pbn__texture_id = default;
		}

		[ProtoMember(21)]
		public byte[] attributes
		{
			get
			{
				return __pbn__attributes;
			}
			set
			{
				// Arrays compare by reference, so assigning a different array with the same bytes
				// still counts as a change and drops the decoded obj.
				if (Equals(__pbn__attributes, value))
				{
					return;
				}
				__pbn__attributes = value;
				// Dropping the decoded PersistenceMaster makes the next read of obj parse the new
				// bytes. Changing bytes inside the existing array does not pass through here, so
				// the earlier decoded object stays in place.
				_persistenceMaster = null;
				IsChanged = true;
				// Raises a change for obj as well, because obj is derived from the bytes just
				// replaced.
				OnPropertyChanged("obj");
				OnPropertyChanged("attributes");
			}
		}

		/// <summary>
		/// Always true; a null attributes array still produces nothing on the wire, because
		/// protobuf-net does not write null references.
		/// </summary>
		public bool ShouldSerializeattributes()
		{
			return true;
		}

		public void Resetattributes()
		{
			__pbn__attributes = null;
		}

		[ProtoMember(22)]
		public uint material_variant
		{
			get
			{
				return __pbn__material_variant.GetValueOrDefault();
			}
			set
			{
				if (material_variant == value)
				{
					return;
				}
				__pbn__material_variant = value;
				IsChanged = true;
				OnPropertyChanged("material_variant");
			}
		}

		public bool ShouldSerializematerial_variant()
		{
			return __pbn__material_variant != null;
		}

		public void Resetmaterial_variant()
		{
			__pbn__material_variant = default;
		}

		[ProtoMember(23)]
		public uint texture_effect
		{
			get
			{
				return __pbn__texture_effect.GetValueOrDefault();
			}
			set
			{
				if (texture_effect == value)
				{
					return;
				}
				__pbn__texture_effect = value;
				IsChanged = true;
				OnPropertyChanged("texture_effect");
			}
		}

		public bool ShouldSerializetexture_effect()
		{
			return __pbn__texture_effect != null;
		}

		public void Resettexture_effect()
		{
			__pbn__texture_effect = default;
		}

		/// <summary>
		/// Cache behind obj. Null means the bytes have not been decoded yet, or the attributes
		/// setter has just replaced them.
		/// </summary>
		private PersistenceMaster _persistenceMaster;

		public PersistenceMaster obj
		{
			get
			{
				// Decodes only on the first read after attributes is assigned. When attributes is
				// null, it returns null without attempting a parse.
				if (_persistenceMaster == null && attributes != null)
				{
					// Parses the attribute bytes as a PersistenceMaster message with protobuf-net,
					// and later reads reuse the result until attributes is reassigned.
					_persistenceMaster = ProtoBuf.Serializer.Deserialize<PersistenceMaster>(new MemoryStream(attributes));
				}
				return _persistenceMaster;
			}
		}

		/// <summary>
		/// Looks up the definition by object_def_guid64 through BRADATO.Query.Find. When that
		/// returns null, the ?. yields null and the text ends right after the colon.
		/// </summary>
		public override string ToString() => $"Lot Object: {BRADATO.Query.Find<ObjectDefinitionResource>(object_def_guid64)?.Name}";
		/// <summary>
		/// Gives protobuf-net access to the extension store, and createIfMissing decides whether an
		/// empty store is created on demand.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
