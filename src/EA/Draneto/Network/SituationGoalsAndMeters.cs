/*
 * Defines protobuf-net message contracts for situation goals, goal buttons, timers, callbacks,
 * icons and meters, and each class also derives from ViewModelBase so it can serve as a view
 * model. Each property setter returns early when the new value equals the current one; otherwise
 * it stores the value, sets IsChanged and calls OnPropertyChanged. Optional scalar members keep a
 * nullable backing field in which null means "absent on the wire". The getter reports the type
 * default for an absent field, and the ShouldSerialize/Reset pair reads or clears that presence.
 * Updates nest other messages: SituationGoalsUpdate holds SituationGoal items and
 * SituationGoalButtonData, and SituationMeterData holds SituationMeterThreshold items.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::EA.Draneto.Network;

namespace EA.Draneto.Network
{
	/// <summary>
	/// One goal entry, with wire tags 1 to 17. goal_id is the only required member; every other
	/// member is optional and is written only when present.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SituationGoal: SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds wire fields that have no matching member, so they are written back out when this
		/// instance is serialized again; it is created only when GetExtensionObject is called with
		/// createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Explicit interface member that protobuf-net calls; passing the field by ref lets
		/// Extensible allocate the store and assign it into this instance.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// Required member with a non-nullable backing field, so it is always written, and a value
		/// of 0 is sent as 0 rather than omitted.
		/// </summary>
		private uint _goalId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public uint goal_id
		{
			get => _goalId;
			set
			{
				if (_goalId == value)
				{
					return;
				}

				_goalId = value;
				// IsChanged is set before the notification, so handlers that read IsChanged during
				// the event already see true.
				IsChanged = true;
				OnPropertyChanged(nameof(goal_id));
			}
		}
		private IconInfo _iconInfo;
		[global::ProtoBuf.ProtoMember(2)]
		public IconInfo icon_info
		{
			get => _iconInfo;
			set
			{
				// The static object.Equals treats two nulls as equal and otherwise defers to
				// IconInfo's own Equals, which decides whether a distinct but identical instance
				// counts as a change.
				if (Equals(_iconInfo, value))
				{
					return;
				}

				_iconInfo = value;
				IsChanged = true;
				OnPropertyChanged(nameof(icon_info));
			}
		}
		private LocalizedString _goalName;
		[global::ProtoBuf.ProtoMember(3)]
		public LocalizedString goal_name
		{
			get => _goalName;
			set
			{
				if (Equals(_goalName, value))
				{
					return;
				}

				_goalName = value;
				IsChanged = true;
				OnPropertyChanged(nameof(goal_name));
			}
		}
		/// <summary>
		/// Null means the field was never set or was reset; the public getter hides this by
		/// returning 0.
		/// </summary>
		private uint? __pbn__max_iterations;
		[global::ProtoBuf.ProtoMember(4)]
		public uint max_iterations
		{
			get => __pbn__max_iterations ?? default;
			set
			{
				// The comparison goes through the getter, so an absent field reads as 0. For
				// example, assigning 0 to an absent field returns early and leaves it absent and
				// unserialized, while assigning 5 stores 5 and makes ShouldSerializemax_iterations
				// return true.
				if (max_iterations == value)
				{
					return;
				}

				__pbn__max_iterations = value;
				IsChanged = true;
				OnPropertyChanged(nameof(max_iterations));
			}
		}
		/// <summary>
		/// protobuf-net calls ShouldSerialize plus the member name by convention to decide whether
		/// to emit the field. It is true after a value that differs from the getter has been
		/// assigned, or after the field was read from the wire.
		/// </summary>
		public bool ShouldSerializemax_iterations()
			=> __pbn__max_iterations != null;

		/// <summary>
		/// Sets the backing field to null, making the field absent. It neither sets IsChanged nor
		/// raises a notification, so listeners are not told that the getter now returns 0.
		/// </summary>
		public void Resetmax_iterations()
			=> __pbn__max_iterations = default;

		private uint? __pbn__current_iterations;
		[global::ProtoBuf.ProtoMember(5)]
		public uint current_iterations
		{
			get => __pbn__current_iterations ?? default;
			set
			{
				if (current_iterations == value)
				{
					return;
				}

				__pbn__current_iterations = value;
				IsChanged = true;
				OnPropertyChanged(nameof(current_iterations));
			}
		}
		public bool ShouldSerializecurrent_iterations()
			=> __pbn__current_iterations != null;

		public void Resetcurrent_iterations()
			=> __pbn__current_iterations = default;

		private LocalizedString _goalTooltip;
		[global::ProtoBuf.ProtoMember(6)]
		public LocalizedString goal_tooltip
		{
			get => _goalTooltip;
			set
			{
				if (Equals(_goalTooltip, value))
				{
					return;
				}

				_goalTooltip = value;
				IsChanged = true;
				OnPropertyChanged(nameof(goal_tooltip));
			}
		}
		/// <summary>
		/// This is a nested message, so null is skipped on the wire. Its change detection relies on
		/// ResourceKey's Equals, in the same way as icon_info.
		/// </summary>
		private ResourceKey _audioSting;
		[global::ProtoBuf.ProtoMember(7)]
		public ResourceKey audio_sting
		{
			get => _audioSting;
			set
			{
				if (Equals(_audioSting, value))
				{
					return;
				}

				_audioSting = value;
				IsChanged = true;
				OnPropertyChanged(nameof(audio_sting));
			}
		}
		private uint? __pbn__display_type;
		[global::ProtoBuf.ProtoMember(8)]
		public uint display_type
		{
			get => __pbn__display_type ?? default;
			set
			{
				if (display_type == value)
				{
					return;
				}

				__pbn__display_type = value;
				IsChanged = true;
				OnPropertyChanged(nameof(display_type));
			}
		}
		public bool ShouldSerializedisplay_type()
			=> __pbn__display_type != null;

		public void Resetdisplay_type()
			=> __pbn__display_type = default;

		/// <summary>
		/// For bool members the same rule applies: assigning false to an absent field returns early
		/// and keeps it absent.
		/// </summary>
		private bool? __pbn__highlight_goal;
		[global::ProtoBuf.ProtoMember(9)]
		public bool highlight_goal
		{
			get => __pbn__highlight_goal ?? default;
			set
			{
				if (highlight_goal == value)
				{
					return;
				}

				__pbn__highlight_goal = value;
				IsChanged = true;
				OnPropertyChanged(nameof(highlight_goal));
			}
		}
		public bool ShouldSerializehighlight_goal()
			=> __pbn__highlight_goal != null;

		public void Resethighlight_goal()
			=> __pbn__highlight_goal = default;

		private uint? __pbn__goal_preference;
		[global::ProtoBuf.ProtoMember(10)]
		public uint goal_preference
		{
			get => __pbn__goal_preference ?? default;
			set
			{
				if (goal_preference == value)
				{
					return;
				}

				__pbn__goal_preference = value;
				IsChanged = true;
				OnPropertyChanged(nameof(goal_preference));
			}
		}
		public bool ShouldSerializegoal_preference()
			=> __pbn__goal_preference != null;

		public void Resetgoal_preference()
			=> __pbn__goal_preference = default;

		private LocalizedString _goalPreferenceTooltip;
		[global::ProtoBuf.ProtoMember(11)]
		public LocalizedString goal_preference_tooltip
		{
			get => _goalPreferenceTooltip;
			set
			{
				if (Equals(_goalPreferenceTooltip, value))
				{
					return;
				}

				_goalPreferenceTooltip = value;
				IsChanged = true;
				OnPropertyChanged(nameof(goal_preference_tooltip));
			}
		}
		private IconInfo _secondaryIconInfo;
		[global::ProtoBuf.ProtoMember(12)]
		public IconInfo secondary_icon_info
		{
			get => _secondaryIconInfo;
			set
			{
				if (Equals(_secondaryIconInfo, value))
				{
					return;
				}

				_secondaryIconInfo = value;
				IsChanged = true;
				OnPropertyChanged(nameof(secondary_icon_info));
			}
		}
		/// <summary>
		/// This is a 64-bit unsigned varint; the value is stored and compared as a plain number,
		/// with no parsing.
		/// </summary>
		private ulong? __pbn__tutorial_tip_group_guid;
		[global::ProtoBuf.ProtoMember(13)]
		public ulong tutorial_tip_group_guid
		{
			get => __pbn__tutorial_tip_group_guid ?? default;
			set
			{
				if (tutorial_tip_group_guid == value)
				{
					return;
				}

				__pbn__tutorial_tip_group_guid = value;
				IsChanged = true;
				OnPropertyChanged(nameof(tutorial_tip_group_guid));
			}
		}
		public bool ShouldSerializetutorial_tip_group_guid()
			=> __pbn__tutorial_tip_group_guid != null;

		public void Resettutorial_tip_group_guid()
			=> __pbn__tutorial_tip_group_guid = default;

		private bool? __pbn__is_complete;
		[global::ProtoBuf.ProtoMember(14)]
		public bool is_complete
		{
			get => __pbn__is_complete ?? default;
			set
			{
				if (is_complete == value)
				{
					return;
				}

				__pbn__is_complete = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_complete));
			}
		}
		public bool ShouldSerializeis_complete()
			=> __pbn__is_complete != null;

		public void Resetis_complete()
			=> __pbn__is_complete = default;

		private bool? __pbn__is_mandatory;
		[global::ProtoBuf.ProtoMember(15)]
		public bool is_mandatory
		{
			get => __pbn__is_mandatory ?? default;
			set
			{
				if (is_mandatory == value)
				{
					return;
				}

				__pbn__is_mandatory = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_mandatory));
			}
		}
		public bool ShouldSerializeis_mandatory()
			=> __pbn__is_mandatory != null;

		public void Resetis_mandatory()
			=> __pbn__is_mandatory = default;

		/// <summary>
		/// The raw 64-bit number is stored unchanged; no unit or clock conversion happens in this
		/// class.
		/// </summary>
		private ulong? __pbn__expiration_time;
		[global::ProtoBuf.ProtoMember(16)]
		public ulong expiration_time
		{
			get => __pbn__expiration_time ?? default;
			set
			{
				if (expiration_time == value)
				{
					return;
				}

				__pbn__expiration_time = value;
				IsChanged = true;
				OnPropertyChanged(nameof(expiration_time));
			}
		}
		public bool ShouldSerializeexpiration_time()
			=> __pbn__expiration_time != null;

		public void Resetexpiration_time()
			=> __pbn__expiration_time = default;

		/// <summary>
		/// ui_element has the highest tag in SituationGoal, 17; adding a member needs an unused tag
		/// number.
		/// </summary>
		private ulong? __pbn__ui_element;
		[global::ProtoBuf.ProtoMember(17)]
		public ulong ui_element
		{
			get => __pbn__ui_element ?? default;
			set
			{
				if (ui_element == value)
				{
					return;
				}

				__pbn__ui_element = value;
				IsChanged = true;
				OnPropertyChanged(nameof(ui_element));
			}
		}
		public bool ShouldSerializeui_element()
			=> __pbn__ui_element != null;

		public void Resetui_element()
			=> __pbn__ui_element = default;

	}

	/// <summary>
	/// A goal update for one situation. Its tags begin at 2, and all members are optional, so a
	/// sender can fill only what changed.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SituationGoalsUpdate: SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? __pbn__situation_id;
		[global::ProtoBuf.ProtoMember(2)]
		public ulong situation_id
		{
			get => __pbn__situation_id ?? default;
			set
			{
				if (situation_id == value)
				{
					return;
				}

				__pbn__situation_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(situation_id));
			}
		}
		public bool ShouldSerializesituation_id()
			=> __pbn__situation_id != null;

		public void Resetsituation_id()
			=> __pbn__situation_id = default;

		/// <summary>
		/// Get-only and created empty, so it is never null. protobuf-net adds decoded items to this
		/// existing list, so deserializing into a reused instance appends to the list rather than
		/// replacing it. Adding or removing items neither sets IsChanged nor raises a notification.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)] public List<SituationGoal> goals { get; } = new List<SituationGoal>();
		/// <summary>
		/// When absent the getter reports 0, so only ShouldSerializecompleted_goal_id separates
		/// "not sent" from an explicit 0.
		/// </summary>
		private uint? __pbn__completed_goal_id;
		[global::ProtoBuf.ProtoMember(4)]
		public uint completed_goal_id
		{
			get => __pbn__completed_goal_id ?? default;
			set
			{
				if (completed_goal_id == value)
				{
					return;
				}

				__pbn__completed_goal_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(completed_goal_id));
			}
		}
		public bool ShouldSerializecompleted_goal_id()
			=> __pbn__completed_goal_id != null;

		public void Resetcompleted_goal_id()
			=> __pbn__completed_goal_id = default;

		/// <summary>
		/// This is a nested SituationGoal. Changing fields on the held goal in place raises that
		/// goal's notifications, not major_goal's; major_goal notifies only when it is given a
		/// different object.
		/// </summary>
		private SituationGoal _majorGoal;
		[global::ProtoBuf.ProtoMember(5)]
		public SituationGoal major_goal
		{
			get => _majorGoal;
			set
			{
				if (Equals(_majorGoal, value))
				{
					return;
				}

				_majorGoal = value;
				IsChanged = true;
				OnPropertyChanged(nameof(major_goal));
			}
		}
		/// <summary>
		/// goal_status is kept as a bare uint; this class does not check it against any set of
		/// values.
		/// </summary>
		private uint? __pbn__goal_status;
		[global::ProtoBuf.ProtoMember(6)]
		public uint goal_status
		{
			get => __pbn__goal_status ?? default;
			set
			{
				if (goal_status == value)
				{
					return;
				}

				__pbn__goal_status = value;
				IsChanged = true;
				OnPropertyChanged(nameof(goal_status));
			}
		}
		public bool ShouldSerializegoal_status()
			=> __pbn__goal_status != null;

		public void Resetgoal_status()
			=> __pbn__goal_status = default;

		private LocalizedString _goalSubText;
		[global::ProtoBuf.ProtoMember(7)]
		public LocalizedString goal_sub_text
		{
			get => _goalSubText;
			set
			{
				if (Equals(_goalSubText, value))
				{
					return;
				}

				_goalSubText = value;
				IsChanged = true;
				OnPropertyChanged(nameof(goal_sub_text));
			}
		}
		/// <summary>
		/// goal_button_data is a nested SituationGoalButtonData, and assigning null clears it from
		/// the output.
		/// </summary>
		private SituationGoalButtonData _goalButtonData;
		[global::ProtoBuf.ProtoMember(8)]
		public SituationGoalButtonData goal_button_data
		{
			get => _goalButtonData;
			set
			{
				if (Equals(_goalButtonData, value))
				{
					return;
				}

				_goalButtonData = value;
				IsChanged = true;
				OnPropertyChanged(nameof(goal_button_data));
			}
		}
	}

	/// <summary>
	/// Text and an enabled flag for a goal button, carried in
	/// SituationGoalsUpdate.goal_button_data.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SituationGoalButtonData: SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private LocalizedString _buttonText;
		[global::ProtoBuf.ProtoMember(1)]
		public LocalizedString button_text
		{
			get => _buttonText;
			set
			{
				if (Equals(_buttonText, value))
				{
					return;
				}

				_buttonText = value;
				IsChanged = true;
				OnPropertyChanged(nameof(button_text));
			}
		}
		/// <summary>
		/// When is_enabled is absent it reads as false, and assigning false to the absent field
		/// leaves it unserialized.
		/// </summary>
		private bool? __pbn__is_enabled;
		[global::ProtoBuf.ProtoMember(2)]
		public bool is_enabled
		{
			get => __pbn__is_enabled ?? default;
			set
			{
				if (is_enabled == value)
				{
					return;
				}

				__pbn__is_enabled = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_enabled));
			}
		}
		public bool ShouldSerializeis_enabled()
			=> __pbn__is_enabled != null;

		public void Resetis_enabled()
			=> __pbn__is_enabled = default;

	}

	/// <summary>
	/// Timing state for one situation. All three members are optional, and an absent member reads
	/// as 0 or false.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SituationTimeUpdate: SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		private ulong? __pbn__situation_id;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong situation_id
		{
			get => __pbn__situation_id ?? default;
			set
			{
				if (situation_id == value)
				{
					return;
				}

				__pbn__situation_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(situation_id));
			}
		}
		public bool ShouldSerializesituation_id()
			=> __pbn__situation_id != null;

		public void Resetsituation_id()
			=> __pbn__situation_id = default;

		/// <summary>
		/// end_time is stored as a raw 64-bit value, with no conversion to a date type.
		/// </summary>
		private ulong? __pbn__end_time;
		[global::ProtoBuf.ProtoMember(2)]
		public ulong end_time
		{
			get => __pbn__end_time ?? default;
			set
			{
				if (end_time == value)
				{
					return;
				}

				__pbn__end_time = value;
				IsChanged = true;
				OnPropertyChanged(nameof(end_time));
			}
		}
		public bool ShouldSerializeend_time()
			=> __pbn__end_time != null;

		public void Resetend_time()
			=> __pbn__end_time = default;

		/// <summary>
		/// has_stayed_late is an optional flag. Only an assignment of true, or a value decoded from
		/// the wire, makes it present.
		/// </summary>
		private bool? __pbn__has_stayed_late;
		[global::ProtoBuf.ProtoMember(3)]
		public bool has_stayed_late
		{
			get => __pbn__has_stayed_late ?? default;
			set
			{
				if (has_stayed_late == value)
				{
					return;
				}

				__pbn__has_stayed_late = value;
				IsChanged = true;
				OnPropertyChanged(nameof(has_stayed_late));
			}
		}
		public bool ShouldSerializehas_stayed_late()
			=> __pbn__has_stayed_late != null;

		public void Resethas_stayed_late()
			=> __pbn__has_stayed_late = default;

	}

	/// <summary>
	/// Pairs a situation id with a callback string; both members are optional.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SituationCallbackResponse: SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? __pbn__situation_id;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong situation_id
		{
			get => __pbn__situation_id ?? default;
			set
			{
				if (situation_id == value)
				{
					return;
				}

				__pbn__situation_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(situation_id));
			}
		}
		public bool ShouldSerializesituation_id()
			=> __pbn__situation_id != null;

		public void Resetsituation_id()
			=> __pbn__situation_id = default;

		/// <summary>
		/// For this string member, null marks the field as absent.
		/// </summary>
		private string __pbn__situation_callback;
		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string situation_callback
		{
			// An absent value reads as an empty string, which matches the DefaultValue attribute
			// above.
			get => __pbn__situation_callback ?? "";
			set
			{
				// Unlike the numeric setters, this compares against the raw field and not the
				// getter. So assigning "" to an absent field fails string.Equals(null, "",
				// Ordinal), stores "", makes ShouldSerializesituation_callback true and writes an
				// empty string. Assigning null to a present field clears it through this setter,
				// with a notification.
				if (string.Equals(__pbn__situation_callback, value, StringComparison.Ordinal))
				{
					return;
				}

				__pbn__situation_callback = value;
				IsChanged = true;
				OnPropertyChanged(nameof(situation_callback));
			}
		}
		public bool ShouldSerializesituation_callback()
			=> __pbn__situation_callback != null;

		public void Resetsituation_callback()
			=> __pbn__situation_callback = default;

	}

	/// <summary>
	/// Carries a new icon for one situation; icon_info is a nested IconInfo message.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SituationIconUpdate: SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		private ulong? __pbn__situation_id;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong situation_id
		{
			get => __pbn__situation_id ?? default;
			set
			{
				if (situation_id == value)
				{
					return;
				}

				__pbn__situation_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(situation_id));
			}
		}
		public bool ShouldSerializesituation_id()
			=> __pbn__situation_id != null;

		public void Resetsituation_id()
			=> __pbn__situation_id = default;

		private IconInfo _iconInfo;
		[global::ProtoBuf.ProtoMember(2)]
		public IconInfo icon_info
		{
			get => _iconInfo;
			set
			{
				if (Equals(_iconInfo, value))
				{
					return;
				}

				_iconInfo = value;
				IsChanged = true;
				OnPropertyChanged(nameof(icon_info));
			}
		}
	}

	/// <summary>
	/// Describes one meter: a required id, optional bounds, text, tooltip and a list of thresholds.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SituationMeterData: SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		private uint _meterId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public uint meter_id
		{
			get => _meterId;
			set
			{
				if (_meterId == value)
				{
					return;
				}

				_meterId = value;
				IsChanged = true;
				OnPropertyChanged(nameof(meter_id));
			}
		}
		private uint? __pbn__minimum_value;
		/// <summary>
		/// FixedSize writes this uint as a 4-byte fixed32 instead of a varint. For example, 1 takes
		/// 4 bytes instead of 1. Changing the format breaks compatibility with existing encoded
		/// data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint minimum_value
		{
			get => __pbn__minimum_value ?? default;
			set
			{
				if (minimum_value == value)
				{
					return;
				}

				__pbn__minimum_value = value;
				IsChanged = true;
				OnPropertyChanged(nameof(minimum_value));
			}
		}
		public bool ShouldSerializeminimum_value()
			=> __pbn__minimum_value != null;

		public void Resetminimum_value()
			=> __pbn__minimum_value = default;

		/// <summary>
		/// minimum_value and maximum_value are stored independently; nothing in this class orders
		/// one against the other.
		/// </summary>
		private uint? __pbn__maximum_value;
		[global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint maximum_value
		{
			get => __pbn__maximum_value ?? default;
			set
			{
				if (maximum_value == value)
				{
					return;
				}

				__pbn__maximum_value = value;
				IsChanged = true;
				OnPropertyChanged(nameof(maximum_value));
			}
		}
		public bool ShouldSerializemaximum_value()
			=> __pbn__maximum_value != null;

		public void Resetmaximum_value()
			=> __pbn__maximum_value = default;

		private LocalizedString _meterText;
		[global::ProtoBuf.ProtoMember(4)]
		public LocalizedString meter_text
		{
			get => _meterText;
			set
			{
				if (Equals(_meterText, value))
				{
					return;
				}

				_meterText = value;
				IsChanged = true;
				OnPropertyChanged(nameof(meter_text));
			}
		}
		private LocalizedString _meterTooltip;
		[global::ProtoBuf.ProtoMember(5)]
		public LocalizedString meter_tooltip
		{
			get => _meterTooltip;
			set
			{
				if (Equals(_meterTooltip, value))
				{
					return;
				}

				_meterTooltip = value;
				IsChanged = true;
				OnPropertyChanged(nameof(meter_tooltip));
			}
		}
		/// <summary>
		/// thresholds is get-only and never null, and it follows the same append and
		/// no-notification behaviour as SituationGoalsUpdate.goals.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)] public List<SituationMeterThreshold> thresholds { get; } = new List<SituationMeterThreshold>();
	}

	/// <summary>
	/// One threshold point on a meter, with an optional color.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SituationMeterThreshold: SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		private uint _threshold;
		/// <summary>
		/// This member is required and fixed32, so all 4 bytes are always written, even for 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
		public uint threshold
		{
			get => _threshold;
			set
			{
				if (_threshold == value)
				{
					return;
				}

				_threshold = value;
				IsChanged = true;
				OnPropertyChanged(nameof(threshold));
			}
		}
		/// <summary>
		/// color is a varint, unlike threshold; when absent it reads as 0, the same as an explicit
		/// 0 apart from ShouldSerializecolor.
		/// </summary>
		private uint? __pbn__color;
		[global::ProtoBuf.ProtoMember(2)]
		public uint color
		{
			get => __pbn__color ?? default;
			set
			{
				if (color == value)
				{
					return;
				}

				__pbn__color = value;
				IsChanged = true;
				OnPropertyChanged(nameof(color));
			}
		}
		public bool ShouldSerializecolor()
			=> __pbn__color != null;

		public void Resetcolor()
			=> __pbn__color = default;

	}

	/// <summary>
	/// Reports a new value for one meter in one situation. meter_id is required, and it links this
	/// update to the meter_id in SituationMeterData.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SituationMeterUpdate: SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		private ulong? __pbn__situation_id;
		[global::ProtoBuf.ProtoMember(1)]
		public ulong situation_id
		{
			get => __pbn__situation_id ?? default;
			set
			{
				if (situation_id == value)
				{
					return;
				}

				__pbn__situation_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(situation_id));
			}
		}
		public bool ShouldSerializesituation_id()
			=> __pbn__situation_id != null;

		public void Resetsituation_id()
			=> __pbn__situation_id = default;

		private uint _meterId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public uint meter_id
		{
			get => _meterId;
			set
			{
				if (_meterId == value)
				{
					return;
				}

				_meterId = value;
				IsChanged = true;
				OnPropertyChanged(nameof(meter_id));
			}
		}
		/// <summary>
		/// update_value uses the same fixed32 encoding as minimum_value and maximum_value. It reads
		/// as 0 when absent, and assigning 0 to an absent field leaves it unsent.
		/// </summary>
		private uint? __pbn__update_value;
		[global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint update_value
		{
			get => __pbn__update_value ?? default;
			set
			{
				if (update_value == value)
				{
					return;
				}

				__pbn__update_value = value;
				IsChanged = true;
				OnPropertyChanged(nameof(update_value));
			}
		}
		public bool ShouldSerializeupdate_value()
			=> __pbn__update_value != null;

		public void Resetupdate_value()
			=> __pbn__update_value = default;

	}
}
