/*
 * Protobuf-net message carrying a required uint type and an optional uint array. Each setter flags
 * IsChanged and raises a property notification only when the new value differs from the stored
 * one.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SetActorData : ViewModelBase, IExtensible
	{
		private uint dataType;

		private uint[] dataValues;

		private IExtension __pbn__extensionData;

		[ProtoMember(1, IsRequired = true)]
		public uint type
		{
			get
			{
				return dataType;
			}
			set
			{
				if (dataType != value)
				{
					dataType = value;
					IsChanged = true;
					OnPropertyChanged("type");
				}
			}
		}

		[ProtoMember(2)]
		public uint[] data
		{
			get
			{
				return dataValues;
			}
			set
			{
				// object.Equals on arrays compares references, so assigning a new array with the
				// same contents still counts as a change.
				if (!object.Equals(dataValues, value))
				{
					dataValues = value;
					IsChanged = true;
					OnPropertyChanged("data");
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
