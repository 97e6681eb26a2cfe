/*
 * Stores a sim id with its name data, plus two groups that each pair a fixed-width id array with a
 * list of SimInfoNameData. The nested Extensions class attaches it to
 * PersistenceMaster.PersistableData as extension field 21015. Only sim_id tracks presence; the
 * object-valued fields are null until set and the two lists start empty. Members are declared out
 * of field-number order, and protobuf-net matches them on the wire by the numbers 1 to 6, not by
 * position.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class PersistableStoredSimInfoComponent : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__sim_id;
		private SimInfoNameData __pbn__sim_info_name_data;
		private ulong[] __pbn__sim_id_set;
		private ulong[] __pbn__sim_id_list;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// FixedSize encodes the id as an 8-byte fixed64 rather than a varint, and the two id
		/// arrays below use the same encoding.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong sim_id
		{
			get => __pbn__sim_id ?? default;
			set
			{
				if (sim_id == value)
				{
					return;
				}
				__pbn__sim_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(sim_id));
			}
		}
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;

		[ProtoMember(2)]
		public SimInfoNameData sim_info_name_data
		{
			get
			{
				return this.__pbn__sim_info_name_data;
			}
			set
			{
				// object.Equals defers to SimInfoNameData's own Equals. Unless that type overrides
				// it, only a new instance counts as a change, and edits inside the current
				// instance do not set IsChanged.
				if (object.Equals(this.__pbn__sim_info_name_data, value))
				{
					return;
				}
				this.__pbn__sim_info_name_data = value;
				IsChanged = true;
				OnPropertyChanged(nameof(sim_info_name_data));
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
		public ulong[] sim_id_set
		{
			get
			{
				return this.__pbn__sim_id_set;
			}
			set
			{
				if (object.Equals(this.__pbn__sim_id_set, value))
				{
					return;
				}
				this.__pbn__sim_id_set = value;
				IsChanged = true;
				OnPropertyChanged(nameof(sim_id_set));
			}
		}

		[ProtoMember(5, DataFormat = DataFormat.FixedSize)]
		public ulong[] sim_id_list
		{
			get
			{
				return this.__pbn__sim_id_list;
			}
			set
			{
				if (object.Equals(this.__pbn__sim_id_list, value))
				{
					return;
				}
				this.__pbn__sim_id_list = value;
				IsChanged = true;
				OnPropertyChanged(nameof(sim_id_list));
			}
		}

		[ProtoMember(4)]
		public List<SimInfoNameData> sim_info_name_data_set { get; } = new List<SimInfoNameData>();
		[ProtoMember(6)]
		public List<SimInfoNameData> sim_info_name_data_list { get; } = new List<SimInfoNameData>();
		public static class Extensions
		{
			public static PersistableStoredSimInfoComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				return obj == null ? null : Extensible.GetValue<PersistableStoredSimInfoComponent>(obj, 21015);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableStoredSimInfoComponent value)
			{
				Extensible.AppendValue(obj, 21015, value);
			}
		}
	}
}
