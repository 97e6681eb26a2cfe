/*
 * A two-float protobuf-net message. x and y are required, so both are written even at 0. Each
 * setter sets IsChanged and raises the change only when the float actually differs, and unknown
 * fields are kept for round trips.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class Vector2 : ViewModelBase, ProtoBuf.IExtensible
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
				// Exact float comparison, so any difference, however small, counts as a change.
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
}
