/*
 * Protobuf-net message with two optional uint fields kept in nullable backing fields, so
 * protobuf-net writes a field only when its ShouldSerialize method reports it set. Reset clears
 * one silently, without IsChanged or a notification.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SetLightMaterialStates : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint? __pbn__material_state_on;

		private uint? __pbn__material_state_off;

		[ProtoMember(1)]
		public uint material_state_on
		{
			get
			{
				return __pbn__material_state_on.GetValueOrDefault();
			}
			set
			{
				// Compares through the getter: unset then 0 returns early and stays unwritten, but
				// 5 then 0 stores 0 and writes it.
				if (material_state_on != value)
				{
					__pbn__material_state_on = value;
					IsChanged = true;
					OnPropertyChanged("material_state_on");
				}
			}
		}

		public bool ShouldSerializematerial_state_on()
		{
			return __pbn__material_state_on.HasValue;
		}

		public void Resetmaterial_state_on()
		{
			__pbn__material_state_on = null;
		}

		[ProtoMember(2)]
		public uint material_state_off
		{
			get
			{
				return __pbn__material_state_off.GetValueOrDefault();
			}
			set
			{
				if (material_state_off != value)
				{
					__pbn__material_state_off = value;
					IsChanged = true;
					OnPropertyChanged("material_state_off");
				}
			}
		}

		public bool ShouldSerializematerial_state_off()
		{
			return __pbn__material_state_off.HasValue;
		}

		public void Resetmaterial_state_off()
		{
			__pbn__material_state_off = null;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
