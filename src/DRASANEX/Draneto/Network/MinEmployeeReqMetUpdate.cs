/*
 * Reports whether one zone meets its minimum employee requirement, as a protobuf-net message with
 * an optional fixed-size zone id and an optional flag.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia;
using SolneNia.ViewModels;
#pragma warning disable CS1591

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class MinEmployeeReqMetUpdate : ViewModelBase, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private IExtension __pbn__extensionData;
		private ulong? __pbn__zone_id;
		/// <summary>
		/// Zone 0 and an unset zone read the same; when present, the id takes eight bytes on the
		/// wire.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong zone_id
		{
			get => __pbn__zone_id ?? default(ulong);
			set { if ((zone_id == value)) return; __pbn__zone_id = value; IsChanged = true; OnPropertyChanged(nameof(zone_id)); }
		}
		public bool ShouldSerializezone_id() => __pbn__zone_id != null;
		public void Resetzone_id() => __pbn__zone_id = null;

		private bool? __pbn__minimum_employee_requirements_met;
		/// <summary>
		/// An unset flag and an explicit false both read false. False is stored and written only
		/// when it replaces true, since assigning false while unset returns early.
		/// </summary>
		[ProtoMember(2)]
		public bool minimum_employee_requirements_met
		{
			get => __pbn__minimum_employee_requirements_met ?? default(bool);
			set { if ((minimum_employee_requirements_met == value)) return; __pbn__minimum_employee_requirements_met = value; IsChanged = true; OnPropertyChanged(nameof(minimum_employee_requirements_met)); }
		}
		public bool ShouldSerializeminimum_employee_requirements_met() => __pbn__minimum_employee_requirements_met != null;
		public void Resetminimum_employee_requirements_met() => __pbn__minimum_employee_requirements_met = null;

	}
}
