/*
 * Groups a string name with a repeated list of EventData_EnumToAmount entries.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class EventData_NamedData : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private string __pbn__name;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1), DefaultValue("")]
		public string name
		{
			// A null backing field means unset; readers see "" either way, and only
			// ShouldSerializename tells the two apart.
			get { return __pbn__name ?? ""; }
			set
			{
				// Compares the raw field, not the getter, so assigning "" to an unset name records
				// it as present.
				if (string.Equals(__pbn__name, value, System.StringComparison.Ordinal))
				{
					return;
				}
				__pbn__name = value;
				IsChanged = true;
				OnPropertyChanged(nameof(name));
			}
		}
		public bool ShouldSerializename() => __pbn__name != null;
		public void Resetname() => __pbn__name = null;

		[ProtoMember(2)]
		public List<EventData_EnumToAmount> enums { get; } = new List<EventData_EnumToAmount>();

	}
}
