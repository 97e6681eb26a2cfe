/*
 * Pairs a skill id with a level for one assignee, as a protobuf-net contract whose setters mark
 * the object changed and notify only when a value actually differs.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Xml.Serialization;

#pragma warning disable CS1591
namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class HorseCompetitionAssigneeSkillData : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong _skillId;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong skill_id
		{
			get => _skillId;
			set
			{
				if (_skillId != value)
				{
					_skillId = value;
					IsChanged = true;
					OnPropertyChanged(nameof(skill_id));
				}
			}
		}

		private uint _level;
		/// <summary>
		/// Level is a plain varint marked IsRequired, so a level of zero is still written.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public uint level
		{
			get => _level;
			set
			{
				if (_level != value)
				{
					_level = value;
					IsChanged = true;
					OnPropertyChanged(nameof(level));
				}
			}
		}

	}
}
#pragma warning restore CS1591
