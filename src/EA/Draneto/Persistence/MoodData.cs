/*
 * Records a mood value and its last_time_in_mood as two required 64-bit fields with no presence
 * tracking, so both are written even when they are zero.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class MoodData : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__mood;
		private ulong __pbn__last_time_in_mood;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// IsRequired makes protobuf-net write the field even when it is 0, because a plain ulong
		/// cannot mark absence.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ulong mood
		{
			get
			{
				return this.__pbn__mood;
			}
			set
			{
				if (this.__pbn__mood == value)
				{
					return;
				}
				this.__pbn__mood = value;
				IsChanged = true;
				OnPropertyChanged(nameof(mood));
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public ulong last_time_in_mood
		{
			get
			{
				return this.__pbn__last_time_in_mood;
			}
			set
			{
				if (this.__pbn__last_time_in_mood == value)
				{
					return;
				}
				this.__pbn__last_time_in_mood = value;
				IsChanged = true;
				OnPropertyChanged(nameof(last_time_in_mood));
			}
		}
	}
}
