/*
 * Protobuf message reporting a pivotal moment id, sent as a fixed eight-byte value, and whether it
 * was rewarded. Both fields are optional and tracked for change.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class PivotalCompleted : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__pivotal_moment_id;

		private bool? __pbn__rewarded;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong pivotal_moment_id
		{
			get
			{
				return __pbn__pivotal_moment_id.GetValueOrDefault();
			}
			set
			{
				if (pivotal_moment_id != value)
				{
					__pbn__pivotal_moment_id = value;
					base.IsChanged = true;
					OnPropertyChanged("pivotal_moment_id");
				}
			}
		}

		public bool ShouldSerializepivotal_moment_id()
		{
			return __pbn__pivotal_moment_id.HasValue;
		}

		public void Resetpivotal_moment_id()
		{
			__pbn__pivotal_moment_id = null;
		}

		[ProtoMember(2)]
		public bool rewarded
		{
			get
			{
				return __pbn__rewarded.GetValueOrDefault();
			}
			set
			{
				// An unset flag reads false, so assigning false to a fresh message changes nothing
				// and leaves rewarded out of serialization. Only true, or false after true,
				// records a value.
				if (rewarded != value)
				{
					__pbn__rewarded = value;
					base.IsChanged = true;
					OnPropertyChanged("rewarded");
				}
			}
		}

		public bool ShouldSerializerewarded()
		{
			return __pbn__rewarded.HasValue;
		}

		/// <summary>
		/// Reset clears the flag without setting IsChanged or raising a notification.
		/// </summary>
		public void Resetrewarded()
		{
			__pbn__rewarded = null;
		}
	}
}
