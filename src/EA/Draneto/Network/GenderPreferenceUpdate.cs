/*
 * Reports one sim's gender preference as a protobuf message with change notification. Both the sim
 * id and the preference are required, so they are written even at their zero values of 0 and
 * PREFER_NEITHER.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class GenderPreferenceUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		
		private ulong simId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public ulong sim_id
		{
			get => simId;
			set
			{
				if (simId == value)
					return;
				
				simId = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		[global::ProtoBuf.ProtoContract()]
		public enum GenderPreference
		{
			/// <summary>
			/// Zero is PREFER_NEITHER, so a new update reports this value until gender_preference
			/// is assigned.
			/// </summary>
			PREFER_NEITHER = 0,
			PREFER_GUYS = 1,
			PREFER_GIRLS = 2,
			PREFER_BOTH = 3
		}

		private GenderPreference genderPreference;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public GenderPreference gender_preference
		{
			get => genderPreference;
			set
			{
				if (genderPreference == value)
					return;
				
				genderPreference = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

	}
}
