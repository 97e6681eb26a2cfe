/*
 * Holds one sign's display data as a protobuf-net message that is also a bindable view model. Each
 * setter returns early when the new value equals the current one. Otherwise it stores the value,
 * sets IsChanged and raises OnPropertyChanged with the property name. Optional scalars sit in
 * nullable backing fields, so the ShouldSerialize/Reset pairs can tell unset from zero. Field
 * numbers the class does not declare are kept in the extension store.
 */
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.ViewModels;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network{
	[global::ProtoBuf.ProtoContract]
	public class DynamicSignView : ViewModelBase, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Gives protobuf-net the slot for unknown fields met while reading, creating it only when
		/// createIfMissing is true, so those fields can be written back out.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private LocalizedString _name;
		[global::ProtoBuf.ProtoMember(1)]
		public LocalizedString name {
			get => _name;
			set {
				// Static Equals copes with null on either side before using the value's own
				// Equals, so null over null returns early without marking the view changed.
				if (Equals(_name, value)) return;
				_name = value;
				IsChanged = true;
				OnPropertyChanged(nameof(name));
			}
		}

		private LocalizedString _venue;
		[global::ProtoBuf.ProtoMember(2)]
		public LocalizedString venue {
			get => _venue;
			set {
				if (Equals(_venue, value)) return;
				_venue = value;
				IsChanged = true;
				OnPropertyChanged(nameof(venue));
			}
		}

		private LocalizedString _time;
		[global::ProtoBuf.ProtoMember(3)]
		public LocalizedString time {
			get => _time;
			set {
				if (Equals(_time, value)) return;
				_time = value;
				IsChanged = true;
				OnPropertyChanged(nameof(time));
			}
		}

		private ResourceKey _image;
		[global::ProtoBuf.ProtoMember(4)]
		public ResourceKey image {
			get => _image;
			set {
				if (Equals(_image, value)) return;
				_image = value;
				IsChanged = true;
				OnPropertyChanged(nameof(image));
			}
		}

		/// <summary>
		/// Get-only list: a read fills this instance, and adding or removing items goes through no
		/// setter, so IsChanged and OnPropertyChanged are left alone.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5)]
		public List<DynamicSignActivityInfo> activities { get; } = new List<DynamicSignActivityInfo>();

		private LocalizedString _action_label;
		[global::ProtoBuf.ProtoMember(6)]
		public LocalizedString action_label {
			get => _action_label;
			set {
				if (Equals(_action_label, value)) return;
				_action_label = value;
				IsChanged = true;
				OnPropertyChanged(nameof(action_label));
			}
		}

		private LocalizedString _disabled_tooltip;
		[global::ProtoBuf.ProtoMember(7)]
		public LocalizedString disabled_tooltip {
			get => _disabled_tooltip;
			set {
				if (Equals(_disabled_tooltip, value)) return;
				_disabled_tooltip = value;
				IsChanged = true;
				OnPropertyChanged(nameof(disabled_tooltip));
			}
		}

		private ResourceKey _background_image;
		[global::ProtoBuf.ProtoMember(8)]
		public ResourceKey background_image {
			get => _background_image;
			set {
				if (Equals(_background_image, value)) return;
				_background_image = value;
				IsChanged = true;
				OnPropertyChanged(nameof(background_image));
			}
		}

		private ulong? __pbn__drama_node_guid;
		[global::ProtoBuf.ProtoMember(9)]
		public ulong drama_node_guid {
			// Unset reads as 0. On a fresh instance, setting 0 compares 0 == 0 and returns, so the
			// field stays null and unwritten. Setting 5 stores 5 and makes
			// ShouldSerializedrama_node_guid true.
			get => __pbn__drama_node_guid ?? default(ulong);
			set {
				if (drama_node_guid == value) return;
				__pbn__drama_node_guid = value;
				IsChanged = true;
				OnPropertyChanged(nameof(drama_node_guid));
			}
		}
		public bool ShouldSerializedrama_node_guid() => __pbn__drama_node_guid != null;
		/// <summary>
		/// Clears the value straight back to unset without the setter, so no change flag or
		/// notification follows.
		/// </summary>
		public void Resetdrama_node_guid() => __pbn__drama_node_guid = null;

		private ulong? __pbn__household_id;
		[global::ProtoBuf.ProtoMember(10)]
		public ulong household_id {
			get => __pbn__household_id ?? default(ulong);
			set {
				if (household_id == value) return;
				__pbn__household_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(household_id));
			}
		}
		public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
		public void Resethousehold_id() => __pbn__household_id = null;

		private float? __pbn__time_spent;
		[global::ProtoBuf.ProtoMember(11)]
		public float time_spent {
			get => __pbn__time_spent ?? default(float);
			set {
				// Float == treats NaN as unequal to itself, so every NaN assignment is stored and
				// notified again.
				if (time_spent == value) return;
				__pbn__time_spent = value;
				IsChanged = true;
				OnPropertyChanged(nameof(time_spent));
			}
		}
		public bool ShouldSerializetime_spent() => __pbn__time_spent != null;
		public void Resettime_spent() => __pbn__time_spent = null;

		private DynamicSignType? __pbn__sign_type;
		[global::ProtoBuf.ProtoMember(12)]
		[DefaultValue(DynamicSignType.DEFAULT)]
		public DynamicSignType sign_type {
			// Unset reads as DEFAULT, matching the DefaultValue attribute. Assigning DEFAULT to an
			// unset field returns early and keeps it off the wire, while SCENARIO is stored and
			// serialized.
			get => __pbn__sign_type ?? DynamicSignType.DEFAULT;
			set {
				if (sign_type == value) return;
				__pbn__sign_type = value;
				IsChanged = true;
				OnPropertyChanged(nameof(sign_type));
			}
		}
		public bool ShouldSerializesign_type() => __pbn__sign_type != null;
		public void Resetsign_type() => __pbn__sign_type = null;

		[global::ProtoBuf.ProtoContract()]
		public enum DynamicSignType {
				DEFAULT = 0,
				SCENARIO = 1,
		}
	}
}
