/*
 * Protobuf message setting whether a sim's phone shows a notification badge. Both fields are
 * required plain values and always serialized. Each setter flags IsChanged and notifies only on a
 * change.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class TogglePhoneBadge : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__sim_id;

		private bool __pbn__has_notification;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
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
		/// A fresh message reads false here and writes that false explicitly.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public bool has_notification
		{
			get
			{
				return __pbn__has_notification;
			}
			set
			{
				if (__pbn__has_notification != value)
				{
					__pbn__has_notification = value;
					base.IsChanged = true;
					OnPropertyChanged("has_notification");
				}
			}
		}
	}
}
