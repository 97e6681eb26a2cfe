/*
 * Persists one organization member's id as an optional varint field. The nullable backing field
 * records whether a value was ever stored; the getter reads an unset id as 0, and
 * ShouldSerializeorganization_member_id keeps an unset id out of the stream.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class OrganizationMemberData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__organization_member_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong organization_member_id
    {
      get
      {
        return this.__pbn__organization_member_id.GetValueOrDefault();
      }
      set
      {
        if ((long) this.organization_member_id == (long) value)
          return;
        this.__pbn__organization_member_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (organization_member_id));
      }
    }

    public bool ShouldSerializeorganization_member_id()
    {
      return this.__pbn__organization_member_id.HasValue;
    }

    /// <summary>
    /// Returns the id to unset without changing IsChanged or calling OnPropertyChanged.
    /// </summary>
    public void Resetorganization_member_id()
    {
      this.__pbn__organization_member_id = new ulong?();
    }
  }
}
