/*
 * Persists one organization's id and its member records. The id is optional: it is written only
 * when the nullable backing field holds a value, and it reads as 0 otherwise.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class OrganizationData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__organization_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong organization_id
    {
      get
      {
        return this.__pbn__organization_id.GetValueOrDefault();
      }
      set
      {
        // The check uses the getter, so assigning 0 to an unset id changes nothing and the id
        // stays unwritten.
        if ((long) this.organization_id == (long) value)
          return;
        this.__pbn__organization_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (organization_id));
      }
    }

    public bool ShouldSerializeorganization_id()
    {
      return this.__pbn__organization_id.HasValue;
    }

    public void Resetorganization_id()
    {
      this.__pbn__organization_id = new ulong?();
    }

    /// <summary>
    /// The list is get-only and created up front, so deserialization fills it in place and it is
    /// never null.
    /// </summary>
    [ProtoMember(2)]
    public List<OrganizationMemberData> organization_members { get; } = new List<OrganizationMemberData>();
  }
}
