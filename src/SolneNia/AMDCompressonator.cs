/*
 * Wraps a native texture conversion library through P/Invoke to turn raw image bytes into and out
 * of block-compressed formats, using 8-bit ARGB as the uncompressed side. DecompressImage and
 * CompressImage copy a managed byte array into unmanaged memory and describe it with an
 * AMD_TC_Texture. They then build a destination texture whose buffer size comes from
 * CMP_CalculateBufferSize, run CMP_ConvertTexture through ConvertTexture, and copy the destination
 * buffer back into a new managed array. Buffers come from Alloc and are released with Free, and
 * both image methods free what they allocated before returning.
 */
using System;
using System.Runtime.InteropServices;

namespace SolneNia
{
    public class AMDCompressonator
    {
        private const int AMD_MAX_CMDS = 20;
        private const int AMD_MAX_CMD_STR = 32;
        private const int AMD_MAX_CMD_PARAM = 16;

        public struct AMD_CMD_SET
        {
            public string strCommand;
            public string strParameter;
        }

        /// <summary>
        /// Pack = 1 removes padding, so the field order and types here decide the exact bytes the
        /// native call reads; reordering or retyping a field shifts every field after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AMD_TC_CompressOptions
        {
            public uint dwSize;
            public byte bUseChannelWeighting;
            public double fWeightingRed;
            public double fWeightingGreen;
            public double fWeightingBlue;
            public byte bUseAdaptiveWeighting;
            public byte bDXT1UseAlpha;
            public byte bUseGPUDecompress;
            public byte bUseGPUCompress;
            public byte nAlphaThreshold;
            public byte bDisableMultiThreading;
            public CMP_Speed nCompressionSpeed;
            public CMP_GPUDecode nGPUDecode;
            public CMP_Compute_type nComputeWith;
            public uint dwnumThreads;
            public double fquality;
            public byte brestrictColour;
            public byte brestrictAlpha;
            public uint dwmodeMask;
            public int NumCmds;
        }

        /// <summary>
        /// These members are numbered from 0 (Normal 0, Fast 1, SuperFast 2) and the number is what
        /// crosses into native code, so their order must not change.
        /// </summary>
        public enum CMP_Speed
        {
            CMP_Speed_Normal,
            CMP_Speed_Fast,
            CMP_Speed_SuperFast
        }

        public enum CMP_GPUDecode
        {
            GPUDecode_OPENGL,
            GPUDecode_DIRECTX,
            GPUDecode_VULKAN,
            GPUDecode_INVALID
        }

        public enum CMP_Compute_type
        {
            Compute_OPENCL,
            Compute_DIRECTX,
            Compute_VULKAN,
            Compute_OPENGL,
            Compute_INVALID
        }

        public enum CodecType
        {
            CT_Unknown,
            CT_None,
            CT_DXT1,
            CT_DXT3,
            CT_DXT5,
            CT_DXT5_xGBR,        // XY data stored in g and a, g is placed in R channel by HW decoder
            CT_DXT5_RxBG,        // DXTn Normal map compression - r is placed in a channel by HW decoder
            CT_DXT5_RBxG,        // luminance stored in R, transparency stored in G
            CT_DXT5_xRBG,        // like previous, but luminance R is placed in G component on decode
            CT_DXT5_RGxB,        // xy data stored in b and a, b is placed in R channel by HW decoder
            CT_DXT5_xGxR,        // xy data stored in g and r, green is placed in G and R component on decode
            CT_ATI1N,
            CT_ATI2N,
            CT_ATI2N_XY,        // XY data stored in r and g
            CT_ATI2N_DXT5,        // reversed XY data stored in a and g
            CT_ATC_RGB,
            CT_ATC_RGBA_Explicit,
            CT_ATC_RGBA_Interpolated,
            CT_ETC_RGB,
            CT_ETC_RGBA_Explicit,
            CT_ETC_RGBA_Interpolated,
            CT_ETC2_RGB,
            CT_BC6H,
            CT_BC6H_SF,
            CT_BC7,
            CT_ASTC,
            CT_GT,
            CODECS_AMD_INTERNAL
        }

        /// <summary>
        /// ARGB_8888 is pinned at 1 and each later member counts up from it, so inserting or
        /// reordering a member changes the number sent to native code for every format after it.
        /// </summary>
        public enum AMD_TC_FORMAT
        {
            Unknown = 0,
            ARGB_8888 = 1,
            ABGR_8888,
            RGBA_8888,
            BGRA_8888,
            RGB_888,
            BGR_888,
            RG_8,
            R_8,
            ARGB_2101010,
            ARGB_16,
            ABGR_16,
            RGBA_16,
            BGRA_16,
            RG_16,
            R_16,
            RGBE_32F,
            ARGB_16F,
            ABGR_16F,
            RGBA_16F,
            BGRA_16F,
            RG_16F,
            R_16F,
            ARGB_32F,
            ABGR_32F,
            RGBA_32F,
            BGRA_32F,
            RGB_32F,
            BGR_32F,
            RG_32F,
            R_32F,
            ASTC,
            ATI1N,
            ATI2N,
            ATI2N_XY,
            ATI2N_DXT5,
            ATC_RGB,
            ATC_RGBA_Explicit,
            ATC_RGBA_Interpolated,
            BC1,
            BC2,
            BC3,
            BC4,
            BC5,
            BC6H,
            BC6H_SF,
            BC7,
            DXT1,
            DXT3,
            DXT5,
            DXT5_xGBR,        // XY data stored in g and a, g is placed in R channel by HW decoder
            DXT5_RxBG,        // DXTn Normal map compression - r is placed in a channel by HW decoder
            DXT5_RBxG,        // luminance stored in R, transparency stored in G
            DXT5_xRBG,        // like previous, but luminance R is placed in G component on decode
            DXT5_RGxB,        // xy data stored in b and a, b is placed in R channel by HW decoder
            DXT5_xGxR,        // xy data stored in g and r, green is placed in G and R component on decode
            ETC_RGB,
            ETC2_RGB,
            GT,
            /// <summary>
            /// MAX is an alias that shares GT's value, so it marks the last format without adding a
            /// new one.
            /// </summary>
            MAX = GT,
        }

        /// <summary>
        /// ConvertTexture always passes null for this callback, so no progress is reported during a
        /// conversion.
        /// </summary>
        public delegate bool AMD_TC_Feedback_Proc(float fProgress, IntPtr pUser1, IntPtr pUser2);

        /// <summary>
        /// ConvertTexture throws an Exception whose message is the member name for any value other
        /// than CMP_OK.
        /// </summary>
        public enum AMD_TC_ERROR
        {
            CMP_OK = 0,
            CMP_ABORTED,
            CMP_ERR_INVALID_SOURCE_TEXTURE,
            CMP_ERR_INVALID_DEST_TEXTURE,
            CMP_ERR_UNSUPPORTED_SOURCE_FORMAT,
            CMP_ERR_UNSUPPORTED_DEST_FORMAT,
            CMP_ERR_UNSUPPORTED_GPU_ASTC_DECODE,
            CMP_ERR_SIZE_MISMATCH,
            CMP_ERR_UNABLE_TO_INIT_CODEC,
            CMP_ERR_UNABLE_TO_INIT_DECOMPRESSLIB,
            CMP_ERR_UNABLE_TO_INIT_COMPUTELIB,
            CMP_ERR_GENERIC
        }

        public enum AMD_TC_Speed
        {
            Normal,
            Fast,
            SuperFast
        }

        /// <summary>
        /// Unlike the options struct, this one uses default packing, so padding may appear after
        /// the three block-size bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct AMD_TC_Texture
        {
            public uint dwSize;
            public uint dwWidth;
            public uint dwHeight;
            public uint dwPitch;
            public AMD_TC_FORMAT format;
            public byte nBlockHeight;
            public byte nBlockWidth;
            public byte nBlockDepth;
            public uint dwDataSize;
            public IntPtr pData;
        }

        /// <summary>
        /// Both textures and the options are passed by ref, so native code receives pointers to the
        /// caller's struct copies, and the pixel buffers are reached through their pData fields.
        /// </summary>
        [DllImport("Compressonator_MT_DLL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CMP_ConvertTexture")]
        public static extern AMD_TC_ERROR AMD_TC_ConvertTexture(ref AMD_TC_Texture pSourceTexture,
                                                                ref AMD_TC_Texture pDestTexture,
                                                                ref AMD_TC_CompressOptions pOptions,
                                                                AMD_TC_Feedback_Proc pFeedbackProc,
                                                                IntPtr pUser1,
                                                                IntPtr pUser2);

        /// <summary>
        /// PrepareDestinationTexture calls this only after setting every other field, then stores
        /// the result as dwDataSize.
        /// </summary>
        [DllImport("Compressonator_MT_DLL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CMP_CalculateBufferSize")]
        public static extern uint AMD_TC_CalculateBufferSize(ref AMD_TC_Texture pTexture);

        /// <summary>
        /// A static constructor runs before any static member is first used, so the native library
        /// is loaded before the first P/Invoke call.
        /// </summary>
        static AMDCompressonator()
        {
            DllLoader.Load("Compressonator_MT_DLL");
        }

        /// <summary>
        /// Treats data as width x height pixels in srcFormat, stored as 4x4x1 blocks, and returns
        /// them as ARGB_8888 bytes.
        /// </summary>
        internal static byte[] DecompressImage(int width, int height, byte[] data, AMD_TC_FORMAT srcFormat, bool fast = false)
        {
            var srcTexture = new AMD_TC_Texture();

            var hData = Alloc(data.Length);
            Marshal.Copy(data, 0, hData, data.Length);

            srcTexture.pData = hData;
            srcTexture.dwDataSize = (uint)data.Length;

            srcTexture.nBlockDepth = 1;
            srcTexture.nBlockWidth = 4;
            srcTexture.nBlockHeight = 4;

            srcTexture.dwHeight = (uint)height;
            srcTexture.dwWidth = (uint)width;
            srcTexture.format = srcFormat;
            srcTexture.dwSize = (uint)Marshal.SizeOf(typeof(AMD_TC_Texture));

            AMD_TC_CalculateBufferSize(ref srcTexture);

            var dstFormat = AMD_TC_FORMAT.ARGB_8888;
            // If the source is already ARGB_8888, the copy and Free below act on the source buffer
            // itself, so the source is freed only inside the branch and never twice.
            var dstTexture = srcTexture; // force it to be the same by default

            if (srcTexture.format != dstFormat)
            {
                dstTexture = PrepareDestinationTexture(srcTexture, dstFormat);
                // fast selects SuperFast; otherwise Normal is used.
                ConvertTexture(srcTexture, dstTexture, fast ? CMP_Speed.CMP_Speed_SuperFast : CMP_Speed.CMP_Speed_Normal);
                Free(srcTexture.pData);
            }

            // The length is the calculated ARGB buffer size after a conversion, or data.Length
            // when no conversion was needed.
            var output = new byte[dstTexture.dwDataSize];
            Marshal.Copy(dstTexture.pData, output, 0, output.Length);
            Free(dstTexture.pData);

            return output;
        }

        /// <summary>
        /// pixel_data is read as ARGB_8888 at width x height, and sqflags is the target format.
        /// </summary>
        internal static byte[] CompressImage(byte[] pixel_data, int width, int height, AMD_TC_FORMAT sqflags)
        {
            var src_texture = PrepareDestinationTexture(AMD_TC_FORMAT.ARGB_8888, width, height);
            src_texture.dwDataSize = (uint)pixel_data.Length;
            // The buffer sized by the calculation is swapped for one exactly as long as
            // pixel_data, so the copy fits and dwDataSize matches what was written.
            Free(src_texture.pData);
            src_texture.pData = Alloc(pixel_data.Length);
            Marshal.Copy(pixel_data, 0, src_texture.pData, pixel_data.Length);

            var dst_texture = PrepareDestinationTexture(sqflags, width, height);

            // Normal speed is requested here, unlike ConvertTexture's SuperFast default.
            ConvertTexture(src_texture, dst_texture, CMP_Speed.CMP_Speed_Normal);

            Free(src_texture.pData);

            var output = new byte[dst_texture.dwDataSize];
            Marshal.Copy(dst_texture.pData, output, 0, output.Length);

            Free(dst_texture.pData);

            return output;
        }

        public static AMD_TC_Texture PrepareDestinationTexture(AMD_TC_Texture srcTexture, AMD_TC_FORMAT destFormat)
        {
            var width = srcTexture.dwWidth;
            var height = srcTexture.dwHeight;

            return PrepareDestinationTexture(destFormat, width, height);
        }

        public static AMD_TC_Texture PrepareDestinationTexture(AMD_TC_FORMAT destFormat, int width, int height)
        {
            // A negative int wraps when cast, so -1 becomes 4294967295.
            return PrepareDestinationTexture(destFormat, (uint)width, (uint)height);
        }

        public static AMD_TC_Texture PrepareDestinationTexture(AMD_TC_FORMAT destFormat, uint width, uint height)
        {
            var dest = new AMD_TC_Texture();

            dest.dwSize = (uint)Marshal.SizeOf(typeof(AMD_TC_Texture));
            dest.dwWidth = width;
            dest.dwHeight = height;
            dest.dwPitch = 0;
            dest.format = destFormat;
            dest.nBlockWidth = 4;
            dest.nBlockHeight = 4;
            dest.nBlockDepth = 1;
            // The size depends on the format, dimensions and block sizes set above, so it must be
            // computed last and just before Alloc.
            dest.dwDataSize = AMD_TC_CalculateBufferSize(ref dest);

            // The caller owns this buffer and must release it with Free.
            dest.pData = Alloc((int)dest.dwDataSize);

            return dest;
        }

        /// <summary>
        /// The structs arrive by value, so field changes made by native code are lost. Pixel data
        /// written through destTexture.pData still lands in the caller's buffer because the pointer
        /// is shared.
        /// </summary>
        public static bool ConvertTexture(AMD_TC_Texture srcTexture, AMD_TC_Texture destTexture, CMP_Speed speed = CMP_Speed.CMP_Speed_SuperFast)
        {
            // Only the size and speed are set; every other number is zero and each enum field
            // holds its first member, such as GPUDecode_OPENGL and Compute_OPENCL.
            AMD_TC_CompressOptions options = new AMD_TC_CompressOptions();
            options.dwSize = (uint)Marshal.SizeOf(typeof(AMD_TC_CompressOptions));
            options.nCompressionSpeed = speed;

            var ret = AMD_TC_ConvertTexture(ref srcTexture, ref destTexture, ref options, null, IntPtr.Zero, IntPtr.Zero);
            if (ret != AMD_TC_ERROR.CMP_OK)
                throw new Exception(ret.ToString());

            return true;
        }

        /// <summary>
        /// Memory from AllocHGlobal is not zeroed and is not collected, so each call needs a
        /// matching Free.
        /// </summary>
        public static IntPtr Alloc(int size)
        {
            return Marshal.AllocHGlobal(size);
        }

        public static void Free(IntPtr h)
        {
            Marshal.FreeHGlobal(h);
        }
    }
}
