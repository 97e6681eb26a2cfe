/*
 * Holds a position (x, y, z) and four rotation values (rot_x to rot_w) as a protobuf-net message
 * that writes every field as a 32-bit fixed-size float. Each value has a nullable backing field,
 * so a field that was never set is kept apart from one set to a value. Getters report 0 when a
 * field is unset. ShouldSerialize methods let the serializer skip unset fields, and setters raise
 * change notification through the view-model base.
 */
using System.Collections.Generic;
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class LotCoord : ViewModelBase, IExtensible
  {
    /// <summary>
    /// Holds fields from incoming data that match no member here, so protobuf-net can write them
    /// back out on the next save. The store is created only when createIfMissing is true.
    /// </summary>
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Null means x was never set or was cleared by Resetx, and the getter then reports 0.
    /// </summary>
    private float? __pbn__x;
    [ProtoMember(1, IsRequired=false, Name=@"x", DataFormat=DataFormat.FixedSize)]
    public float x
    {
      get { return __pbn__x.GetValueOrDefault(); }
      // The check goes through the getter, so assigning 0 to an unset x does nothing: the field
      // stays null and is not serialized. Only a real change sets IsChanged and raises the
      // notification.
      set { if (x != value) { __pbn__x = value; IsChanged = true; OnPropertyChanged(nameof(x)); } }
    }
    public bool ShouldSerializex() { return __pbn__x != null; }
    /// <summary>
    /// Returns x to unset without touching IsChanged or raising a notification, so the next save
    /// leaves the field out.
    /// </summary>
    public void Resetx() { __pbn__x = null; }

    private float? __pbn__y;
    [ProtoMember(2, IsRequired=false, Name=@"y", DataFormat=DataFormat.FixedSize)]
    public float y
    {
      get { return __pbn__y.GetValueOrDefault(); }
      set { if (y != value) { __pbn__y = value; IsChanged = true; OnPropertyChanged(nameof(y)); } }
    }
    public bool ShouldSerializey() { return __pbn__y != null; }
    public void Resety() { __pbn__y = null; }

    private float? __pbn__z;
    [ProtoMember(3, IsRequired=false, Name=@"z", DataFormat=DataFormat.FixedSize)]
    public float z
    {
      get { return __pbn__z.GetValueOrDefault(); }
      set { if (z != value) { __pbn__z = value; IsChanged = true; OnPropertyChanged(nameof(z)); } }
    }
    public bool ShouldSerializez() { return __pbn__z != null; }
    public void Resetz() { __pbn__z = null; }

    private float? __pbn__rot_x;
    [ProtoMember(4, IsRequired=false, Name=@"rot_x", DataFormat=DataFormat.FixedSize)]
    public float rot_x
    {
      get { return __pbn__rot_x.GetValueOrDefault(); }
      set { if (rot_x != value) { __pbn__rot_x = value; IsChanged = true; OnPropertyChanged(nameof(rot_x)); } }
    }
    public bool ShouldSerializerot_x() { return __pbn__rot_x != null; }
    public void Resetrot_x() { __pbn__rot_x = null; }

    private float? __pbn__rot_y;
    [ProtoMember(5, IsRequired=false, Name=@"rot_y", DataFormat=DataFormat.FixedSize)]
    public float rot_y
    {
      get { return __pbn__rot_y.GetValueOrDefault(); }
      set { if (rot_y != value) { __pbn__rot_y = value; IsChanged = true; OnPropertyChanged(nameof(rot_y)); } }
    }
    public bool ShouldSerializerot_y() { return __pbn__rot_y != null; }
    public void Resetrot_y() { __pbn__rot_y = null; }

    private float? __pbn__rot_z;
    [ProtoMember(6, IsRequired=false, Name=@"rot_z", DataFormat=DataFormat.FixedSize)]
    public float rot_z
    {
      get { return __pbn__rot_z.GetValueOrDefault(); }
      set { if (rot_z != value) { __pbn__rot_z = value; IsChanged = true; OnPropertyChanged(nameof(rot_z)); } }
    }
    public bool ShouldSerializerot_z() { return __pbn__rot_z != null; }
    public void Resetrot_z() { __pbn__rot_z = null; }

    private float? __pbn__rot_w;
    [ProtoMember(7, IsRequired=false, Name=@"rot_w", DataFormat=DataFormat.FixedSize)]
    public float rot_w
    {
      get { return __pbn__rot_w.GetValueOrDefault(); }
      set { if (rot_w != value) { __pbn__rot_w = value; IsChanged = true; OnPropertyChanged(nameof(rot_w)); } }
    }
    public bool ShouldSerializerot_w() { return __pbn__rot_w != null; }
    public void Resetrot_w() { __pbn__rot_w = null; }
  }
}
