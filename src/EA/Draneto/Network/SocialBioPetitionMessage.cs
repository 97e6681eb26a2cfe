/*
 * Holds two optional unsigned 64-bit values as protobuf fields 1 and 2 on a view-model base. Each
 * nullable backing field records whether a value was ever set, and the getter maps unset to 0. The
 * setter flags IsChanged and calls OnPropertyChanged only when the reported value differs, and
 * ShouldSerialize lets the serializer skip unset fields.
 */
using System.Collections.Generic;
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialBioPetitionMessage: ViewModelBase, IExtensible
  {
    /// <summary>
    /// Keeps unknown fields met while reading, so they are written back out when the message is
    /// serialized again.
    /// </summary>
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
        // Compares against the getter, so assigning 0 to an unset field changes nothing and the
        // field stays off the wire.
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

    private ulong? __pbn__bio_nucleusid;

    [ProtoMember(2)]
    public ulong bio_nucleusid
    {
      get
      {
        ulong? nullable = this.__pbn__bio_nucleusid;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        if (this.bio_nucleusid != value)
        {
          this.__pbn__bio_nucleusid = new ulong?(value);
          this.IsChanged = true;
          OnPropertyChanged("bio_nucleusid");
        }
      }
    }

    public bool ShouldSerializebio_nucleusid()
    {
      return this.__pbn__bio_nucleusid.HasValue;
    }

    public void Resetbio_nucleusid()
    {
      this.__pbn__bio_nucleusid = new ulong?();
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
  }
}
