/*
 * Holds a household's completed milestone and objective ids, an event data record and
 * per-milestone completion counts as a protobuf-net contract, with each changing setter marking
 * the object changed and reporting the property name.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class HouseholdMilestoneDataTracker : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private uint[] milestonesCompleted;

	private uint[] objectivesCompleted;

	private EventDataObject eventData;

	[ProtoMember(1)]
	public uint[] milestones_completed
	{
		get
		{
			return milestonesCompleted;
		}
		set
		{
			// object.Equals on arrays compares references, so a new array holding the same ids
			// still counts as a change, while editing elements of the current array is not seen
			// here.
			if (!object.Equals(milestonesCompleted, value))
			{
				milestonesCompleted = value;
				IsChanged = true;
				OnPropertyChanged("milestones_completed");
			}
		}
	}

	[ProtoMember(2)]
	public uint[] objectives_completed
	{
		get
		{
			return objectivesCompleted;
		}
		set
		{
			if (!object.Equals(objectivesCompleted, value))
			{
				objectivesCompleted = value;
				IsChanged = true;
				OnPropertyChanged("objectives_completed");
			}
		}
	}

	[ProtoMember(3)]
	public EventDataObject data
	{
		get
		{
			return eventData;
		}
		set
		{
			if (!object.Equals(eventData, value))
			{
				eventData = value;
				IsChanged = true;
				OnPropertyChanged("data");
			}
		}
	}

	[ProtoMember(4)]
	public List<MilestoneCompletionCount> milestone_completion_counts { get; } = new List<MilestoneCompletionCount>();


	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
