/*
 * Carries one optional message name string, which reads as empty while unset.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Network;

[ProtoContract]
public class SendUIMessage : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private string __pbn__message_name;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	[DefaultValue("")]
	public string message_name
	{
		get
		{
			return __pbn__message_name ?? "";
		}
		set
		{
			// Compares the raw field, not the getter: on an unset field, assigning an empty string
			// stores it, so ShouldSerialize turns true even though the value read back is
			// unchanged.
			if (!string.Equals(__pbn__message_name, value, System.StringComparison.Ordinal))
			{
				__pbn__message_name = value;
				IsChanged = true;
				OnPropertyChanged("message_name");
			}
		}
	}

	public bool ShouldSerializemessage_name()
	{
		return __pbn__message_name != null;
	}

	public void Resetmessage_name()
	{
		__pbn__message_name = null;
	}
}
