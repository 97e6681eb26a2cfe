/*
 * Holds one selectable picker row as a protobuf-net message that is also a bindable view model.
 * Each property setter returns early when the new value equals the current one; otherwise it
 * stores the value, sets IsChanged and raises OnPropertyChanged with the property's name. Optional
 * flags use a nullable backing field so that "never set" differs from an explicit value.
 * protobuf-net calls the matching ShouldSerialize methods so that it writes only flags that were
 * explicitly set. Fields read from the wire that this contract does not declare are kept in the
 * extension store, so they survive a read-then-write round trip.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PickerBaseRowData")]
	public class PickerBaseRowData : ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Store for undeclared fields; it stays null until GetExtensionObject is called with
		/// createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Passing the field by ref lets the helper create and assign the store on first use.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		private uint option_id_;
		/// <summary>
		/// IsRequired makes protobuf-net always write this field, even when it is 0, because a
		/// plain uint has no unset state.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"option_id")]
		public uint option_id
		{
			get => option_id_;
			set
			{
				// An equal value returns here, so assigning the current id neither marks the row
				// changed nor raises a notification.
				if (option_id_ == value)
				{
					return;
				}
				option_id_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(option_id));
			}
		}

		/// <summary>
		/// Null means the flag was never set, and the getter then reports true, which matches the
		/// DefaultValue attribute.
		/// </summary>
		private bool? __pbn__is_enable;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"is_enable")]
		[global::System.ComponentModel.DefaultValueAttribute(true)]
		public bool is_enable
		{
			get => __pbn__is_enable ?? true;
			set
			{
				// Compares against the effective value, not the backing field. On a fresh row,
				// setting true leaves the field null, so nothing is serialized and no event is
				// raised. Setting false stores false and raises is_enable.
				if (is_enable == value)
				{
					return;
				}
				__pbn__is_enable = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_enable));
			}
		}
		/// <summary>
		/// protobuf-net finds this method by its name and writes field 2 only when it holds an
		/// explicit value, including an explicit true.
		/// </summary>
		public bool ShouldSerializeis_enable()
		{
			return __pbn__is_enable != null;
		}
		/// <summary>
		/// Returns the flag to its implicit true without touching IsChanged or raising a property
		/// change.
		/// </summary>
		public void Resetis_enable()
		{
			__pbn__is_enable = null;
		}

		private LocalizedString name_;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"name")]
		public LocalizedString name
		{
			get => name_;
			set
			{
				// object.Equals accepts null on either side; two distinct LocalizedString
				// instances count as equal only if that type overrides Equals.
				if (object.Equals(name_, value))
				{
					return;
				}
				name_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(name));
			}
		}

		private ResourceKey icon_;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"icon")]
		public ResourceKey icon
		{
			get => icon_;
			set
			{
				if (object.Equals(icon_, value))
				{
					return;
				}
				icon_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(icon));
			}
		}

		private LocalizedString description_;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"description")]
		public LocalizedString description
		{
			get => description_;
			set
			{
				if (object.Equals(description_, value))
				{
					return;
				}
				description_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(description));
			}
		}

		private IconInfo icon_info_;
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"icon_info")]
		public IconInfo icon_info
		{
			get => icon_info_;
			set
			{
				if (object.Equals(icon_info_, value))
				{
					return;
				}
				icon_info_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(icon_info));
			}
		}

		private LocalizedString tooltip_;
		[global::ProtoBuf.ProtoMemberAttribute(7, Name = @"tooltip")]
		public LocalizedString tooltip
		{
			get => tooltip_;
			set
			{
				if (object.Equals(tooltip_, value))
				{
					return;
				}
				tooltip_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(tooltip));
			}
		}

		/// <summary>
		/// Unlike the enable flags, this one reads as false when it is unset.
		/// </summary>
		private bool? __pbn__is_selected;
		[global::ProtoBuf.ProtoMemberAttribute(8, Name = @"is_selected")]
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool is_selected
		{
			get => __pbn__is_selected ?? default;
			set
			{
				// On a fresh row, setting false does nothing and the field stays unset; only true
				// is stored and serialized.
				if (is_selected == value)
				{
					return;
				}
				__pbn__is_selected = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_selected));
			}
		}
		public bool ShouldSerializeis_selected()
		{
			return __pbn__is_selected != null;
		}
		public void Resetis_selected()
		{
			__pbn__is_selected = null;
		}

		private uint[] tag_list_;
		[global::ProtoBuf.ProtoMemberAttribute(9, Name = @"tag_list")]
		public uint[] tag_list
		{
			get => tag_list_;
			set
			{
				// Arrays are compared by reference. Assigning a new array with the same contents
				// still raises a change, while editing elements of the current array in place
				// raises none.
				if (object.Equals(tag_list_, value))
				{
					return;
				}
				tag_list_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(tag_list));
			}
		}

		private uint[] second_tag_list_;
		[global::ProtoBuf.ProtoMemberAttribute(10, Name = @"second_tag_list")]
		public uint[] second_tag_list
		{
			get => second_tag_list_;
			set
			{
				if (object.Equals(second_tag_list_, value))
				{
					return;
				}
				second_tag_list_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(second_tag_list));
			}
		}

		/// <summary>
		/// Fields 11 to 14 are separate optional strings. None of them falls back to description or
		/// tooltip, so one that was never set reads as null.
		/// </summary>
		private LocalizedString description_only_prepped_;
		[global::ProtoBuf.ProtoMemberAttribute(11, Name = @"description_only_prepped")]
		public LocalizedString description_only_prepped
		{
			get => description_only_prepped_;
			set
			{
				if (object.Equals(description_only_prepped_, value))
				{
					return;
				}
				description_only_prepped_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(description_only_prepped));
			}
		}

		private LocalizedString description_both_fresh_prepped_;
		[global::ProtoBuf.ProtoMemberAttribute(12, Name = @"description_both_fresh_prepped")]
		public LocalizedString description_both_fresh_prepped
		{
			get => description_both_fresh_prepped_;
			set
			{
				if (object.Equals(description_both_fresh_prepped_, value))
				{
					return;
				}
				description_both_fresh_prepped_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(description_both_fresh_prepped));
			}
		}

		private LocalizedString tooltip_only_prepped_;
		[global::ProtoBuf.ProtoMemberAttribute(13, Name = @"tooltip_only_prepped")]
		public LocalizedString tooltip_only_prepped
		{
			get => tooltip_only_prepped_;
			set
			{
				if (object.Equals(tooltip_only_prepped_, value))
				{
					return;
				}
				tooltip_only_prepped_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(tooltip_only_prepped));
			}
		}

		private LocalizedString tooltip_both_fresh_prepped_;
		[global::ProtoBuf.ProtoMemberAttribute(14, Name = @"tooltip_both_fresh_prepped")]
		public LocalizedString tooltip_both_fresh_prepped
		{
			get => tooltip_both_fresh_prepped_;
			set
			{
				if (object.Equals(tooltip_both_fresh_prepped_, value))
				{
					return;
				}
				tooltip_both_fresh_prepped_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(tooltip_both_fresh_prepped));
			}
		}

		private bool? __pbn__is_enable_fresh;
		[global::ProtoBuf.ProtoMemberAttribute(15, Name = @"is_enable_fresh")]
		[global::System.ComponentModel.DefaultValueAttribute(true)]
		public bool is_enable_fresh
		{
			get => __pbn__is_enable_fresh ?? true;
			set
			{
				// Uses the same null-means-true scheme as is_enable. is_enable_prepped and
				// is_enable_both_fresh_prepped follow it too, each with its own backing field,
				// ShouldSerialize and Reset methods.
				if (is_enable_fresh == value)
				{
					return;
				}
				__pbn__is_enable_fresh = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_enable_fresh));
			}
		}
		public bool ShouldSerializeis_enable_fresh()
		{
			return __pbn__is_enable_fresh != null;
		}
		public void Resetis_enable_fresh()
		{
			__pbn__is_enable_fresh = null;
		}

		private bool? __pbn__is_enable_prepped;
		[global::ProtoBuf.ProtoMemberAttribute(16, Name = @"is_enable_prepped")]
		[global::System.ComponentModel.DefaultValueAttribute(true)]
		public bool is_enable_prepped
		{
			get => __pbn__is_enable_prepped ?? true;
			set
			{
				if (is_enable_prepped == value)
				{
					return;
				}
				__pbn__is_enable_prepped = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_enable_prepped));
			}
		}
		public bool ShouldSerializeis_enable_prepped()
		{
			return __pbn__is_enable_prepped != null;
		}
		public void Resetis_enable_prepped()
		{
			__pbn__is_enable_prepped = null;
		}

		private bool? __pbn__is_enable_both_fresh_prepped;
		[global::ProtoBuf.ProtoMemberAttribute(17, Name = @"is_enable_both_fresh_prepped")]
		[global::System.ComponentModel.DefaultValueAttribute(true)]
		public bool is_enable_both_fresh_prepped
		{
			get => __pbn__is_enable_both_fresh_prepped ?? true;
			set
			{
				if (is_enable_both_fresh_prepped == value)
				{
					return;
				}
				__pbn__is_enable_both_fresh_prepped = value;
				IsChanged = true;
				OnPropertyChanged(nameof(is_enable_both_fresh_prepped));
			}
		}
		public bool ShouldSerializeis_enable_both_fresh_prepped()
		{
			return __pbn__is_enable_both_fresh_prepped != null;
		}
		public void Resetis_enable_both_fresh_prepped()
		{
			__pbn__is_enable_both_fresh_prepped = null;
		}
	}
}
