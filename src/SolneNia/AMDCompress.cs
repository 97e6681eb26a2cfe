/*
 * Converts between System.Drawing bitmaps and DDS data through the AMD Compressonator texture API,
 * behind the WindowsTextureCompress overrides. Compression redraws the image as 32-bit ARGB,
 * builds a DDS header for DXT1, DXT5, uncompressed RGBA or 8-bit luminance, and SaveDDS converts
 * each mip level to a native AMD_TC_Texture before writing the magic, header and levels.
 * Decompression reads the magic and header into an AMD_TC_Texture over a native copy of the
 * payload, converts it to ARGB_8888 when needed, and copies the pixels into a Bitmap. Native pixel
 * buffers travel in AMD_TC_Texture.pData: AMD2Bitmap and SaveDDS free the buffers they consume,
 * while the public LoadDDS overloads leave freeing to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using static SolneNia.AMDCompressonator;
using Gibbed.IO;
using Gibbed.Draneto.TextureFormats.DDS;
using SolneNia.Images;
using SolneNia.Shared.Util;
using PixelFormat = System.Drawing.Imaging.PixelFormat;

namespace SolneNia
{
    public class AMDCompress : WindowsTextureCompress
    {
        /// <summary>
        /// Target format for decompression; DecompressImage only calls the converter when the
        /// loaded texture's format differs from this.
        /// </summary>
        private const AMD_TC_FORMAT kDefaultAMDFormat = AMD_TC_FORMAT.ARGB_8888;
        /// <summary>
        /// Pixel layout that CompressImage redraws other bitmaps into before building levels,
        /// matching the 32-bit layout its uncompressed header describes.
        /// </summary>
        private const PixelFormat kDefaultBMPFormat = PixelFormat.Format32bppArgb;

        // The same copy as kernel32's RtlMoveMemory, on every platform.
        public static unsafe void CopyMemory(IntPtr dest, IntPtr src, uint count) => Buffer.MemoryCopy((void*)src, (void*)dest, count, count);

        #region private method

        /// <summary>
        /// Maps a Compressonator format back to its DDS FourCC code; ATI2N and BC5 both give ATI2,
        /// R_8 gives L8, and any other format throws NotSupportedException.
        /// </summary>
        private uint RickFormatAMD(AMD_TC_FORMAT format)
        {
            switch (format)
            {
                case AMD_TC_FORMAT.DXT1:
                    return FourCC.DXT1;
                case AMD_TC_FORMAT.DXT3:
                    return FourCC.DXT3;
                case AMD_TC_FORMAT.DXT5:
                    return FourCC.DXT5;
                case AMD_TC_FORMAT.ATI2N:
                case AMD_TC_FORMAT.BC5:
                    return FourCC.ATI2;
                case AMD_TC_FORMAT.R_8:
                    return FourCC.L8;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Known FourCCs map directly. A zero FourCC is decided by RGBBitCount: 8 gives R_8, 32
        /// gives ARGB_8888, and any other count throws. Any other non-zero FourCC falls back to
        /// ARGB_8888.
        /// </summary>
        private AMD_TC_FORMAT AMDRickFormat(Header header)
        {
            var fourCC = header.PixelFormat.FourCC;
            switch (fourCC)
            {
                case FourCC.DXT1: return AMD_TC_FORMAT.DXT1;
                case FourCC.DXT3: return AMD_TC_FORMAT.DXT3;
                case FourCC.DXT5: return AMD_TC_FORMAT.DXT5;
                case FourCC.ATI2: return AMD_TC_FORMAT.ATI2N;
                case 0:
                    switch (header.PixelFormat.RGBBitCount)
                    {
                        case 8:
                            return AMD_TC_FORMAT.R_8;
                        case 32:
                            return AMD_TC_FORMAT.ARGB_8888;
                        default:
                            throw new NotImplementedException();
                    }
                default: return AMD_TC_FORMAT.ARGB_8888;
            }
        }

        /// <summary>
        /// Saves the texture.
        /// </summary>
        /// <param name="destTexture">destination texture.</param>
        /// <param name="filename">destination filename.</param>
        /// <param name="format">destination format.</param>
        private void SaveTexture(AMD_TC_Texture destTexture, string filename, ImageFormat format)
        {
            // AMD2Bitmap frees destTexture.pData, so the texture must not be used or freed again
            // after this call.
            System.Drawing.Bitmap bmp = AMD2Bitmap(destTexture);
            bmp.Save(filename);
        }

        /// <summary>
        /// Saves the texture.
        /// </summary>
        /// <param name="destTexture">destination texture.</param>
        /// <param name="output_stream">destination stream.</param>
        /// <param name="format">destination format.</param>
        private void SaveTexture(AMD_TC_Texture destTexture, FileStream output_stream, ImageFormat format)
        {
            Bitmap bmp = AMD2Bitmap(destTexture);
            bmp.Save(output_stream, format);
        }

        /// <summary>
        /// Converts the texture.
        /// </summary>
        /// <param name="srcTexture">source texture.</param>
        /// <param name="destTexture">destination texture.</param>
        /// <param name="speed">compress speed.</param>
        /// <returns>true when the operation succeeds.</returns>
        /// <exception cref="Exception">when conversion fails.</exception>
        private bool ConvertTexture(AMD_TC_Texture srcTexture, AMD_TC_Texture destTexture, CMP_Speed speed = CMP_Speed.CMP_Speed_SuperFast)
        {
            // dwSize carries the marshalled size of the options struct; every other option keeps
            // its default value.
            var compressOptions = new AMD_TC_CompressOptions
            {
                dwSize = (uint)Marshal.SizeOf(typeof(AMD_TC_CompressOptions)),
                nCompressionSpeed = speed
            };
            AMD_TC_ERROR res = AMDCompressonator.AMD_TC_ConvertTexture(ref srcTexture, ref destTexture, ref compressOptions,
                    null, IntPtr.Zero, IntPtr.Zero);
            // Any error code other than CMP_OK is thrown with its enum name as the message, so a
            // call that returns always yields true.
            return (res == AMD_TC_ERROR.CMP_OK) ? true : throw new Exception(res.ToString());
        }

        /// <summary>
        /// Converts a texture to a Bitmap.
        /// </summary>
        /// <param name="destTexture">destination texture.</param>
        /// <returns>Bitmap</returns>
        private Bitmap AMD2Bitmap(AMD_TC_Texture destTexture)
        {
            Bitmap bmp;
            PixelFormat bmpFormat;

            // Only the two uncompressed layouts can be copied byte for byte into a Bitmap;
            // compressed textures must first go through ConvertTexture.
            switch (destTexture.format)
            {
                case AMD_TC_FORMAT.ARGB_8888:
                    bmpFormat = PixelFormat.Format32bppArgb;
                    break;
                case AMD_TC_FORMAT.RGB_888:
                    bmpFormat = PixelFormat.Format24bppRgb;
                    break;
                default:
                    throw new NotSupportedException();
            }

            try
            {
                bmp = new Bitmap((int)destTexture.dwWidth, (int)destTexture.dwHeight);
                BitmapData bitmapData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, bmpFormat);

                // The native buffer is copied without reformatting, so its size must equal the
                // locked rows. For example, a 100x50 ARGB_8888 texture has stride 400 and must
                // hold 20000 bytes.
                int sz = bitmapData.Stride * bmp.Height;
                uint sz0 = destTexture.dwDataSize;
                if (sz != sz0)
                {
                    throw new Exception("Calculated image size does not match actual size.");
                }

                CopyMemory(bitmapData.Scan0, destTexture.pData, destTexture.dwDataSize); // copy texture data to bitmap buffer
                bmp.UnlockBits(bitmapData);
                // Releases the texture's native buffer; callers hand it over and must not free it
                // themselves.
                Free(destTexture.pData);

                return bmp;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Converts a Bitmap to an AMD texture.
        /// </summary>
        /// <param name="destTexture">source bitmap.</param>
        /// <returns>AMD texture (you'll need to dispose of the .pData when finished by calling Free(texture.pData)</returns>
        private AMD_TC_Texture Bitmap2AMD(Bitmap destTexture)
        {
            AMD_TC_FORMAT format = AMD_TC_FORMAT.ARGB_8888;

            // The parameter is the source bitmap. 32-bit RGB and ARGB both become ARGB_8888,
            // 24-bit becomes RGB_888, and other pixel formats throw.
            switch (destTexture.PixelFormat)
            {
                case PixelFormat.Format32bppRgb:
                case PixelFormat.Format32bppArgb:
                    format = AMD_TC_FORMAT.ARGB_8888;
                    break;
                case PixelFormat.Format24bppRgb:
                    format = AMD_TC_FORMAT.RGB_888;
                    break;
                default:
                    throw new NotSupportedException();
            }

            var texture = PrepareDestinationTexture(format, destTexture.Width, destTexture.Height);
            BitmapData data = destTexture.LockBits(new Rectangle(0, 0, destTexture.Width, destTexture.Height), ImageLockMode.ReadOnly, destTexture.PixelFormat);
            // Copies stride times height bytes, which relies on this equalling the size
            // AMD_TC_CalculateBufferSize reserved for the same format and dimensions.
            int sz = data.Stride * destTexture.Height;

            CopyMemory(texture.pData, data.Scan0, (uint)sz); // copy bitmap to new texture buffer
            destTexture.UnlockBits(data);
            return texture;
        }

        /// <summary>
        /// Prepares the destination texture.
        /// </summary>
        /// <param name="srcTexture">The source texture.</param>
        /// <param name="destFormat">The destination format.</param>
        /// <returns>destination texture</returns>
        private AMD_TC_Texture PrepareDestinationTexture(AMD_TC_Texture srcTexture, AMD_TC_FORMAT destFormat)
        {
            uint width = srcTexture.dwWidth;
            uint height = srcTexture.dwHeight;
            return PrepareDestinationTexture(destFormat, width, height);
        }

        /// <summary>
        /// Prepares the destination texture.
        /// </summary>
        /// <param name="destFormat">The destination format.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <returns>destination texture</returns>
        private AMD_TC_Texture PrepareDestinationTexture(AMD_TC_FORMAT destFormat, int width, int height)
        {
            return PrepareDestinationTexture(destFormat, (uint)width, (uint)height);
        }

        /// <summary>
        /// Prepares the destination texture.
        /// </summary>
        /// <param name="destFormat">The destination format.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <returns></returns>
        private AMD_TC_Texture PrepareDestinationTexture(AMD_TC_FORMAT destFormat, uint width, uint height)
        {
            // dwPitch is left at 0. The library then computes dwDataSize from format, width and
            // height, and that many bytes are allocated for pData, which the caller must later
            // pass to Free.
            AMD_TC_Texture destTexture = new AMD_TC_Texture
            {
                dwSize = (uint)Marshal.SizeOf(typeof(AMD_TC_Texture)),
                dwWidth = width,
                dwHeight = height,
                dwPitch = 0,
                format = destFormat
            };
            destTexture.dwDataSize = AMDCompressonator.AMD_TC_CalculateBufferSize(ref destTexture);
            destTexture.pData = Alloc(destTexture.dwDataSize);
            return destTexture;
        }

        public void SaveDDS(Bitmap bmp, Header fourcc, Stream fs)
        {
            // Collects one converted texture per mip level; their buffers are written and freed at
            // the end.
            var mips = new List<AMD_TC_Texture>();

            // go through each mipmap
            var mipwidth = Math.Max(bmp.Width, bmp.Height);
            // Each level is drawn at w by h, starting at full size and halved after every pass.
            int w = bmp.Width;
            int h = bmp.Height;
            Bitmap currmip = bmp;

            // The loop stops once the largest side reaches 1, but always yields at least the top
            // level, so a 1x1 source gets a single level.
            while (mipwidth > 1 || mips.Count == 0)
            {
                // The first pass uses the caller's bitmap as is. Later passes rescale the original
                // bitmap, not the previous level, to the current size.
                if (mips.Count > 0)
                {
                    // A source with either side not a power of two stops after the first level, so
                    // such images get exactly one level.
                    if ((!bmp.Width.IsPowerOfTwo() || !bmp.Height.IsPowerOfTwo()))
                        break;
                    currmip = new Bitmap(w, h);

                    using (ImageAttributes wrapMode = new ImageAttributes())
                    {
                        using (Graphics g = Graphics.FromImage(currmip))
                        {
                            // Mirror-tiling the source means samples taken just past its edges
                            // reuse edge pixels.
                            wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                            g.CompositingMode = CompositingMode.SourceCopy;
                            g.CompositingQuality = CompositingQuality.HighQuality;
                            g.SmoothingMode = SmoothingMode.HighQuality;
                            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                            g.InterpolationMode = InterpolationMode.NearestNeighbor;

                            g.DrawImage(bmp, new Rectangle(0, 0, currmip.Width, currmip.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, wrapMode);
                        }
                    }
                }

                var bmptex = Bitmap2AMD(currmip);
                // The target format comes from the header built by CompressImage. For example, a
                // zero FourCC with 32 bits gives ARGB_8888 and one with 8 bits gives R_8.
                var tex = PrepareDestinationTexture(AMDRickFormat(fourcc), w, h);

                ConvertTexture(bmptex, tex, CMP_Speed.CMP_Speed_Normal);

                // Only levels created here are disposed; the caller's bitmap is left alone.
                if (mips.Count > 0)
                    currmip.Dispose();

                mips.Add(tex);
                // The staging ARGB buffer is not needed once converted; only the target texture's
                // buffer is kept in the list.
                Free(bmptex.pData);

                // Halving uses the level just produced, clamped at 1. A 256x64 source gives
                // 256x64, 128x32, 64x16, 32x8, 16x4, 8x2, 4x1, 2x1 and 1x1, nine levels; the loop
                // ends once the 1x1 level sets mipwidth to 1.
                w = (int)Math.Max(1, tex.dwWidth / 2);
                h = (int)Math.Max(1, tex.dwHeight / 2);
                mipwidth = (int)Math.Max(tex.dwWidth, tex.dwHeight);
            }

            // Only Flags, PitchOrLinearSize and PixelFormat are taken from the fourcc header;
            // dimensions come from the bitmap and the mip count from the generated levels.
            Header header = new Header
            {
                Size = Header.StructureSize,
                Flags =
                    HeaderFlags.Caps |
                    HeaderFlags.Height |
                    HeaderFlags.Width |
                    HeaderFlags.PixelFormat |
                    HeaderFlags.Mipmap |
                    fourcc.Flags,
                Width = bmp.Width,
                Height = bmp.Height,
                Depth = 1,
                PitchOrLinearSize = fourcc.PitchOrLinearSize,

                MipMapCount = (uint)mips.Count,
                SurfaceFlags = SurfaceFlags.Texture | SurfaceFlags.Mipmap,

                PixelFormat = fourcc.PixelFormat,
            };

            if (mips.Count < 2) // no mipmaps
                header.SurfaceFlags &= ~SurfaceFlags.Mipmap;

            // DDS magic number, written before the little-endian header.
            fs.WriteValueU32(0x20534444);
            header.Serialize(fs, Endian.Little);

            // Levels are written largest first with no padding between them, and each is freed
            // right after its bytes are copied out.
            foreach (var texture in mips)
            {
                byte[] b = new byte[texture.dwDataSize];
                Marshal.Copy(texture.pData, b, 0, b.Length); // copy texture to buffer
                fs.Write(b, 0, b.Length);
                Free(texture.pData);
            }
        }

        #endregion

        #region override methond

        public IBitmap LoadBitmap(string filename)
        {
            // Any extension containing dds, in any letter case, is decoded as DDS; everything else
            // goes through System.Drawing.
            var extension = Path.GetExtension(filename);
            if (extension.ToLower().Contains("dds") == true)
                return DecompressImage(filename);

            return new Bitmap(filename).ToImage();
        }

        public byte[] LoadDDS(string filename)
        {
            var extension = Path.GetExtension(filename);
            if (extension.ToLower().Contains("dds") == true)
            {
                // DDS files are returned as their raw bytes without parsing; other images are
                // loaded and compressed with CompressImage's default options.
                using (var stream = File.OpenRead(filename))
                {
                    byte[] buffer = new byte[stream.Length];
                    var n = stream.Read(buffer, 0, buffer.Length);
                    return buffer;
                }
            }
            else
            {
                var bitmap = LoadBitmap(filename);
                return CompressImage(bitmap);
            }
        }

        /// <summary>
        /// Loads a DDS texture from memory.
        /// </summary>
        /// <param name="buffer">The buffer containing the DDS file data.</param>
        /// <returns>AMD2 texture (you'll need to dispose of the .pData when finished by calling Free(texture.pData)</returns>
        public AMD_TC_Texture LoadDDS(byte[] buffer)
        {
            using (MemoryStream stream = new MemoryStream(buffer))
            {
                return LoadDDS(stream);
            }
        }

        /// <summary>
        /// Loads a DDS texture from a stream.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        /// <returns>AMD2 texture (you'll need to dispose of the .pData when finished by calling Free(texture.pData)</returns>
        public AMD_TC_Texture LoadDDS(Stream stream)
        {
            // Accepts the magic in either byte order and reads the header in the order it was
            // found.
            var magic = stream.ReadValueU32();
            if (magic != 0x20534444 && magic.Swap() != 0x20534444)
            {
                throw new FormatException("file is not a DDS file");
            }

            var endian = magic == 0x20534444 ? Endian.Little : Endian.Big;

            Header header = new Header();
            header.Deserialize(stream, endian);
            // All remaining bytes, including any lower mip levels, are copied into one native
            // buffer, while dwDataSize is later set from the header's width, height and format.
            byte[] srcdata = stream.ReadBytes((uint)(stream.Length - stream.Position));

            AMD_TC_Texture texture = new AMD_TC_Texture();
            IntPtr p = Alloc(srcdata.Length);
                Marshal.Copy(srcdata, 0, p, srcdata.Length);  // copy texture to buffer
                texture.pData = p;
                texture.dwPitch = header.PitchOrLinearSize;
                texture.dwHeight = (uint)header.Height;
                texture.dwWidth = (uint)header.Width;
                // The format comes from AMDRickFormat, which itself throws for an uncompressed
                // header whose bit count is neither 8 nor 32.
                if ((AMDRickFormat(header) != AMD_TC_FORMAT.Unknown))
                    texture.format = AMDRickFormat(header);
                else if (header.PixelFormat.RGBBitCount == 32)
                    texture.format = AMD_TC_FORMAT.ARGB_8888;
                else if (header.PixelFormat.RGBBitCount == 24)
                    texture.format = AMD_TC_FORMAT.RGB_888;
                else throw new Exception("Unsupported texture format.");
                texture.dwSize = (uint)Marshal.SizeOf(typeof(AMD_TC_Texture));
                // dwDataSize must be computed after format, width and height are set, because the
                // library derives it from them.
                texture.dwDataSize = AMDCompressonator.AMD_TC_CalculateBufferSize(ref texture);
                // Rejects payloads too short for the described image, freeing the native copy
                // before throwing.
                if (texture.dwDataSize > (uint)srcdata.Length)
                {
                    Free(p);
                    throw new FormatException("DDS image data is shorter than its header describes.");
                }

            return texture;
        }

        public override IBitmap DecompressImage(byte[] buffer, bool fast = false)
        {
            // Null or empty input yields null rather than an exception.
            if (buffer == null || buffer.Length == 0) return null;
            return DecompressImage(new MemoryStream(buffer), fast);
        }

        public void SaveDDS2Bitmap(byte[] dds, string filename)
        {            
            DecompressImage(dds).ToBitmap().Save(filename);
        }

        public override IBitmap DecompressImage(string filename, bool fast = false)
        {
            using (var fs = File.OpenRead(filename))
                return DecompressImage(fs, fast);
        }

        public override IBitmap DecompressImage(Stream stream, bool fast=false)
        {

            AMD_TC_FORMAT dstFormat = kDefaultAMDFormat;
            AMD_TC_Texture srcTexture = LoadDDS(stream);
            // This struct copy shares pData. When the format already matches, the loaded buffer
            // itself is handed to AMD2Bitmap, which frees it.
            AMD_TC_Texture dstTexture = srcTexture;

            if (dstTexture.format != dstFormat)
            {
                dstTexture = PrepareDestinationTexture(srcTexture, dstFormat);
                // fast selects CMP_Speed_SuperFast instead of CMP_Speed_Normal.
                ConvertTexture(srcTexture, dstTexture, fast ? CMP_Speed.CMP_Speed_SuperFast : CMP_Speed.CMP_Speed_Normal);
                // The source buffer is freed once converted; the destination buffer is freed
                // inside AMD2Bitmap.
                Free(srcTexture.pData);
            }
            Bitmap bmp = AMD2Bitmap(dstTexture);
            // Checks the format as loaded, since srcTexture keeps it after dstTexture has been
            // replaced by the converted copy.
            if (srcTexture.format == AMD_TC_FORMAT.R_8) // Gray scale convert Alpha to Gray scale 0..255 Not 255..0
            {
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                for (int c = 0; c < bmp.Width * bmp.Height; c++)
                {
                    // Pixels are 4 bytes and rows have no padding at 32 bits per pixel, so the
                    // pixel index times 4 is its byte offset.
                    int px_address = c * Marshal.SizeOf(typeof(int));
                    // Format32bppArgb memory stores each pixel as B, G, R, A, so offset 2 is the
                    // red byte. It is written into all three colour channels, with alpha forced to
                    // 255.
                    byte a = Marshal.ReadByte(data.Scan0, px_address + 2);
                    int rgbgray = unchecked((int)0xFF000000 | a << 16 | a << 8 | a);
                    Marshal.WriteInt32(data.Scan0, px_address, rgbgray);
                }
                bmp.UnlockBits(data);
            }
            return bmp.ToImage();
        }

        public override byte[] CompressImage(IBitmap img, bool requiresAlpha = false,
            CompressOption option = CompressOption.None)
        {
            Bitmap bm = img.ToBitmap();

            // Any other pixel layout is redrawn onto a 32-bit ARGB clone at the same resolution,
            // so SaveDDS receives ARGB data.
            if (bm.PixelFormat != kDefaultBMPFormat)
            {
                Bitmap clone = new Bitmap(bm.Width, bm.Height, kDefaultBMPFormat);
                clone.SetResolution(bm.HorizontalResolution, bm.VerticalResolution);

                using (Graphics gr = Graphics.FromImage(clone))
                {
                    gr.DrawImage(bm, new Point(0, 0));
                }

                bm = clone;
            }

            // Uncompressed output uses FourCC 0. Otherwise DXT5 is chosen when the image has alpha
            // or the caller asks for it, and DXT1 when neither holds.
            uint fourcc = option == CompressOption.Uncompressed ? 0u
                        : (IsAlphaBitmap(img) | requiresAlpha) ? FourCC.DXT5 : FourCC.DXT1;

            Header header = new Header
            {
                Flags =
                    HeaderFlags.Caps |
                    HeaderFlags.Height |
                    HeaderFlags.Width |
                    HeaderFlags.PixelFormat |
                    HeaderFlags.Mipmap,
                PixelFormat =
                {
                    Size = Gibbed.Draneto.TextureFormats.DDS.PixelFormat.StructureSize,
                    Flags = PixelFormatFlags.FourCC,
                }
            };
            header.PixelFormat.FourCC = fourcc;
            if (option == CompressOption.Uncompressed)
            {
                header.Flags |= HeaderFlags.Pitch;
                header.PixelFormat.Flags = PixelFormatFlags.RGBA;
                // Four bytes per pixel. The masks select the alpha, red, green and blue bytes of
                // each 32-bit pixel, highest byte first.
                header.PitchOrLinearSize = (uint)(bm.Width * 4);
                header.PixelFormat.RGBBitCount = 32;
                header.PixelFormat.AlphaBitMask = 4278190080;
                header.PixelFormat.RedBitMask = 16711680;
                header.PixelFormat.GreenBitMask = 65280;
                header.PixelFormat.BlueBitMask = 255;
            }
            else if (option == CompressOption.Luminance)
            {
                // Luminance overrides the FourCC chosen above and replaces the whole pixel format,
                // so SaveDDS maps it to R_8 through its 8-bit count; the pitch is one byte per
                // pixel.
                header.PixelFormat.FourCC = 0;
                header.Flags |= HeaderFlags.Pitch;
                header.PitchOrLinearSize = (uint)bm.Width;
                header.Depth = 0;
                header.PixelFormat = new()
                {
                    Size = Gibbed.Draneto.TextureFormats.DDS.PixelFormat.StructureSize,
                    Flags = PixelFormatFlags.Luminance,
                    AlphaBitMask = 0,
                    BlueBitMask = 255,
                    GreenBitMask = 255,
                    RedBitMask = 255,
                    RGBBitCount = 8,

                };
                header.SurfaceFlags = SurfaceFlags.Texture | SurfaceFlags.Mipmap;
            }
            using (MemoryStream ddsfile = new MemoryStream())
            {
                // SaveDDS writes the magic, header and every level into the memory stream, whose
                // contents are returned as a byte array.
                SaveDDS(bm, header, ddsfile);
                ddsfile.Position = 0;
                return ddsfile.ToArray();
            }
        }

        public override byte[] CompressImage(string file)
        {
            // The loaded bitmap is disposed once compression has produced its bytes.
            using (var bmp = new WindowsBitmap())
            {
                bmp.LoadFile(file);
                return CompressImage(bmp);
            }
        }


        #endregion


    }
}
