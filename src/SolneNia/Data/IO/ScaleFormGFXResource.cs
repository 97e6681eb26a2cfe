/*
 * GFX resource kept as raw bytes, whose display name is a length-prefixed ASCII string near the
 * start of the data.
 */
using System.Text;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

/// <summary>
/// Represents scale form GFX resource. (Format: GFX|CFX)
/// </summary>
public class ScaleFormGFXResource : BasicResource, IDisplayName
{
    public static uint Type = 0x62ECC59A;

    public ScaleFormGFXResource() : this(new ResourceKey(Type))
    {
    }

    public ScaleFormGFXResource(IResourceKey key) : base(key)
    {
    }

    /// <inheritdoc />
    public string DisplayName
    {
        get
        {
            if (Data.Length == 0) return string.Empty;
            // The length byte sits at offset 31, or 32 when bit 0x80 of byte 15 is set; with that
            // bit set and Data[32] = 5, the name is bytes 33 to 37.
            var startingPos = 31;
            if ((Data[0xF] & 0x80) > 0) startingPos++;
            return Encoding.ASCII.GetString(Data, startingPos + 1, Data[startingPos]);
        }
    }
}
