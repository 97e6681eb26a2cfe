/*
 * Base for thumbnail resources whose Data holds bytes in the form TC.JNG.CompressImage produces.
 * Bitmap turns Data into an image, and RawImageData converts between plain image bytes and that
 * stored form, so subclasses only supply a resource key.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Images;

public class CatalogThumbnail : Sims4Image
{
    [JsonIgnore]
    [Browsable(false)]
    public override string Extension => "png";

    public override IBitmap Bitmap
    {
        get
        {
            // Null or empty Data returns TC.CreateImage() instead of decoding; nothing is cached,
            // so every get decodes Data again.
            if (this.Data == null || this.Data.Length == 0)
            {
                return TC.CreateImage();
            }

            return TC.JNG.DecompressImage(this.Data, false);
        }
    }

    [JsonIgnore]
    [Browsable(false)]
    public override byte[] RawImageData
    {
        get
        {
            return Bitmap.SaveBytes();
        }
        set
        {
            // Null or empty input stores an empty array rather than null, which the Bitmap getter
            // maps back to TC.CreateImage().
            if (value == null || value.Length == 0)
            {
                this.Data = new byte[0];
                return;
            }

            IBitmap iBitmap = TC.CreateImage();
            iBitmap.LoadBytes(value);
            this.Data = TC.JNG.CompressImage(iBitmap, false, CompressOption.None);
        }
    }

    /// <summary>
    /// The default key carries resource type 0.
    /// </summary>
    public CatalogThumbnail()
        : this(0u)
    {
    }

    public CatalogThumbnail(IResourceKey key)
        : base(key)
    {
    }

    public CatalogThumbnail(uint type)
        : this(new ResourceKey(type))
    {
    }
}
