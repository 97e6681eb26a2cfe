/*
 * Carries a repeated list of MoodData entries; the get-only list starts empty and is never null,
 * and changing its contents does not set IsChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class EventData_Moods : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public List<MoodData> mood_data { get; } = new List<MoodData>();

	}
}
