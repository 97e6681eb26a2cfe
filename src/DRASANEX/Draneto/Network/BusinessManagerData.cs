/*
 * Describes one managed business for protobuf-net: a zone id, a nested BusinessSaveData and a
 * flag, with nullable scalars so that unset fields are skipped on write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia;
using SolneNia.ViewModels;
#pragma warning disable CS1591

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class BusinessManagerData : ViewModelBase, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private IExtension __pbn__extensionData;
		private ulong? __pbn__zone_id;
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong zone_id
		{
			get => __pbn__zone_id ?? default(ulong);
			set { if ((zone_id == value)) return; __pbn__zone_id = value; IsChanged = true; OnPropertyChanged(nameof(zone_id)); }
		}
		public bool ShouldSerializezone_id() => __pbn__zone_id != null;
		public void Resetzone_id() => __pbn__zone_id = null;

		private BusinessSaveData __pbn__business_data;
		[ProtoMember(2)]
		public BusinessSaveData business_data
		{
			get => __pbn__business_data;
			// object.Equals returns true for the same reference or for two nulls, and otherwise
			// defers to the type's Equals; only a differing value marks this object changed, and
			// edits made inside the nested object do not pass through here.
			set { if ((object.Equals(__pbn__business_data, value))) return; __pbn__business_data = value; IsChanged = true; OnPropertyChanged(nameof(business_data)); }
		}

		private bool? __pbn__make_unowned_on_load;
		/// <summary>
		/// Declares false as the field's default; as with the other scalars, assigning false while
		/// the field is unset changes nothing, since the getter already reports false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3), DefaultValueAttribute(default(bool))]
		public bool make_unowned_on_load
		{
			get => __pbn__make_unowned_on_load ?? default(bool);
			set { if ((make_unowned_on_load == value)) return; __pbn__make_unowned_on_load = value; IsChanged = true; OnPropertyChanged(nameof(make_unowned_on_load)); }
		}
		public bool ShouldSerializemake_unowned_on_load() => __pbn__make_unowned_on_load != null;
		public void Resetmake_unowned_on_load() => __pbn__make_unowned_on_load = null;

	}
}
