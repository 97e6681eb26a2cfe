/*
 * Stores a name and a description as optional strings, each reading as "" when unset. The nested
 * Extensions class reads and writes this component as extension field 21014 of
 * PersistenceMaster.PersistableData, so code that holds only that message can get or set it.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class PersistableNameComponent : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private string __pbn__name;
		private string __pbn__description;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1), DefaultValue("")]
		public string name
		{
			get => __pbn__name ?? "";
			set
			{
				if (string.Equals(__pbn__name, value, System.StringComparison.Ordinal))
				{
					return;
				}
				__pbn__name = value;
				IsChanged = true;
				OnPropertyChanged(nameof(name));
			}
		}
		public bool ShouldSerializename() => __pbn__name != null;
		public void Resetname() => __pbn__name = null;

		[ProtoMember(2), DefaultValue("")]
		public string description
		{
			get => __pbn__description ?? "";
			set
			{
				if (string.Equals(__pbn__description, value, System.StringComparison.Ordinal))
				{
					return;
				}
				__pbn__description = value;
				IsChanged = true;
				OnPropertyChanged(nameof(description));
			}
		}
		public bool ShouldSerializedescription() => __pbn__description != null;
		public void Resetdescription() => __pbn__description = null;
		public static class Extensions
		{
			/// <summary>
			/// Returns null for a null obj; otherwise protobuf-net deserializes extension field
			/// 21014 from obj's extension data.
			/// </summary>
			public static PersistableNameComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				return obj == null ? null : Extensible.GetValue<PersistableNameComponent>(obj, 21014);
            }

			/// <summary>
			/// AppendValue adds to obj's extension data instead of replacing it, and
			/// Getpersistable_data reads back the same field number.
			/// </summary>
			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableNameComponent value)
			{
				Extensible.AppendValue(obj, 21014, value);
			}
		}
	}
}
