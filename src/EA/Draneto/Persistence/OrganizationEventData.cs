/*
 * Persists an organization uid and name pair, both optional. The name getter turns a null field
 * into an empty string, which matches its DefaultValue("").
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class OrganizationEventData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__org_uid;
    private string __pbn__org_name;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong org_uid
    {
      get
      {
        return this.__pbn__org_uid.GetValueOrDefault();
      }
      set
      {
        if ((long) this.org_uid == (long) value)
          return;
        this.__pbn__org_uid = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (org_uid));
      }
    }

    public bool ShouldSerializeorg_uid()
    {
      return this.__pbn__org_uid.HasValue;
    }

    public void Resetorg_uid()
    {
      this.__pbn__org_uid = new ulong?();
    }

    [ProtoMember(2)]
    [DefaultValue("")]
    public string org_name
    {
      get
      {
        return this.__pbn__org_name ?? "";
      }
      set
      {
        // Unlike the numeric setters, this compares the backing field. Assigning "" while the
        // field is null stores "" and makes ShouldSerializeorg_name true, and assigning null later
        // clears it again and raises a change. Ordinal comparison checks the exact characters with
        // no culture rules.
        if (string.Equals(this.__pbn__org_name, value, StringComparison.Ordinal))
          return;
        this.__pbn__org_name = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (org_name));
      }
    }

    public bool ShouldSerializeorg_name()
    {
      return this.__pbn__org_name != null;
    }

    public void Resetorg_name()
    {
      // The getter returns "" afterwards, but nothing is written for this member.
      this.__pbn__org_name = null;
    }
  }
}
