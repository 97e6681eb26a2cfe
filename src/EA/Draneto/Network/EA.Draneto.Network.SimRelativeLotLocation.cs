/*
 * A protobuf message made of a sim id and three flags, all of them optional. Each uses a nullable
 * backing field whose getter falls back to 0 or false. A ShouldSerialize method lets protobuf-net
 * write only assigned values, and a Reset method returns the field to unset without notifying.
 * Setters set IsChanged and raise a property change only when the getter's value would change.
 */
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class SimRelativeLotLocation : ViewModelBase, IExtensible
	{
		private ulong? __pbn__sim_id;

		private bool? __pbn__on_active_lot;

		private bool? __pbn__home_zone_active;

		private bool? __pbn__is_on_vacation;

		[ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong sim_id
		{
			get
			{
				return this.__pbn__sim_id ?? 0uL;
			}
			set
			{
				if (this.sim_id != value)
				{
					this.__pbn__sim_id = value;
    				IsChanged = true;
					OnPropertyChanged("sim_id");
				}
			}
		}

		public bool ShouldSerializesim_id()
		{
			return this.__pbn__sim_id != null;
		}

		public void Resetsim_id()
		{
			this.__pbn__sim_id = null;
		}

		[ProtoMember(2)]
		public bool on_active_lot
		{
			get
			{
				return this.__pbn__on_active_lot ?? false;
			}
			set
			{
				// Example: on a fresh instance, on_active_lot = false leaves the field null, so it
				// is not written; on_active_lot = true stores true, and it is written.
				if (this.on_active_lot != value)
				{
					this.__pbn__on_active_lot = value;
    				IsChanged = true;
					OnPropertyChanged("on_active_lot");
				}
			}
		}

		public bool ShouldSerializeon_active_lot()
		{
			return this.__pbn__on_active_lot != null;
		}

		public void Reseton_active_lot()
		{
			this.__pbn__on_active_lot = null;
		}

		[ProtoMember(3)]
		public bool home_zone_active
		{
			get
			{
				return this.__pbn__home_zone_active ?? false;
			}
			set
			{
				if (this.home_zone_active != value)
				{
					this.__pbn__home_zone_active = value;
    				IsChanged = true;
					OnPropertyChanged("home_zone_active");
				}
			}
		}

		public bool ShouldSerializehome_zone_active()
		{
			return this.__pbn__home_zone_active != null;
		}

		public void Resethome_zone_active()
		{
			this.__pbn__home_zone_active = null;
		}

		[ProtoMember(4)]
		public bool is_on_vacation
		{
			get
			{
				return this.__pbn__is_on_vacation ?? false;
			}
			set
			{
				if (this.is_on_vacation != value)
				{
					this.__pbn__is_on_vacation = value;
    				IsChanged = true;
					OnPropertyChanged("is_on_vacation");
				}
			}
		}

		public bool ShouldSerializeis_on_vacation()
		{
			return this.__pbn__is_on_vacation != null;
		}

		public void Resetis_on_vacation()
		{
			// Returns the flag to unset, so it reads false again and is left out of the next
			// serialization.
			this.__pbn__is_on_vacation = null;
		}
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
