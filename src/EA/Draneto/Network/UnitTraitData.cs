/*
 * Protobuf message tying a required numeric unit id to an array of trait ids sent as fixed
 * eight-byte values. A null traits array means no trait entries are written.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class UnitTraitData : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint __pbn__unitId;

		private ulong[] __pbn__traits;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public uint unitId
		{
			get
			{
				return __pbn__unitId;
			}
			set
			{
				if (__pbn__unitId != value)
				{
					__pbn__unitId = value;
					base.IsChanged = true;
					OnPropertyChanged("unitId");
				}
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong[] traits
		{
			get
			{
				return __pbn__traits;
			}
			set
			{
				// The comparison is by reference through object.Equals, so in-place edits to the
				// array raise no notification.
				if (!ulong.Equals(__pbn__traits, value))
				{
					__pbn__traits = value;
					base.IsChanged = true;
					OnPropertyChanged("traits");
				}
			}
		}
	}
}
