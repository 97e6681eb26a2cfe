/*
 * A four-float x, y, z, w message used as Transform.orientation. Every component is marked
 * required, so protobuf-net writes it even when it is 0. Each setter compares the new float with
 * the stored one and, only when they differ, sets IsChanged and raises the change named after that
 * component.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class Quaternion : ViewModelBase, ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;
		private float __pbn__x;
		private float __pbn__y;
		private float __pbn__z;
		private float __pbn__w;

		[ProtoMember(1, IsRequired = true)]
		public float x
		{
			get
			{
				return __pbn__x;
			}
			set
			{
				// NaN never equals itself, so assigning NaN always reports a change, while 0f and
				// -0f compare equal, so switching between them is ignored.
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

		[ProtoMember(4, IsRequired = true)]
		public float w
		{
			get
			{
				return __pbn__w;
			}
			set
			{
				if (__pbn__w == value)
				{
					return;
				}
				__pbn__w = value;
				IsChanged = true;
				OnPropertyChanged("w");
			}
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
