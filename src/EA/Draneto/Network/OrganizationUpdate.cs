/*
 * Reports an add, update or removal for one organization id, with optional objective ids and an
 * enrollment flag. update_type and is_enrolled keep nullable stores: while unset they read as ADD
 * and false, matching their DefaultValue attributes. ShouldSerialize keeps them off the wire until
 * a value other than that reading is stored.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Network;

[ProtoContract]
public class OrganizationUpdate : ViewModelBase, IExtensible
{
	/// <summary>
	/// No explicit values, so ADD is 0, UPDATE is 1 and REMOVE is 2; ADD is also what
	/// GetValueOrDefault yields while the field is unset.
	/// </summary>
	[ProtoContract]
	public enum OrganizationUpdateType
	{
		ADD,
		UPDATE,
		REMOVE
	}

	private IExtension __pbn__extensionData;

	private ulong _org_id;

	private OrganizationUpdateType? __pbn__update_type;

	private ulong[] _objective_ids;

	private bool? __pbn__is_enrolled;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1, IsRequired = true)]
	public ulong org_id
	{
		get
		{
			return _org_id;
		}
		set
		{
			if (_org_id != value)
			{
				_org_id = value;
				IsChanged = true;
				OnPropertyChanged("org_id");
			}
		}
	}

	[ProtoMember(2)]
	[DefaultValue(OrganizationUpdateType.ADD)]
	public OrganizationUpdateType update_type
	{
		get
		{
			return __pbn__update_type.GetValueOrDefault();
		}
		set
		{
			if (update_type != value)
			{
				__pbn__update_type = value;
				IsChanged = true;
				OnPropertyChanged("update_type");
			}
		}
	}

	public bool ShouldSerializeupdate_type()
	{
		return __pbn__update_type.HasValue;
	}

	public void Resetupdate_type()
	{
		__pbn__update_type = null;
	}

	[ProtoMember(3)]
	public ulong[] objective_ids
	{
		get
		{
			return _objective_ids;
		}
		set
		{
			// Arrays don't override Equals, so this is reference equality: a new array holding the
			// same ids still counts as a change, while editing elements in place does not.
			if (!object.Equals(_objective_ids, value))
			{
				_objective_ids = value;
				IsChanged = true;
				OnPropertyChanged("objective_ids");
			}
		}
	}

	[ProtoMember(4)]
	[DefaultValue(false)]
	public bool is_enrolled
	{
		get
		{
			return __pbn__is_enrolled.GetValueOrDefault();
		}
		set
		{
			if (is_enrolled != value)
			{
				__pbn__is_enrolled = value;
				IsChanged = true;
				OnPropertyChanged("is_enrolled");
			}
		}
	}

	public bool ShouldSerializeis_enrolled()
	{
		return __pbn__is_enrolled.HasValue;
	}

	public void Resetis_enrolled()
	{
		__pbn__is_enrolled = null;
	}
}
