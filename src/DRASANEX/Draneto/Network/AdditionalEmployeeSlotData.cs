/*
 * Carries one protobuf message pairing an employee type with a count of extra slots. Nullable
 * backing fields let protobuf-net tell an unset field from zero, and setters flag changes through
 * the base class.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia;
using SolneNia.ViewModels;
#pragma warning disable CS1591

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class AdditionalEmployeeSlotData : ViewModelBase, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private IExtension __pbn__extensionData;
		private ulong? __pbn__employee_type;
		/// <summary>
		/// FixedSize writes the id as eight bytes whatever its value, so even 5 takes eight bytes
		/// instead of one varint byte.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong employee_type
		{
			get => __pbn__employee_type ?? default(ulong);
			// Compares with the getter, so assigning 0 to an unset field returns early and leaves
			// it unset, unwritten and unnotified.
			set { if ((employee_type == value)) return; __pbn__employee_type = value; IsChanged = true; OnPropertyChanged(nameof(employee_type)); }
		}
		public bool ShouldSerializeemployee_type() => __pbn__employee_type != null;
		public void Resetemployee_type() => __pbn__employee_type = null;

		private uint? __pbn__additional_slot_count;
		[ProtoMember(2)]
		public uint additional_slot_count
		{
			get => __pbn__additional_slot_count ?? default(uint);
			set { if ((additional_slot_count == value)) return; __pbn__additional_slot_count = value; IsChanged = true; OnPropertyChanged(nameof(additional_slot_count)); }
		}
		public bool ShouldSerializeadditional_slot_count() => __pbn__additional_slot_count != null;
		public void Resetadditional_slot_count() => __pbn__additional_slot_count = null;

	}
}
