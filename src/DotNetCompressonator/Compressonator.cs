/*
 * Declares C# mirrors of the native Compressonator texture API and routes calls to it by operating
 * system. Structs use sequential layout with explicit string, array and one-byte boolean
 * marshalling so their fields line up with the native ones, and the enums carry the native integer
 * codes. ConvertTexture builds an options struct with only its size and speed set, calls the
 * CMP_ConvertTexture dispatcher, and turns any non-OK code into an exception. Each dispatcher
 * picks the dylib binding on macOS or the dll binding on Windows, and throws NotSupportedException
 * elsewhere.
 */
using System;
using System.Runtime.InteropServices;

namespace DotNetCompressonator;

public class Compressonator
{
    /// <summary>
    /// Two fixed-width ANSI buffers stored inline, 32 and 16 bytes; ByValTStr cuts a longer string
    /// down to fit along with its terminating null, so a 40-character command keeps only 31
    /// characters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct AMD_CMD_SET
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string strCommand;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string strParameter;
    }

    public enum CMP_Compute_type
    {
        CMP_UNKNOWN = 0,
        CMP_CPU = 1,
        CMP_HPC = 2,
        CMP_GPU_OCL = 3,
        CMP_GPU_DXC = 4,
        CMP_GPU_VLK = 5,
        CMP_GPU_HW = 6
    }

    /// <summary>
    /// Members take values from 0 in declaration order, CMP_OK being 0 through CMP_ERR_GENERIC at
    /// 27; that order is what maps native return codes to names, so inserting or moving a member
    /// shifts every later code.
    /// </summary>
    public enum CMP_ERROR
    {
        CMP_OK,
        CMP_ABORTED,
        CMP_ERR_INVALID_SOURCE_TEXTURE,
        CMP_ERR_INVALID_DEST_TEXTURE,
        CMP_ERR_UNSUPPORTED_SOURCE_FORMAT,
        CMP_ERR_UNSUPPORTED_DEST_FORMAT,
        CMP_ERR_UNSUPPORTED_GPU_ASTC_DECODE,
        CMP_ERR_UNSUPPORTED_GPU_BASIS_DECODE,
        CMP_ERR_SIZE_MISMATCH,
        CMP_ERR_UNABLE_TO_INIT_CODEC,
        CMP_ERR_UNABLE_TO_INIT_DECOMPRESSLIB,
        CMP_ERR_UNABLE_TO_INIT_COMPUTELIB,
        CMP_ERR_CMP_DESTINATION,
        CMP_ERR_MEM_ALLOC_FOR_MIPSET,
        CMP_ERR_UNKNOWN_DESTINATION_FORMAT,
        CMP_ERR_FAILED_HOST_SETUP,
        CMP_ERR_PLUGIN_FILE_NOT_FOUND,
        CMP_ERR_UNABLE_TO_LOAD_FILE,
        CMP_ERR_UNABLE_TO_CREATE_ENCODER,
        CMP_ERR_UNABLE_TO_LOAD_ENCODER,
        CMP_ERR_NOSHADER_CODE_DEFINED,
        CMP_ERR_GPU_DOESNOT_SUPPORT_COMPUTE,
        CMP_ERR_NOPERFSTATS,
        CMP_ERR_GPU_DOESNOT_SUPPORT_CMP_EXT,
        CMP_ERR_GAMMA_OUTOFRANGE,
        CMP_ERR_PLUGIN_SHAREDIO_NOT_SET,
        CMP_ERR_UNABLE_TO_INIT_D3DX,
        CMP_ERR_GENERIC
    }

    /// <summary>
    /// The implicit values, starting with Unknown at 0, are the numbers sent to native code, so the
    /// order matters; MAX is an alias with the value of BASIS, not a separate format.
    /// </summary>
    public enum CMP_FORMAT
    {
        Unknown,
        RGBA_8888_S,
        ARGB_8888_S,
        ARGB_8888,
        ABGR_8888,
        RGBA_8888,
        BGRA_8888,
        RGB_888,
        RGB_888_S,
        BGR_888,
        RG_8_S,
        RG_8,
        R_8_S,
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
        BC4_S,
        BC5,
        BC5_S,
        BC6H,
        BC6H_SF,
        BC7,
        DXT1,
        DXT3,
        DXT5,
        DXT5_xGBR,
        DXT5_RxBG,
        DXT5_RBxG,
        DXT5_xRBG,
        DXT5_RGxB,
        DXT5_xGxR,
        ETC_RGB,
        ETC2_RGB,
        ETC2_SRGB,
        ETC2_RGBA,
        ETC2_RGBA1,
        ETC2_SRGBA,
        ETC2_SRGBA1,
        PVRTC,
        GTC,
        BASIS,
        MAX = BASIS
    }

    // https://stackoverflow.com/questions/27801747/marshal-function-pointers-struct-containing-net-delegate-to-c-unmanaged-call
    public delegate bool CMP_Feedback_Proc(float fProgress, IntPtr pUser1, IntPtr pUser2);

    public enum CMP_GPUDecode
    {
        GPUDecode_OPENGL,
        GPUDecode_DIRECTX,
        GPUDecode_VULKAN,
        GPUDecode_INVALID
    }

    /// <summary>
    /// Called with cdecl and handed a pointer to an ANSI string, which the marshaller turns into a
    /// .NET string before the delegate runs.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CMP_PrintInfoStr([MarshalAs(UnmanagedType.LPStr)] string str);

    public enum CMP_Speed
    {
        CMP_Speed_Normal,
        CMP_Speed_Fast,
        CMP_Speed_SuperFast
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct KernelDeviceInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string m_deviceName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string m_version;

        public int m_maxUCores;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct KernelPerformanceStats
    {
        public float m_computeShaderElapsedMS;
        public int m_num_blocks;
        public float m_CmpMTxPerSec;
    }

    /// <summary>
    /// Field order, sizes and MarshalAs attributes fix the native layout, so adding, removing or
    /// moving a field changes every later offset. Booleans marked I1 take one byte each; dwSize
    /// carries the marshalled size of the whole struct, which ConvertTexture fills from
    /// Marshal.SizeOf.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CMP_CompressOptions
    {
        public uint dwSize;

        [MarshalAs(UnmanagedType.I1)] public bool bUseRefinementSteps;
        public int nRefinementSteps;
        [MarshalAs(UnmanagedType.I1)] public bool bUseChannelWeighting;
        public float fWeightingRed;
        public float fWeightingGreen;
        public float fWeightingBlue;
        [MarshalAs(UnmanagedType.I1)] public bool bUseAdaptiveWeighting;
        [MarshalAs(UnmanagedType.I1)] public bool bDXT1UseAlpha;
        [MarshalAs(UnmanagedType.I1)] public bool bUseGPUDecompress;
        [MarshalAs(UnmanagedType.I1)] public bool bUseCGCompress;
        public byte nAlphaThreshold;
        [MarshalAs(UnmanagedType.I1)] public bool bDisableMultiThreading;

        public CMP_Speed nCompressionSpeed;

        public CMP_GPUDecode nGPUDecode;

        public CMP_Compute_type nEncodeWith;

        public uint dwnumThreads;

        // GUI states
        public float fquality;
        [MarshalAs(UnmanagedType.I1)] public bool brestrictColour;
        [MarshalAs(UnmanagedType.I1)] public bool brestrictAlpha;
        public uint dwmodeMask;

        public int NumCmds;

        /// <summary>
        /// Marshalled as 20 consecutive 48-byte AMD_CMD_SET entries laid out inline in the struct,
        /// not as a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public AMD_CMD_SET[] CmdSet;

        public float fInputDefog;

        public float fInputExposure;

        public float fInputKneeLow;

        public float fInputKneeHigh;

        public float fInputGamma;

        public int iCmpLevel;

        // Mesh Optimization
        public int iPosBits; // vertex X,Y,Z position bits used for quantization during optimization

        public int iTexCBits; // texture coodinate U,V bits used for quantization during optimization

        public int iNormalBits; // vertex normal X,Y,Z bits

        public int iGenericBits; // vertex generic attribute bits used for quantization during optimization

        public int iVcacheSize; // vertex cache size used for vertex cache optimization

        public int iVcacheFIFOSize; // vertex cache fifosize used for vertex cache optimization

        public float fOverdrawACMR; // post-transformed vertex cache miss optimization

        public int iSimplifyLOD; // 25, 50 = 25% 50 % or total simpify percentage used in mesh simplification

        public bool bVertexFetch;

        public CMP_FORMAT SourceFormat;
        public CMP_FORMAT DestFormat;

        [MarshalAs(UnmanagedType.I1)] public bool format_support_hostEncoder;

        /// <summary>
        /// Marshalled as a function pointer; the null delegate that ConvertTexture leaves here
        /// becomes a null pointer. A non-null delegate must stay referenced from managed code for
        /// as long as native code may call it, or the garbage collector can reclaim it.
        /// </summary>
        [MarshalAs(UnmanagedType.FunctionPtr)] public CMP_PrintInfoStr m_PrintInfoStr;

        [MarshalAs(UnmanagedType.I1)] public bool getPerfStats;

        public KernelPerformanceStats perfStats;

        [MarshalAs(UnmanagedType.I1)] public bool getDeviceInfo;

        public KernelDeviceInfo deviceInfo;

        [MarshalAs(UnmanagedType.I1)] public bool genGPUMipMaps;

        [MarshalAs(UnmanagedType.I1)] public bool useSRGBFrames;

        public int miplevels;
    }

    /// <summary>
    /// Each entry point is bound twice, once per library file name. P/Invoke loads a library only
    /// on the first call into it, so going through the dispatchers below never loads the other
    /// platform's file.
    /// </summary>
    [DllImport("Compressonator_MD_DLL.dll", EntryPoint = "CMP_ConvertTexture", CallingConvention = CallingConvention.Cdecl)]
    private static extern CMP_ERROR _Windows_CMP_ConvertTexture(ref CMP_Texture pSourceTexture, ref CMP_Texture pDestTexture,
        ref CMP_CompressOptions pOptions, CMP_Feedback_Proc pFeedbackProc, IntPtr pUser1, IntPtr pUser2);

    [DllImport("Compressonator_MD_DLL.dll", EntryPoint = "CMP_CalculateBufferSize", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint _Windows_CMP_CalculateBufferSize(ref CMP_Texture pTexture);

    [DllImport("Compressonator_MD_DLL.dylib", EntryPoint = "CMP_ConvertTexture", CallingConvention = CallingConvention.Cdecl)]
    private static extern CMP_ERROR _MacOS_CMP_ConvertTexture(ref CMP_Texture pSourceTexture, ref CMP_Texture pDestTexture,
        ref CMP_CompressOptions pOptions, CMP_Feedback_Proc pFeedbackProc, IntPtr pUser1, IntPtr pUser2);

    [DllImport("Compressonator_MD_DLL.dylib", EntryPoint = "CMP_CalculateBufferSize", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint _MacOS_CMP_CalculateBufferSize(ref CMP_Texture pTexture);

    /// <summary>
    /// Returns true on success and throws on any other code, so false is never returned. Both
    /// textures arrive as copies, so any writes the native call makes to their fields through ref
    /// reach only these copies, not the caller's variables.
    /// </summary>
    public static bool ConvertTexture(CMP_Texture srcTexture, CMP_Texture destTexture,
        CMP_Speed speed = CMP_Speed.CMP_Speed_Normal, CMP_Feedback_Proc feedback_Proc = null)
    {
        // Falls back to ProgressFunc so that native code never receives a null callback from this
        // method.
        feedback_Proc ??= ProgressFunc;

        // Fields not named here keep their zero defaults: formats Unknown, nEncodeWith
        // CMP_UNKNOWN, GPU decode OPENGL, every flag false, no command entries and a null print
        // callback.
        var options = new CMP_CompressOptions
        {
            dwSize = (uint) Marshal.SizeOf(typeof(CMP_CompressOptions)),
            nCompressionSpeed = speed
        };

        CMP_ERROR error = CMP_ConvertTexture(ref srcTexture, ref destTexture, ref options, feedback_Proc, IntPtr.Zero, new IntPtr(1));
        if (error == CMP_ERROR.CMP_OK)
            return true;

        // The message is the member name, such as "CMP_ERR_SIZE_MISMATCH" for code 8; a code
        // outside the enum yields its number as text.
        throw new Exception(error.ToString());
    }

    /// <summary>
    /// Ignores the progress value and both user pointers and returns false each time.
    /// </summary>
    private static bool ProgressFunc(float progress, IntPtr user1, IntPtr user2)
    {
        return false;
    }

    /// <summary>
    /// Checks macOS before Windows; any other platform, Linux for one, gets NotSupportedException
    /// before a native library is touched. CMP_CalculateBufferSize below chooses the library the
    /// same way.
    /// </summary>
    public static CMP_ERROR CMP_ConvertTexture(ref CMP_Texture pSourceTexture, ref CMP_Texture pDestTexture,
        ref CMP_CompressOptions pOptions, CMP_Feedback_Proc pFeedbackProc, IntPtr pUser1, IntPtr pUser2)
    {
        if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            return _MacOS_CMP_ConvertTexture(ref pSourceTexture, ref pDestTexture, ref pOptions, pFeedbackProc, pUser1, pUser2);

        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            return _Windows_CMP_ConvertTexture(ref pSourceTexture, ref pDestTexture, ref pOptions, pFeedbackProc, pUser1, pUser2);

        throw new NotSupportedException("Platform not supported");
    }

    public static uint CMP_CalculateBufferSize(ref CMP_Texture pTexture)
    {
        if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            return _MacOS_CMP_CalculateBufferSize(ref pTexture);

        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            return _Windows_CMP_CalculateBufferSize(ref pTexture);

        throw new NotSupportedException("Platform not supported");
    }

    /// <summary>
    /// pData and pMipSet are raw pointers, so any buffer they reference must stay valid and unmoved
    /// while a native call uses it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CMP_Texture
    {
        /// <summary>
        /// Static fields are outside the marshalled layout, so SIZE holds the struct's marshalled
        /// size without adding to it; it is computed once, on first use of the type.
        /// </summary>
        public static UInt32 SIZE = (UInt32) Marshal.SizeOf(typeof(CMP_Texture));

        public UInt32 dwSize;

        public Int32 dwWidth;

        public Int32 dwHeight;

        public UInt32 dwPitch; // For compressed textures, this is the number 
                               //of bytes per row. For non-compressed, it 
                               //is the number of pixels in the format. 
                               //Since textures are aligned ont 4 byte 
                               //boundaries, this value must be zero 
                               //aligned.

        public CMP_FORMAT format; // Internal FORMAT used by the 
                                  //Compress_YYYY Textures, refer to CMP_FORMAT
        public CMP_FORMAT transcodeFormat;

        public byte nBlockHeight; // 1,2 or 4, Default=4, only valid for non BC1-7 compressions

        public byte nBlockWidth; // 1 or 4, Default=4, only valid for non BC1-7 compressions

        public byte nBlockDepth; // 1 (Default) or 4, only valid for BC6H and ASTC

        public UInt32 dwDataSize; // Size in Bytes of the surface area. If set 
                                  //to zero, codec calculates based on 
                                  //internal compression template

        public IntPtr pData; // pointer to the surface
        public IntPtr pMipSet; // pointer to the mipset internal link list
    }
}
