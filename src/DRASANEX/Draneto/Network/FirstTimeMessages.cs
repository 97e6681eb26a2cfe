/*
 * Records which first-time messages apply to one business type, as a fixed-size id and an array of
 * message numbers.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia;
using SolneNia.ViewModels;
#pragma warning disable CS1591

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class FirstTimeMessages : ViewModelBase, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private IExtension __pbn__extensionData;
		private ulong? __pbn__business_type;
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong business_type
		{
			get => __pbn__business_type ?? default(ulong);
			set { if ((business_type == value)) return; __pbn__business_type = value; IsChanged = true; OnPropertyChanged(nameof(business_type)); }
		}
		public bool ShouldSerializebusiness_type() => __pbn__business_type != null;
		public void Resetbusiness_type() => __pbn__business_type = null;

		private uint[] __pbn__messages;
		[ProtoMember(2)]
		public uint[] messages
		{
			get => __pbn__messages;
			// Arrays compare by reference here, so a new array with equal contents still notifies,
			// while changing elements in place sets nothing; a null array is not written.
			set { if ((object.Equals(__pbn__messages, value))) return; __pbn__messages = value; IsChanged = true; OnPropertyChanged(nameof(messages)); }
		}
	}
}
