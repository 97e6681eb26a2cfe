/*
 * Describes a protobuf message that removes and configures named awareness channels, while also
 * acting as a bindable view model. Each optional scalar keeps a nullable backing value: null means
 * the field is absent, the getter substitutes a default, ShouldSerialize tells protobuf-net
 * whether to write it, and Reset returns it to absent. Setters compare against the getter's value,
 * so assigning the current or default value stores nothing, leaves IsChanged alone and raises no
 * notification. The two lists are created once and exposed read-only, and editing them raises no
 * notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class ConfigureAwarenessActor : ViewModelBase, IExtensible
	{
		/// <summary>
		/// Holds wire fields that this contract does not declare, so protobuf-net can write them
		/// back out on re-serialization instead of dropping them.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Settings for one channel inside channels_to_configure; only name is required, and any
		/// other member can stay absent so that it is left out of the encoded message.
		/// </summary>
		[global::ProtoBuf.ProtoContract()]
		public class ChannelOptions : ViewModelBase, IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			/// <summary>
			/// This member has no nullable wrapper and no ShouldSerialize, because IsRequired makes
			/// protobuf-net always write it, so it has no absent state to reset.
			/// </summary>
			private AwarenessChannelName _name;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public AwarenessChannelName name
			{
				get => _name;
				set
				{
					if (_name == value)
						return;
					_name = value;
					IsChanged = true;
					OnPropertyChanged(nameof(name));
				}
			}

			private ChannelEvaluationMode? __pbn__eval_mode;
			[global::ProtoBuf.ProtoMember(2)]
			[global::System.ComponentModel.DefaultValue(ChannelEvaluationMode.AWARENESS_CHANNEL_EVALMODE_PEAK)]
			public ChannelEvaluationMode eval_mode
			{
				// While absent this reads as PEAK (0), matching the DefaultValue attribute, so
				// setting PEAK on a fresh instance returns early at the check below and the field
				// stays unwritten.
				get => __pbn__eval_mode ?? default;
				set
				{
					if (eval_mode == value)
						return;
					__pbn__eval_mode = value;
					IsChanged = true;
					OnPropertyChanged(nameof(eval_mode));
				}
			}
			/// <summary>
			/// protobuf-net calls this by naming convention before writing tag 2; false leaves the
			/// member out of the output.
			/// </summary>
			public bool ShouldSerializeeval_mode()
				=> __pbn__eval_mode != null;
			/// <summary>
			/// Clears the field directly, so unlike the setter it neither sets IsChanged nor calls
			/// OnPropertyChanged.
			/// </summary>
			public void Reseteval_mode()
				=> __pbn__eval_mode = null;

			private float? __pbn__gate;
			[global::ProtoBuf.ProtoMember(3)]
			public float gate
			{
				get => __pbn__gate ?? default;
				set
				{
					// Comparing through the getter makes 0 equal to the unset reading: assigning
					// gate = 0 to a fresh instance keeps it absent, while assigning 0.3 stores it
					// and makes ShouldSerializegate true. NaN never compares equal, so each NaN
					// assignment stores and notifies again.
					if (gate == value)
						return;
					__pbn__gate = value;
					IsChanged = true;
					OnPropertyChanged(nameof(gate));
				}
			}
			public bool ShouldSerializegate()
				=> __pbn__gate != null;
			public void Resetgate()
				=> __pbn__gate = null;

			private float? __pbn__gain;
			[global::ProtoBuf.ProtoMember(4)]
			public float gain
			{
				get => __pbn__gain ?? default;
				set
				{
					if (gain == value)
						return;
					__pbn__gain = value;
					IsChanged = true;
					OnPropertyChanged(nameof(gain));
				}
			}
			public bool ShouldSerializegain()
				=> __pbn__gain != null;
			public void Resetgain()
				=> __pbn__gain = null;

			private float? __pbn__limit;
			[global::ProtoBuf.ProtoMember(5)]
			public float limit
			{
				get => __pbn__limit ?? default;
				set
				{
					if (limit == value)
						return;
					__pbn__limit = value;
					IsChanged = true;
					OnPropertyChanged(nameof(limit));
				}
			}
			public bool ShouldSerializelimit()
				=> __pbn__limit != null;
			public void Resetlimit()
				=> __pbn__limit = null;

			private float? __pbn__trigger_threshold_delta;
			[global::ProtoBuf.ProtoMember(6)]
			public float trigger_threshold_delta
			{
				get => __pbn__trigger_threshold_delta ?? default;
				set
				{
					if (trigger_threshold_delta == value)
						return;
					__pbn__trigger_threshold_delta = value;
					IsChanged = true;
					OnPropertyChanged(nameof(trigger_threshold_delta));
				}
			}
			public bool ShouldSerializetrigger_threshold_delta()
				=> __pbn__trigger_threshold_delta != null;
			public void Resettrigger_threshold_delta()
				=> __pbn__trigger_threshold_delta = null;

			private string __pbn__type_name;
			[global::ProtoBuf.ProtoMember(7)]
			[global::System.ComponentModel.DefaultValue("")]
			public string type_name
			{
				get => __pbn__type_name ?? "";
				set
				{
					// Unlike the numeric setters, this compares the raw field with ordinal rules,
					// not the getter. On a fresh instance, assigning "" does not equal null, so it
					// is stored and ShouldSerializetype_name becomes true, even though type_name
					// read "" both before and after.
					if (string.Equals(__pbn__type_name, value, global::System.StringComparison.Ordinal))
						return;
					// Assigning null returns the field to absent but still flags IsChanged and
					// notifies; the getter then reads "".
					__pbn__type_name = value;
					IsChanged = true;
					OnPropertyChanged(nameof(type_name));
				}
			}
			public bool ShouldSerializetype_name()
				=> __pbn__type_name != null;
			public void Resettype_name()
				=> __pbn__type_name = null;

			private float? __pbn__hold_time;
			[global::ProtoBuf.ProtoMember(8)]
			[global::System.ComponentModel.DefaultValue(1.5f)]
			public float hold_time
			{
				// Absent reads as 1.5, not 0: a fresh instance reports hold_time 1.5, so setting
				// 1.5 keeps it absent, while setting 2.0 stores it.
				get => __pbn__hold_time ?? 1.5f;
				set
				{
					if (hold_time == value)
						return;
					__pbn__hold_time = value;
					IsChanged = true;
					OnPropertyChanged(nameof(hold_time));
				}
			}
			public bool ShouldSerializehold_time()
				=> __pbn__hold_time != null;
			public void Resethold_time()
				=> __pbn__hold_time = null;

			private float? __pbn__cool_down_time;
			[global::ProtoBuf.ProtoMember(9)]
			[global::System.ComponentModel.DefaultValue(1.5f)]
			public float cool_down_time
			{
				get => __pbn__cool_down_time ?? 1.5f;
				set
				{
					if (cool_down_time == value)
						return;
					__pbn__cool_down_time = value;
					IsChanged = true;
					OnPropertyChanged(nameof(cool_down_time));
				}
			}
			public bool ShouldSerializecool_down_time()
				=> __pbn__cool_down_time != null;
			public void Resetcool_down_time()
				=> __pbn__cool_down_time = null;
		}

		/// <summary>
		/// The integer values are what go on the wire, so renumbering a member changes how existing
		/// encoded messages decode.
		/// </summary>
		[global::ProtoBuf.ProtoContract()]
		public enum ChannelEvaluationMode
		{
			AWARENESS_CHANNEL_EVALMODE_PEAK = 0,
			AWARENESS_CHANNEL_EVALMODE_AVERAGE = 1,
			AWARENESS_CHANNEL_EVALMODE_SUM = 2,
			AWARENESS_CHANNEL_EVALMODE_SUM_SPLITSIGN = 3,
			AWARENESS_CHANNEL_EVALMODE_AVERAGE_SPLITSIGN = 4,
		}

		/// <summary>
		/// Tag numbers, not declaration order, identify fields on the wire, so these members with
		/// tags 5 and 6 can come before the lists with tags 3 and 4 without changing the encoding.
		/// </summary>
		private float? __pbn__proximity_inner_radius;
		[global::ProtoBuf.ProtoMember(5)]
		public float proximity_inner_radius
		{
			get => __pbn__proximity_inner_radius ?? default;
			set
			{
				if (proximity_inner_radius == value)
					return;
				__pbn__proximity_inner_radius = value;
				IsChanged = true;
				OnPropertyChanged(nameof(proximity_inner_radius));
			}
		}
		public bool ShouldSerializeproximity_inner_radius()
			=> __pbn__proximity_inner_radius != null;
		public void Resetproximity_inner_radius()
			=> __pbn__proximity_inner_radius = null;

		private float? __pbn__proximity_outer_radius;
		[global::ProtoBuf.ProtoMember(6)]
		public float proximity_outer_radius
		{
			get => __pbn__proximity_outer_radius ?? default;
			set
			{
				if (proximity_outer_radius == value)
					return;
				__pbn__proximity_outer_radius = value;
				IsChanged = true;
				OnPropertyChanged(nameof(proximity_outer_radius));
			}
		}
		public bool ShouldSerializeproximity_outer_radius()
			=> __pbn__proximity_outer_radius != null;
		public void Resetproximity_outer_radius()
			=> __pbn__proximity_outer_radius = null;

		/// <summary>
		/// This is serialized as repeated field 3. The list is never replaced, so protobuf-net
		/// fills this instance when reading and callers edit it in place without IsChanged or a
		/// notification.
		/// </summary>
		private readonly global::System.Collections.Generic.List<AwarenessChannelName> _channels_to_remove = new global::System.Collections.Generic.List<AwarenessChannelName>();
		[global::ProtoBuf.ProtoMember(3)]
		public global::System.Collections.Generic.List<AwarenessChannelName> channels_to_remove => _channels_to_remove;

		private readonly global::System.Collections.Generic.List<ConfigureAwarenessActor.ChannelOptions> _channels_to_configure = new global::System.Collections.Generic.List<ConfigureAwarenessActor.ChannelOptions>();
		[global::ProtoBuf.ProtoMember(4)]
		public global::System.Collections.Generic.List<ConfigureAwarenessActor.ChannelOptions> channels_to_configure => _channels_to_configure;
	}
}
