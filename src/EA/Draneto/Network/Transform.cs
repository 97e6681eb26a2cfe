/*
 * Combines a Vector3 translation and a Quaternion orientation into one protobuf-net message, used
 * by LotObject.quat_pos. Both members are references, so a null one is omitted on write, and each
 * setter uses object.Equals to skip assignments that match.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class Transform : ViewModelBase, ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;
		private Vector3 __pbn__translation;
		private Quaternion __pbn__orientation;

		[ProtoMember(1)]
		public Vector3 translation
		{
			get
			{
				return __pbn__translation;
			}
			set
			{
				if (Equals(__pbn__translation, value))
				{
					return;
				}
				__pbn__translation = value;
				IsChanged = true;
				OnPropertyChanged("translation");
			}
		}

		[ProtoMember(2)]
		public Quaternion orientation
		{
			get
			{
				return __pbn__orientation;
			}
			set
			{
				if (Equals(__pbn__orientation, value))
				{
					return;
				}
				// Only the reference is stored here. Edits to the Quaternion's own components
				// raise changes on that Quaternion, not on this Transform.
				__pbn__orientation = value;
				IsChanged = true;
				OnPropertyChanged("orientation");
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
