/*
 * Carries the outcome for one sim's horse in one competition: the sim, horse and competition ids,
 * the placement, whether a new competition was unlocked, and that competition's id. The five
 * required fields are written on every serialization, including zeros and false. Only
 * unlocked_competition_id is optional and is written after it has been set. Every setter notifies
 * only when the value really changes.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Xml.Serialization;

#pragma warning disable CS1591
namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class ShowHorseCompetitionResults : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong _simId;
		/// <summary>
		/// FixedSize encodes each 64-bit id in eight fixed bytes instead of a varint.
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

		private ulong _horseId;
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong horse_id
		{
			get => _horseId;
			set
			{
				if (_horseId != value)
				{
					_horseId = value;
					IsChanged = true;
					OnPropertyChanged(nameof(horse_id));
				}
			}
		}

		private ulong _competitionId;
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong competition_id
		{
			get => _competitionId;
			set
			{
				if (_competitionId != value)
				{
					_competitionId = value;
					IsChanged = true;
					OnPropertyChanged(nameof(competition_id));
				}
			}
		}

		private int _placement;
		/// <summary>
		/// Placement is a signed int32 written as a varint, so a negative value would take ten
		/// bytes on the wire.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public int placement
		{
			get => _placement;
			set
			{
				if (_placement != value)
				{
					_placement = value;
					IsChanged = true;
					OnPropertyChanged(nameof(placement));
				}
			}
		}

		private bool _unlockedNewCompetition;
		[ProtoMember(5, IsRequired = true)]
		public bool unlocked_new_competition
		{
			get => _unlockedNewCompetition;
			set
			{
				if (_unlockedNewCompetition != value)
				{
					_unlockedNewCompetition = value;
					IsChanged = true;
					OnPropertyChanged(nameof(unlocked_new_competition));
				}
			}
		}

		/// <summary>
		/// Presence here is tracked apart from unlocked_new_competition. The flag is always sent,
		/// while this id is sent only once it holds a nonzero assignment, or once 0 is assigned
		/// after one.
		/// </summary>
		private ulong? __pbn__unlocked_competition_id;
		[ProtoMember(6, DataFormat = DataFormat.FixedSize)]
		public ulong unlocked_competition_id
		{
			get => __pbn__unlocked_competition_id ?? default(ulong);
			set
			{
				if (unlocked_competition_id != value)
				{
					__pbn__unlocked_competition_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(unlocked_competition_id));
				}
			}
		}
		public bool ShouldSerializeunlocked_competition_id() => __pbn__unlocked_competition_id != null;
		public void Resetunlocked_competition_id() => __pbn__unlocked_competition_id = null;

	}
}
#pragma warning restore CS1591
