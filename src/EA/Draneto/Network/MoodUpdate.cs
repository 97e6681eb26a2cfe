/*
 * Reports a sim's mood as a protobuf message with change notification, carrying a sim id, a mood
 * key and an intensity. Each is optional, and its presence is tracked in a nullable field that
 * ShouldSerialize exposes. Members start at tag 3, so fields with any other tag end up in the
 * extension data instead of a property.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class MoodUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		
		private ulong? __pbn__sim_id;
		[global::ProtoBuf.ProtoMember(3)]
		public ulong sim_id
		{
			get => __pbn__sim_id ?? default;
			set
			{
				// The comparison is against the defaulted getter, so assigning 0 to an unset value
				// is skipped. For example, setting mood_intensity to 0 on a new instance leaves
				// ShouldSerializemood_intensity false.
				if (sim_id == value)
					return;
				
				__pbn__sim_id = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;
		private ulong? __pbn__mood_key;
		[global::ProtoBuf.ProtoMember(4)]
		public ulong mood_key
		{
			get => __pbn__mood_key ?? default;
			set
			{
				if (mood_key == value)
					return;
				
				__pbn__mood_key = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializemood_key() => __pbn__mood_key != null;
		public void Resetmood_key() => __pbn__mood_key = null;
		private uint? __pbn__mood_intensity;
		[global::ProtoBuf.ProtoMember(5)]
		public uint mood_intensity
		{
			get => __pbn__mood_intensity ?? default;
			set
			{
				if (mood_intensity == value)
					return;
				
				__pbn__mood_intensity = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializemood_intensity() => __pbn__mood_intensity != null;
		public void Resetmood_intensity() => __pbn__mood_intensity = null;
	}
}
