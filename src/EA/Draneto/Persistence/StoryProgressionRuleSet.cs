/*
 * Groups story progression rules with a set-wide enabled flag as a protobuf-net contract.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class StoryProgressionRuleSet : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private bool? __pbn__enabled;

	/// <summary>
	/// Get-only and never null; the set's flag and each rule's own flag are stored separately, and
	/// editing this list does not mark the set changed.
	/// </summary>
	[ProtoMember(1)]
	public List<StoryProgressionRule> rules { get; } = new List<StoryProgressionRule>();


	[ProtoMember(2)]
	public bool enabled
	{
		get
		{
			return __pbn__enabled.GetValueOrDefault();
		}
		set
		{
			if (enabled != value)
			{
				__pbn__enabled = value;
				IsChanged = true;
				OnPropertyChanged("enabled");
			}
		}
	}

	public bool ShouldSerializeenabled()
	{
		return __pbn__enabled.HasValue;
	}

	public void Resetenabled()
	{
		__pbn__enabled = null;
	}


	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
