/*
 * A three-float x, y, z protobuf-net message used for Transform.translation, LotObject.light_color
 * and LotObject.multicolor. All three components are required and always written, even at 0. The
 * setters ignore assignments equal to the stored float and otherwise set IsChanged and raise the
 * change.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class Vector3 : ViewModelBase, ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;
		private float __pbn__x;
		private float __pbn__y;
		private float __pbn__z;

		[ProtoMember(1, IsRequired = true)]
		public float x
		{
			get
			{
				return __pbn__x;
			}
			set
			{
				if (__pbn__x == value)
				{
					return;
				}
				__pbn__x = value;
				IsChanged = true;
				OnPropertyChanged("x");
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public float y
		{
			get
			{
				return __pbn__y;
			}
			set
			{
				if (__pbn__y == value)
				{
					return;
				}
				__pbn__y = value;
				IsChanged = true;
				OnPropertyChanged("y");
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public float z
		{
			get
			{
				return __pbn__z;
			}
			set
			{
				if (__pbn__z == value)
				{
					return;
				}
				__pbn__z = value;
				IsChanged = true;
				OnPropertyChanged("z");
			}
		}

		/// <summary>
		/// Gives protobuf-net access to the extension store that keeps fields not declared here, so
		/// they are written back unchanged.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
