/*
 * Protobuf message that switches a custom camera for a sim and carries a mode number. All three
 * fields are required plain values, so each is always written and none can be unset.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class ToggleCustomCamera : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__sim_id;

		private bool __pbn__camera_on;

		private uint __pbn__camera_mode;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong sim_id
		{
			get
			{
				return __pbn__sim_id;
			}
			set
			{
				if (__pbn__sim_id != value)
				{
					__pbn__sim_id = value;
					base.IsChanged = true;
					OnPropertyChanged("sim_id");
				}
			}
		}

		/// <summary>
		/// Because the field is required, false is written explicitly rather than omitted.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public bool camera_on
		{
			get
			{
				return __pbn__camera_on;
			}
			set
			{
				if (__pbn__camera_on != value)
				{
					__pbn__camera_on = value;
					base.IsChanged = true;
					OnPropertyChanged("camera_on");
				}
			}
		}

		/// <summary>
		/// The mode is a raw number, and this class places no range on it.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public uint camera_mode
		{
			get
			{
				return __pbn__camera_mode;
			}
			set
			{
				if (__pbn__camera_mode != value)
				{
					__pbn__camera_mode = value;
					base.IsChanged = true;
					OnPropertyChanged("camera_mode");
				}
			}
		}
	}
}
