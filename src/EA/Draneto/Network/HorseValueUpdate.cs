/*
 * Protobuf message pairing a sim id with a float value, both optional, held in nullables and
 * reported to the view through IsChanged and property notifications.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class HorseValueUpdate : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__sim_id;

		private float? __pbn__value;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong sim_id
		{
			get
			{
				return __pbn__sim_id.GetValueOrDefault();
			}
			set
			{
				if (sim_id != value)
				{
					__pbn__sim_id = value;
					base.IsChanged = true;
					OnPropertyChanged("sim_id");
				}
			}
		}

		public bool ShouldSerializesim_id()
		{
			return __pbn__sim_id.HasValue;
		}

		public void Resetsim_id()
		{
			__pbn__sim_id = null;
		}

		[ProtoMember(2)]
		public float value
		{
			get
			{
				return __pbn__value.GetValueOrDefault();
			}
			set
			{
				// this.value names the property, since value alone is the setter argument. An
				// unset field that receives 0f stays null. NaN never equals itself, so assigning
				// NaN always counts as a change.
				if (this.value != value)
				{
					__pbn__value = value;
					base.IsChanged = true;
					OnPropertyChanged("value");
				}
			}
		}

		public bool ShouldSerializevalue()
		{
			return __pbn__value.HasValue;
		}

		public void Resetvalue()
		{
			__pbn__value = null;
		}
	}
}
