/*
 * Pairs a rule id with an enabled flag as a protobuf-net contract, used as an entry in
 * StoryProgressionRuleSet's rules list.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class StoryProgressionRule : ViewModelBase, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong? __pbn__rule_id;

	private bool? __pbn__enabled;

	[ProtoMember(1)]
	public ulong rule_id
	{
		get
		{
			return __pbn__rule_id.GetValueOrDefault();
		}
		set
		{
			if (rule_id != value)
			{
				__pbn__rule_id = value;
				IsChanged = true;
				OnPropertyChanged("rule_id");
			}
		}
	}

	public bool ShouldSerializerule_id()
	{
		return __pbn__rule_id.HasValue;
	}

	public void Resetrule_id()
	{
		__pbn__rule_id = null;
	}

	[ProtoMember(2)]
	public bool enabled
	{
		get
		{
			return __pbn__enabled.GetValueOrDefault();
		}
		set
		{
			// An unset flag reads as false, so setting false on an unset object stores nothing and
			// the flag is omitted on save; only an explicit true, or a false that replaced true,
			// is written.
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
