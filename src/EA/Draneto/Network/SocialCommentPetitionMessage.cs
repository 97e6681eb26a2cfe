/*
 * Carries a 64-bit id, a byte array and a string as protobuf fields 1 to 3, with change tracking
 * from the view-model base. Each field stays absent until set, and the ShouldSerialize methods
 * keep absent fields off the wire. The three field kinds detect a change in different ways, which
 * matters when assigning default values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialCommentPetitionMessage: ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__nucleusid;

    [ProtoMember(1)]
    public ulong nucleusid
    {
      get
      {
        ulong? nullable = this.__pbn__nucleusid;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        if (this.nucleusid != value)
        {
          this.__pbn__nucleusid = new ulong?(value);
          this.IsChanged = true;
          OnPropertyChanged("nucleusid");
        }
      }
    }

    public bool ShouldSerializenucleusid()
    {
      return this.__pbn__nucleusid.HasValue;
    }

    public void Resetnucleusid()
    {
      this.__pbn__nucleusid = new ulong?();
    }

    private byte[] __pbn__commentid;

    [ProtoMember(2)]
    public byte[] commentid
    {
      get
      {
        return this.__pbn__commentid;
      }
      set
      {
        // object.Equals on arrays compares references, so a new array with identical bytes still
        // counts as a change, while editing the stored array in place raises nothing.
        if (object.Equals(this.commentid, value))
          return;
        this.__pbn__commentid = value;
        this.IsChanged = true;
        OnPropertyChanged("commentid");
      }
    }

    public bool ShouldSerializecommentid()
    {
      return this.__pbn__commentid != null;
    }

    public void Resetcommentid()
    {
      this.__pbn__commentid = null;
    }

    private string __pbn__commentKey;

    [DefaultValue("")]
    [ProtoMember(3)]
    public string commentKey
    {
      get
      {
        return this.__pbn__commentKey ?? "";
      }
      set
      {
        // Unlike the numeric setter, this compares the raw field: on an unset field, assigning ""
        // stores it, marks it present and raises a change even though the getter already returned
        // "".
        if (string.Equals(this.__pbn__commentKey, value, System.StringComparison.Ordinal))
          return;
        this.__pbn__commentKey = value;
        this.IsChanged = true;
        OnPropertyChanged("commentKey");
      }
    }

    public bool ShouldSerializecommentKey()
    {
      return this.__pbn__commentKey != null;
    }

    public void ResetcommentKey()
    {
      this.__pbn__commentKey = null;
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
  }
}
