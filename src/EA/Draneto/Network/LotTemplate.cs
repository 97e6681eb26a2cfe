/*
 * Bundles a LotObjectList with an architecture byte array as one protobuf-net message. Both are
 * reference fields, so each is omitted on write while null.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class LotTemplate : ViewModelBase, ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;
		private LotObjectList __pbn__lot_object_list;
		private byte[] __pbn__architecture;

		[ProtoMember(1)]
		public LotObjectList lot_object_list
		{
			get
			{
				return __pbn__lot_object_list;
			}
			set
			{
				if (Equals(__pbn__lot_object_list, value))
				{
					return;
				}
				__pbn__lot_object_list = value;
				IsChanged = true;
				OnPropertyChanged("lot_object_list");
			}
		}

		[ProtoMember(2)]
		public byte[] architecture
		{
			get
			{
				return __pbn__architecture;
			}
			set
			{
				// Arrays compare by reference here, so a new array with identical bytes still sets
				// IsChanged and raises the change.
				if (Equals(__pbn__architecture, value))
				{
					return;
				}
				__pbn__architecture = value;
				IsChanged = true;
				OnPropertyChanged("architecture");
			}
		}

		public bool ShouldSerializearchitecture()
		{
			return __pbn__architecture != null;
		}

		/// <summary>
		/// Sets the bytes back to null, so the field is no longer written; no change notification
		/// is raised.
		/// </summary>
		public void Resetarchitecture()
		{
			__pbn__architecture = null;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
