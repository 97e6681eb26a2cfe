/*
 * Packs a byte: the low three bits hold CutoutTileWidth (0 to 7), and bits 3 through 7 each back
 * one bool property. A flag is set by OR with its bit and cleared by AND with the inverted mask.
 */
namespace SolneNia.Data.IO.Core.Geometry
{
  public class WidthMappingFlags
  {
    public byte Value { get; set; }

    public byte CutoutTileWidth
    {
      get => (byte) (this.Value & 7U);
      set
      {
        // Clears only the low three bits, then ORs in the new width without masking it. Setting 9
        // therefore gives width 1 and also sets bit 3, turning U1 on.
        this.Value = (byte) (this.Value & 248U);
        this.Value |= value;
      }
    }

    public bool U1
    {
      get => (this.Value & 8) > 0;
      set
      {
        if (value)
          this.Value |= 8;
        else
          this.Value = (byte) (this.Value & 247U);
      }
    }

    public bool NoOpaque
    {
      get => (this.Value & 16) > 0;
      set
      {
        if (value)
          this.Value |= 16;
        else
          this.Value = (byte) (this.Value & 239U);
      }
    }

    public bool IsArchway
    {
      get => (this.Value & 32) > 0;
      set
      {
        if (value)
          this.Value |= 32;
        else
          this.Value = (byte) (this.Value & 223U);
      }
    }

    public bool IsSingleTextureCutout
    {
      get => (this.Value & 64) > 0;
      set
      {
        if (value)
          this.Value |= 64;
        else
          this.Value = (byte) (this.Value & 191U);
      }
    }

    public bool DiagonalCutoutMapping
    {
      get => (this.Value & 128) > 0;
      set
      {
        if (value)
          this.Value |= 128;
        else
          this.Value = (byte) (this.Value & 127U);
      }
    }
  }
}
