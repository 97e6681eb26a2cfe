/*
 * Base for texture codecs, with two shared instances: DDS, backed by AMDCompress, and JNG.
 * ConvertData decodes image bytes by their source extension. DDS and LRLE go through the DDS
 * codec, and everything else loads into a fresh bitmap. It then encodes the image by the
 * destination extension. Subclasses get helpers for unmanaged buffers.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using SolneNia.Core;
using SolneNia;
using SolneNia.Logging;
using SolneNia.Images;

namespace SolneNia
{
    public abstract class TC : ITextureCompress
    {
        public static TC DDS = new AMDCompress();
        public static TC JNG = new JNGCompress();

        public static IBitmap CreateImage() {
            return new WindowsBitmap();
        }
        public static IBitmap CreateImage(int width, int height, bool alpha = false, Color? c = null) {
            return new WindowsBitmap(width, height, c);
        }

        public abstract IBitmap DecompressImage(byte[] buffer, bool fast = false);
        public abstract IBitmap DecompressImage(string filename, bool fast = false);
        public abstract IBitmap DecompressImage(Stream stream, bool fast = false);
        public abstract byte[] CompressImage(IBitmap bmp, bool requiresAlpha = false, CompressOption option = CompressOption.None);
        public abstract byte[] CompressImage(string file);
        public abstract bool IsAlphaBitmap(IBitmap bmp);

        /// <summary>
        /// Memory from these helpers is unmanaged and must be released with Free.
        /// </summary>
        protected IntPtr Alloc(uint bytes) {
            return Alloc((int)bytes);
        }
        protected IntPtr Alloc(int bytes) {
            return Marshal.AllocHGlobal(bytes);
        }
        protected void Free(IntPtr ptr) {
            Marshal.FreeHGlobal(ptr);
        }

        /// <summary>
        /// Reads the whole file and passes its extension with the dot still on, which the other
        /// overload strips.
        /// </summary>
        public static byte[] ConvertData(string filename, string dest_ext, bool requiresAlpha)
        {
            using (var file = File.OpenRead(filename))
            {
                byte[] data = new byte[file.Length];
                file.Read(data, 0, data.Length);

                return ConvertData(Path.GetExtension(filename), dest_ext, data, requiresAlpha);

            }
        }
        public static byte[] ConvertData(string src_ext, string dest_ext, byte[] convert_d, bool requiresAlpha = false)
        {
            // Null or empty input gives null, not an empty array.
            if (convert_d == null || convert_d.Length == 0)
                return null;

            // Lowercasing happens only together with dot stripping, so an undotted extension is
            // compared exactly as given.
            if (src_ext.StartsWith("."))
                src_ext = src_ext.TrimStart('.').ToLowerInvariant();
            if (dest_ext.StartsWith("."))
                dest_ext = dest_ext.TrimStart('.').ToLowerInvariant();
            // LRLE counts as DDS here. For example, ".lrle" to "dds" returns the input bytes
            // untouched, with no re-encoding.
            if (src_ext.Replace("lrle", "dds") == dest_ext.Replace("lrle", "dds"))
                return convert_d;

            IBitmap bmp = null;

            if (src_ext== "dds" || src_ext == "lrle")
            {
                bmp = DDS.DecompressImage(convert_d);
            }
            else
            {
                using (var stream = new MemoryStream(convert_d))
                {
                    bmp = TC.CreateImage();
                    bmp.LoadStream(stream);
                }
            }

            // Compared case-sensitively, and a dotted ".L8" is lowercased above, so only an
            // undotted "L8" reaches the luminance path.
            if(dest_ext== "L8")
            {
                return DDS.CompressImage(bmp, requiresAlpha, CompressOption.Luminance);
            }
            if (dest_ext == "dds")
            {
                return DDS.CompressImage(bmp, requiresAlpha, CompressOption.None);
            }
            if (dest_ext == "lrle")
            {
                return DDS.CompressImage(bmp, requiresAlpha, CompressOption.Uncompressed);
            }
            if(dest_ext== "jng")
            {
                return JNG.CompressImage(bmp, requiresAlpha, CompressOption.None);
            }
            if (dest_ext == "png") {
                return bmp.SaveBytes();
            }

            // Any other format is written with SaveFile to a temp file named only from dest_ext,
            // then read back into memory and deleted.
            var tmp = Path.Combine(Path.GetTempPath(), "s4sconv." + dest_ext);
            bmp.SaveFile(tmp);
            {
                byte[] ret = null;
                using (var file = File.OpenRead(tmp))
                {
                    using (var ms = new MemoryStream())
                    {
                        file.CopyTo(ms);
                        ret = ms.ToArray();
                    }
                }
                try
                {
                    File.Delete(tmp);
                }
                catch (Exception ex)
                {
                    // A failed delete is logged, and the bytes are still returned.
                    BRADATOLog.Instance.Log(ex);
                }
                return ret;
            }
        }
    }
}
