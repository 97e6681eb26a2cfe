/*
 * A protobuf message bundling an actor sim, candidate lot ids, a dialog id, travelling sim ids, a
 * vacation flag, a mode, a purchase venue type, allowed venue types and a target sim. Scalar
 * fields are optional and backed by nullables with getter defaults. Their ShouldSerialize methods
 * limit output to assigned fields, and their Reset methods clear them without notification. Array
 * fields have no ShouldSerialize or Reset method. Each setter sets IsChanged and raises a property
 * change only on a real change.
 */
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class ShowMapView : ViewModelBase, IExtensible
	{
		private ulong? __pbn__actor_sim_id;

		private ulong[] __pbn__lot_ids_for_travel;

		private uint? __pbn__dialog_id;

		private ulong[] __pbn__traveling_sim_ids;

		private bool? __pbn__is_vacation;

		/// <summary>
		/// Nullable, so that an unset mode can be told apart from an explicitly stored TRAVEL.
		/// </summary>
		private ShowMapView.MapViewMode? __pbn__mode;

		private ulong? __pbn__purchase_venue_type;

		private ulong[] __pbn__venue_types_allowed;

		private ulong? __pbn__target_sim_id;

		[ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong actor_sim_id
		{
			get
			{
				return this.__pbn__actor_sim_id ?? 0uL;
			}
			set
			{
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
				// object.Equals on arrays compares references, so a fresh array holding the same
				// ids still raises a change, while in-place edits raise none.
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

		[ProtoMember(5)]
		public bool is_vacation
		{
			get
			{
				return this.__pbn__is_vacation ?? false;
			}
			set
			{
				// Like the other bool fields, assigning is_vacation = false on a fresh instance
				// stores nothing, because the getter already reads false.
				if (this.is_vacation != value)
				{
					this.__pbn__is_vacation = value;
    				IsChanged = true;
					OnPropertyChanged("is_vacation");
				}
			}
		}

		public bool ShouldSerializeis_vacation()
		{
			return this.__pbn__is_vacation != null;
		}

		public void Resetis_vacation()
		{
			this.__pbn__is_vacation = null;
		}

		/// <summary>
		/// DefaultValue matches the getter's fallback. For example, mode = TRAVEL on a fresh
		/// instance equals the getter's result, so nothing is stored and the field stays unwritten,
		/// while mode = PURCHASE stores 2.
		/// </summary>
		[ProtoMember(6)]
		[DefaultValue(ShowMapView.MapViewMode.TRAVEL)]
		public ShowMapView.MapViewMode mode
		{
			get
			{
				return this.__pbn__mode ?? ShowMapView.MapViewMode.TRAVEL;
			}
			set
			{
				if (this.mode != value)
				{
					this.__pbn__mode = value;
    				IsChanged = true;
					OnPropertyChanged("mode");
				}
			}
		}

		public bool ShouldSerializemode()
		{
			return this.__pbn__mode != null;
		}

		public void Resetmode()
		{
			this.__pbn__mode = null;
		}

		[ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong purchase_venue_type
		{
			get
			{
				return this.__pbn__purchase_venue_type ?? 0uL;
			}
			set
			{
				if (this.purchase_venue_type != value)
				{
					this.__pbn__purchase_venue_type = value;
    				IsChanged = true;
					OnPropertyChanged("purchase_venue_type");
				}
			}
		}

		public bool ShouldSerializepurchase_venue_type()
		{
			return this.__pbn__purchase_venue_type != null;
		}

		public void Resetpurchase_venue_type()
		{
			this.__pbn__purchase_venue_type = null;
		}

		[ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong[] venue_types_allowed
		{
			get
			{
				return this.__pbn__venue_types_allowed;
			}
			set
			{
				if (!object.Equals(this.__pbn__venue_types_allowed, value))
				{
					this.__pbn__venue_types_allowed = value;
    				IsChanged = true;
					OnPropertyChanged("venue_types_allowed");
				}
			}
		}

		/// <summary>
		/// Field numbers are fixed on the wire, so adding a field needs a new number rather than
		/// reusing any of 1 to 9.
		/// </summary>
		[ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong target_sim_id
		{
			get
			{
				return this.__pbn__target_sim_id ?? 0uL;
			}
			set
			{
				if (this.target_sim_id != value)
				{
					this.__pbn__target_sim_id = value;
    				IsChanged = true;
					OnPropertyChanged("target_sim_id");
				}
			}
		}

		public bool ShouldSerializetarget_sim_id()
		{
			return this.__pbn__target_sim_id != null;
		}

		public void Resettarget_sim_id()
		{
			this.__pbn__target_sim_id = null;
		}
		/// <summary>
		/// The values are the wire numbers, and TRAVEL = 0 is also the fallback that the mode
		/// getter returns.
		/// </summary>
		[ProtoContract]
		public enum MapViewMode
		{
			TRAVEL = 0,
			VACATION = 1,
			PURCHASE = 2,
			CHANGE_VENUE = 3,
		}
		/// <summary>
		/// Holds fields this class does not declare and is created on demand by GetExtensionObject,
		/// so messages carrying extra fields can round-trip them.
		/// </summary>
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
