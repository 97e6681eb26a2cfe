/*
 * Describes a household as a protobuf message: a required household id, an optional lot id and an
 * array of at-home sim ids. Setters store a value and notify only on a real change. The lot id
 * keeps a nullable backing field so that ShouldSerializelot_id can tell an unset value from zero.
 */
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class HouseholdDisplayInfo : ViewModelBase, IExtensible
	{
		private ulong __pbn__household_id;

		private ulong? __pbn__lot_id;

		private ulong[] __pbn__at_home_sim_ids;

		[ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong household_id
		{
			get
			{
				return this.__pbn__household_id;
			}
			set
			{
				if (this.__pbn__household_id != value)
				{
					this.__pbn__household_id = value;
    				IsChanged = true;
					OnPropertyChanged("household_id");
				}
			}
		}

		[ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong lot_id
		{
			get
			{
				return this.__pbn__lot_id ?? 0uL;
			}
			set
			{
				// Compares through the getter, so assigning 0 to an unset lot_id changes nothing,
				// and the field stays unserialized.
				if (this.lot_id != value)
				{
					this.__pbn__lot_id = value;
    				IsChanged = true;
					OnPropertyChanged("lot_id");
				}
			}
		}

		public bool ShouldSerializelot_id()
		{
			return this.__pbn__lot_id != null;
		}

		public void Resetlot_id()
		{
			this.__pbn__lot_id = null;
		}

		[ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong[] at_home_sim_ids
		{
			get
			{
				return this.__pbn__at_home_sim_ids;
			}
			set
			{
				// object.Equals on arrays compares references, so a new array with equal contents
				// counts as a change, while editing elements in place raises nothing.
				if (!object.Equals(this.__pbn__at_home_sim_ids, value))
				{
					this.__pbn__at_home_sim_ids = value;
    				IsChanged = true;
					OnPropertyChanged("at_home_sim_ids");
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
