/*
 * A protobuf message with the same first four fields as ShowMapView, using the same numbers, types
 * and encodings: an optional actor sim id, lot ids, an optional dialog id and travelling sim ids.
 * The optional scalars use nullable backing fields with ShouldSerialize and Reset methods. The
 * array setters compare by reference. Each setter sets IsChanged and raises a property change only
 * when the value differs.
 */
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class ShowPlexView : ViewModelBase, IExtensible
	{
		private ulong? __pbn__actor_sim_id;

		private ulong[] __pbn__lot_ids_for_travel;

		private uint? __pbn__dialog_id;

		private ulong[] __pbn__traveling_sim_ids;

		[ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong actor_sim_id
		{
			get
			{
				return this.__pbn__actor_sim_id ?? 0uL;
			}
			set
			{
				// Compared against the getter, so assigning 0 to an unset field does nothing and
				// the field stays unwritten.
				if (this.actor_sim_id != value)
				{
					this.__pbn__actor_sim_id = value;
    				IsChanged = true;
					OnPropertyChanged("actor_sim_id");
				}
			}
		}

		public bool ShouldSerializeactor_sim_id()
		{
			return this.__pbn__actor_sim_id != null;
		}

		public void Resetactor_sim_id()
		{
			this.__pbn__actor_sim_id = null;
		}

		[ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong[] lot_ids_for_travel
		{
			get
			{
				return this.__pbn__lot_ids_for_travel;
			}
			set
			{
				if (!object.Equals(this.__pbn__lot_ids_for_travel, value))
				{
					this.__pbn__lot_ids_for_travel = value;
    				IsChanged = true;
					OnPropertyChanged("lot_ids_for_travel");
				}
			}
		}

		[ProtoMember(3)]
		public uint dialog_id
		{
			get
			{
				return this.__pbn__dialog_id ?? 0u;
			}
			set
			{
				if (this.dialog_id != value)
				{
					this.__pbn__dialog_id = value;
    				IsChanged = true;
					OnPropertyChanged("dialog_id");
				}
			}
		}

		public bool ShouldSerializedialog_id()
		{
			return this.__pbn__dialog_id != null;
		}

		/// <summary>
		/// Unlike the setter, clearing leaves IsChanged untouched and raises no property change.
		/// </summary>
		public void Resetdialog_id()
		{
			this.__pbn__dialog_id = null;
		}

		[ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong[] traveling_sim_ids
		{
			get
			{
				return this.__pbn__traveling_sim_ids;
			}
			set
			{
				if (!object.Equals(this.__pbn__traveling_sim_ids, value))
				{
					this.__pbn__traveling_sim_ids = value;
    				IsChanged = true;
					OnPropertyChanged("traveling_sim_ids");
				}
			}
		}
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
