/*
 * Enums for animation clip data: channel value kinds, clip event identifiers and bone rotation
 * modes. ClipEventType is based on uint and BoneRotationMode on byte, so each casts directly from
 * a value of that width. Casting a number that no member declares gives an unnamed value rather
 * than an error, so a reader that must reject unknown events or channels has to check with
 * Enum.IsDefined.
 */
namespace SolneNia.Data.IO.Animation
{
    public enum ChannelType
    {
        /// <summary>
        /// Members after 0 come in blocks of four in F1–F4 order: plain at 1–4, _Normalized at 5–8,
        /// _Zero at 9–12, _One at 13–16, so each value is block start plus the digit, e.g. F3_Zero
        /// = 8 + 3 = 11; values 17–21 are single variants.
        /// </summary>
        ChannelType_Unknown = 0,
        F1 = 1,
        F2 = 2,
        F3 = 3,
        F4 = 4,
        F1_Normalized = 5,
        F2_Normalized = 6,
        F3_Normalized = 7,
        F4_Normalized = 8,
        F1_Zero = 9,
        F2_Zero = 10,
        F3_Zero = 11,
        F4_Zero = 12,
        F1_One = 13,
        F2_One = 14,
        F3_One = 15,
        F4_One = 16,
        F4_QuaternionIdentity = 17,
        F3_HighPrecisionNormalized = 18,
        F4_HighPrecisionNormalized_Quaternion = 19,
        F4_SuperHighPrecision_Quaternion = 20,
        F3_HighPrecisionNormalized_Quaternion = 21,
    }

    /// <summary>
    /// The uint base lets the ids above int.MaxValue further down, such as 0xcca299fb, be declared
    /// without casts.
    /// </summary>
    public enum ClipEventType : uint
    {
        Invalid = 0x00000000,            // Event_InvalidEvent
        Parent = 0x00000001,             // Event_Parent
        Unparent = 0x00000002,           // Event_Unparent
        Sound = 0x00000003,              // Event_Sound
        Script = 0x00000004,             // Event_Script
        Effect = 0x00000005,             // Event_Effect
        Visibility = 0x00000006,         // Event_Visibility
        FootPlant = 0x00000007,          // Event_FootPlant
        CreateProp = 0x00000008,         // Event_CreateProp
        DestroyProp = 0x00000009,        // Event_DestroyProp
        StopEffect = 0x0000000A,         // Event_StopEffect
        BlockTransition = 0x0000000B,    // Event_BlockTransition
        Snap = 0x0000000C,               // Event_Snap
        Reaction = 0x0000000D,           // Event_Reaction
        DoubleModifierSound = 0x0000000E, // Event_DoubleModifierSound
        DspInterval = 0x0000000F,        // Event_DspInterval
        MaterialState = 0x00000010,      // Event_MaterialState
        GeometryState = 0x00000011,      // Event_GeometryState
        FocusCompatability = 0x00000012, // Event_FocusCompatability
        SuppressLipSync = 0x00000013,    // Event_SuppressLipSync
        Censor = 0x00000014,             // Event_Censor
        ServerSoundStart = 0x00000015,   // Event_ServerSoundStart
        ServerSoundStop = 0x00000016,    // Event_ServerSoundStop
        EnableFacialOverlay = 0x00000017, // Event_EnableFacialOverlay
        FadeObject = 0x00000018,         // Event_FadeObject
        DisableObjectHighlight = 0x00000019, // Event_DisableObjectHighlight
        ThighTargetOffset = 0x0000001A,  // Event_ThighTargetOffset
        /// <summary>
        /// 0x1B is skipped, and 0x1F, 0x20 and 0x22–0x25 are also absent, so the small ids are not
        /// contiguous.
        /// </summary>
        LocationSoundEvent = 0x0000001c, // Event_LocationSoundEvent
        CameraTether = 0x0000001D,       // Event_CameraTether
        ThighTargetOffsetEx = 0x0000001E, // Event_ThighTargetOffsetEx
        DisableTailOverlay = 0x00000021, // Event_DisableTailOverlay
        TargetOffset = 0x00000026,       // Event_TargetOffset

        /// <summary>
        /// From here on the ids are large 32-bit constants in no numeric order rather than a
        /// continuation of the sequence above, so they can only be matched by exact value.
        /// </summary>
        AdvanceFlipBook = 0xcca299fb,                  // Event_AdvanceFlipBook
        TimelineScript = 0xcea6378a,                   // Event_TimelineScript
        ClientLocationCapture = 0xf76b94f7,            // Event_ClientLocationCapture
        ClientLocationRestore = 0x10336f8f,            // Event_ClientLocationRestore
        UnmuteLocomotionSoundEvent = 0x07807b9d,       // Event_UnmuteLocomotorSoundEvent
        OverrideReferenceMotionFrameRange = 0x5b2def72, // Event_OverrideReferenceMotionFrameRange
        EnableLocomotionVFXEvent = 0xf6d864d1,         // Event_EnableLocomotionVFXEvent
        DisableLocomotionVFXEvent = 0x0d65a114,        // Event_DisableLocomotionVFXEvent
        OverrideIKFrameRange = 0x2d48e903,             // Event_OverrideIKFrameRange
        PreFootstepEvent = 0x0af0ddaa,                 // Event_PreFootstepEvent
        DisableTerrainAlignmentFrameRange = 0x986e1e25, // Event_DisableTerrainAlignmentFrameRange
        MuteLocomotionSoundEvent = 0x9e5ad1c2,         // Event_MuteLocomotorSoundEvent
        DisableDropShadowEvent = 0xba1ec054,           // Event_DisableDropShadowEvent
        EnableDropShadowEvent = 0xca72d6fb,            // Event_EnableDropShadowEvent
    }

    /// <summary>
    /// Stored as a single byte; Euler is 0 and so the default.
    /// </summary>
    public enum BoneRotationMode : byte
    {
        Euler = 0,
        Quaternion = 1,
    }
}
