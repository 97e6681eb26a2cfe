/*
 * Holds a protobuf-net message whose only field is a list of x/y float points, and each point is
 * its own nested message. A point's setters set IsChanged and raise a property change only when
 * the new float differs from the stored one. Unknown fields on either level are kept in extension
 * data, so they survive a read-and-write cycle.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class LinearCurve : ViewModelBase, ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;

		/// <summary>
		/// Get-only and created up front, so it is never null, and protobuf-net fills this same
		/// list when reading.
		/// </summary>
		[ProtoMember(1)]
		public List<CurvePoint> points { get; } = new();

		[ProtoContract]
		public class CurvePoint : ViewModelBase, ProtoBuf.IExtensible
		{
			private ProtoBuf.IExtension __pbn__extensionData;
			private float __pbn__x;
			private float __pbn__y;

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
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
			ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
