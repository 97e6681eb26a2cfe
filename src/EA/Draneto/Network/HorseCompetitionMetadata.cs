/*
 * Describes a competition's standing for an entrant: its id, whether entry is allowed, a reason
 * when it is not, whether it has placed before and a best placement. The four required fields are
 * written on every serialization. highest_placement is written only once it has been assigned,
 * which a nullable backing field tracks.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Xml.Serialization;

#pragma warning disable CS1591
namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class HorseCompetitionMetadata : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong _competitionId;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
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

		private bool _eligibleToCompete;
		[ProtoMember(2, IsRequired = true)]
		public bool eligible_to_compete
		{
			get => _eligibleToCompete;
			set
			{
				if (_eligibleToCompete != value)
				{
					_eligibleToCompete = value;
					IsChanged = true;
					OnPropertyChanged(nameof(eligible_to_compete));
				}
			}
		}

		private LocalizedString _notEligibleReason;
		[ProtoMember(3)]
		public LocalizedString not_eligible_reason
		{
			get => _notEligibleReason;
			set
			{
				if (!object.Equals(_notEligibleReason, value))
				{
					_notEligibleReason = value;
					IsChanged = true;
					OnPropertyChanged(nameof(not_eligible_reason));
				}
			}
		}

		private bool _hasPlacedPreviously;
		[ProtoMember(4, IsRequired = true)]
		public bool has_placed_previously
		{
			get => _hasPlacedPreviously;
			set
			{
				if (_hasPlacedPreviously != value)
				{
					_hasPlacedPreviously = value;
					IsChanged = true;
					OnPropertyChanged(nameof(has_placed_previously));
				}
			}
		}

		/// <summary>
		/// Null means never set. The getter then reports 0, and ShouldSerializehighest_placement,
		/// which protobuf-net checks before writing, returns false, so field 5 is left out.
		/// </summary>
		private int? __pbn__highest_placement;
		[ProtoMember(5)]
		public int highest_placement
		{
			get => __pbn__highest_placement ?? default(int);
			set
			{
				// The check goes through the getter, so assigning 0 to an unset field matches the
				// default and leaves it null and unwritten. Assigning 3 stores it and makes field
				// 5 present.
				if (highest_placement != value)
				{
					__pbn__highest_placement = value;
					IsChanged = true;
					OnPropertyChanged(nameof(highest_placement));
				}
			}
		}
		public bool ShouldSerializehighest_placement() => __pbn__highest_placement != null;
		/// <summary>
		/// Reset returns the field to unset without setting IsChanged or raising OnPropertyChanged.
		/// </summary>
		public void Resethighest_placement() => __pbn__highest_placement = null;

	}
}
#pragma warning restore CS1591
