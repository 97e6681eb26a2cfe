/*
 * Describes one picker column as a protobuf-net message that is also a bindable view model. Its
 * setters behave like the row type's: an equal value returns early, and any other value sets
 * IsChanged and raises OnPropertyChanged. The column type is required on the wire. The two name
 * strings read as "name" and "icon" when unset, and the optional width and sortable fields are
 * written only after they are explicitly assigned.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PickerColumn")]
	public class PickerColumn : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Required, so it is always written. Its backing field type_ is declared near the end of
		/// the class and starts at ICON_AND_TEXT.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"type")]
		public PickerColumn.ColumnType type
		{
			get => type_;
			set
			{
				if (type_ == value)
				{
					return;
				}
				type_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(type));
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
		private string __pbn__column_data_name;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"column_data_name")]
		[global::System.ComponentModel.DefaultValueAttribute("name")]
		public string column_data_name
		{
			// A null backing field means unset and reads as "name".
			get => __pbn__column_data_name ?? "name";
			set
			{
				// Compares the backing field, not the effective value. On a fresh column,
				// assigning "name" stores it and makes it serialize, and assigning null does
				// nothing. Assigning null after a value clears it back to the "name" fallback and
				// still raises a change.
				if (string.Equals(__pbn__column_data_name, value, global::System.StringComparison.Ordinal))
				{
					return;
				}
				__pbn__column_data_name = value;
				IsChanged = true;
				OnPropertyChanged(nameof(column_data_name));
			}
		}
		public bool ShouldSerializecolumn_data_name()
		{
			return __pbn__column_data_name != null;
		}
		public void Resetcolumn_data_name()
		{
			__pbn__column_data_name = null;
		}

		private string __pbn__column_icon_name;
		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"column_icon_name")]
		[global::System.ComponentModel.DefaultValueAttribute("icon")]
		public string column_icon_name
		{
			get => __pbn__column_icon_name ?? "icon";
			set
			{
				// Uses the same backing-field comparison as column_data_name, with "icon" as the
				// fallback.
				if (string.Equals(__pbn__column_icon_name, value, global::System.StringComparison.Ordinal))
				{
					return;
				}
				__pbn__column_icon_name = value;
				IsChanged = true;
				OnPropertyChanged(nameof(column_icon_name));
			}
		}
		public bool ShouldSerializecolumn_icon_name()
		{
			return __pbn__column_icon_name != null;
		}
		public void Resetcolumn_icon_name()
		{
			__pbn__column_icon_name = null;
		}

		private LocalizedString label_;
		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"label")]
		public LocalizedString label
		{
			get => label_;
			set
			{
				if (object.Equals(label_, value))
				{
					return;
				}
				label_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(label));
			}
		}

		private ResourceKey icon_;
		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"icon")]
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

		private LocalizedString tooltip_;
		[global::ProtoBuf.ProtoMemberAttribute(6, Name = @"tooltip")]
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

		private float? __pbn__width;
		[global::ProtoBuf.ProtoMemberAttribute(7, Name = @"width")]
		public float width
		{
			get => __pbn__width ?? default;
			set
			{
				// Uses float equality: assigning 0 on a fresh column does nothing and the field
				// stays unset. NaN never equals itself, so assigning NaN raises a change every
				// time.
				if (width == value)
				{
					return;
				}
				__pbn__width = value;
				IsChanged = true;
				OnPropertyChanged(nameof(width));
			}
		}
		public bool ShouldSerializewidth()
		{
			return __pbn__width != null;
		}
		public void Resetwidth()
		{
			__pbn__width = null;
		}

		private bool? __pbn__sortable;
		[global::ProtoBuf.ProtoMemberAttribute(8, Name = @"sortable")]
		public bool sortable
		{
			get => __pbn__sortable ?? default;
			set
			{
				// Setting false on a fresh column keeps the field unset; only true is stored and
				// written.
				if (sortable == value)
				{
					return;
				}
				__pbn__sortable = value;
				IsChanged = true;
				OnPropertyChanged(nameof(sortable));
			}
		}
		public bool ShouldSerializesortable()
		{
			return __pbn__sortable != null;
		}
		public void Resetsortable()
		{
			__pbn__sortable = null;
		}

		/// <summary>
		/// The initializer matters because ColumnType has no member for 0, so without it a new
		/// column would hold an unnamed value.
		/// </summary>
		private PickerColumn.ColumnType type_ = PickerColumn.ColumnType.ICON_AND_TEXT;
		/// <summary>
		/// ProtoContract lets protobuf-net read and write this enum by its numeric values 1 to 3.
		/// </summary>
		[global::ProtoBuf.ProtoContractAttribute()]
		public enum ColumnType
		{
			TEXT = 1,
			ICON = 2,
			ICON_AND_TEXT = 3
		}
	}
}
