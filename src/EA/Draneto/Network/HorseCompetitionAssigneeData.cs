/*
 * Holds one competition assignee as a protobuf-net contract that is also a view model: a sim id, a
 * mood id and intensity, an optional mood tooltip and a list of skill entries. Each scalar setter
 * stores the value, sets IsChanged and raises OnPropertyChanged only when the value differs, so
 * assigning the same value again does nothing. Fields on the wire that this contract does not
 * declare are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.Xml.Serialization;

#pragma warning disable CS1591
namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class HorseCompetitionAssigneeData : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong _simId;
		/// <summary>
		/// FixedSize writes the id as eight fixed bytes rather than a varint, and IsRequired makes
		/// protobuf-net write it even when it is zero.
		/// </summary>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong sim_id
		{
			get => _simId;
			set
			{
				if (_simId != value)
				{
					_simId = value;
					IsChanged = true;
					OnPropertyChanged(nameof(sim_id));
				}
			}
		}

		private ulong _moodId;
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong mood_id
		{
			get => _moodId;
			set
			{
				if (_moodId != value)
				{
					_moodId = value;
					IsChanged = true;
					OnPropertyChanged(nameof(mood_id));
				}
			}
		}

		private uint _moodIntensity;
		[ProtoMember(3, IsRequired = true)]
		public uint mood_intensity
		{
			get => _moodIntensity;
			set
			{
				if (_moodIntensity != value)
				{
					_moodIntensity = value;
					IsChanged = true;
					OnPropertyChanged(nameof(mood_intensity));
				}
			}
		}

		private LocalizedString _moodTooltip;
		[ProtoMember(4)]
		public LocalizedString mood_tooltip
		{
			get => _moodTooltip;
			set
			{
				// The static object.Equals treats two nulls as equal and a null against a value as
				// different, so clearing or first setting the tooltip both count as changes.
				if (!object.Equals(_moodTooltip, value))
				{
					_moodTooltip = value;
					IsChanged = true;
					OnPropertyChanged(nameof(mood_tooltip));
				}
			}
		}

		/// <summary>
		/// The list is created up front and never replaced, so it is never null and deserialization
		/// adds entries to it. Adding or removing skills sets no IsChanged flag and raises no
		/// notification.
		/// </summary>
		private readonly List<HorseCompetitionAssigneeSkillData> _skills = new List<HorseCompetitionAssigneeSkillData>();
		[ProtoMember(5)]
		public List<HorseCompetitionAssigneeSkillData> skills => _skills;
	}
}
#pragma warning restore CS1591
