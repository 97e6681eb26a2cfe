/*
 * Protobuf-serializable enums for awareness channels and book category display types. Their
 * numeric values are fixed explicitly rather than left to declaration order. The gameplay channels
 * form a consecutive block from 0x3E8 to 0x3F1, kept apart from the two low values.
 */
using ProtoBuf;

#pragma warning disable RCS1046

namespace EA.Draneto.Network
{
    [ProtoContract]
    public enum AwarenessChannelName
    {
        AWARENESS_CHANNEL_PROXIMITY = 0x00000000,
        AWARENESS_CHANNEL_AUDIO_VOLUME = 0x00000001,

        AWARENESS_CHANNEL_GAMEPLAY_0 = 0x000003E8,
        AWARENESS_CHANNEL_GAMEPLAY_1 = 0x000003E9,
        AWARENESS_CHANNEL_GAMEPLAY_2 = 0x000003EA,
        AWARENESS_CHANNEL_GAMEPLAY_3 = 0x000003EB,
        AWARENESS_CHANNEL_GAMEPLAY_4 = 0x000003EC,
        AWARENESS_CHANNEL_GAMEPLAY_5 = 0x000003ED,
        AWARENESS_CHANNEL_GAMEPLAY_6 = 0x000003EE,
        AWARENESS_CHANNEL_GAMEPLAY_7 = 0x000003EF,
        AWARENESS_CHANNEL_GAMEPLAY_8 = 0x000003F0,
        AWARENESS_CHANNEL_GAMEPLAY_9 = 0x000003F1,
    }



    [ProtoContract]
    public enum BookCategoryDisplayType
    {
        DEFAULT = 0,
        WITCH_PRACTICAL_SPELL = 1,
        WITCH_MISCHIEF_SPELL = 2,
        WITCH_UNTAMED_SPELL = 3,
        WITCH_POTION = 4,
    }
}
