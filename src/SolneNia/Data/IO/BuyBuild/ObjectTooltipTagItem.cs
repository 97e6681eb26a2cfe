/*
 * Holds one tooltip entry, made of a tag and an integer, and moves it to and from a binary stream
 * in a fixed six-byte layout: the tag as a little-endian UInt16, then the value as a little-endian
 * Int32.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;

namespace SolneNia.Data.IO.BuyBuild
{
  public class ObjectTooltipTagItem : Serializable
  {
    private int val;
    public int Value
    {
      get => val;

      set
      {
        if (val == value)
          return;

        val = value;
        IsChanged = true;
        OnPropertyChanged(nameof(Value));
      }
    }

    private ObjectTooltipTag ltag;
    public ObjectTooltipTag LocalizedStringTag
    {
      get => ltag;

      set
      {
        if (ltag == value)
          return;

        ltag = value;
        IsChanged = true;
        OnPropertyChanged(nameof(LocalizedStringTag));
      }
    }

    /// <summary>
    /// Assigning through the setters means a read that changes either field sets IsChanged and
    /// raises notifications.
    /// </summary>
    public override void Read(Stream stream)
    {
      var s = new BinaryReader(stream);
      LocalizedStringTag = (ObjectTooltipTag)s.ReadUInt16();
      Value = s.ReadInt32();
    }

    public override void Write(Stream stream)
    {
      var s = new BinaryWriter(stream);
      s.Write((ushort)LocalizedStringTag);
      s.Write(Value);
    }

    public override string ToString()
    {
      return $"{LocalizedStringTag}:{Value} ";
    }
  }
}
