namespace EA.Draneto.Network
{
    /// <summary>
    /// Enum of the game's format with only the values this program names. They are numbered in order
    /// here and are not the game's numbers; any other value read from a file passes through as a number.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum ExchangeItemTypes
    {
        EXCHANGE_INVALIDTYPE = 0,
        EXCHANGE_BLUEPRINT = 1,
        EXCHANGE_HOUSEHOLD = 2,
        EXCHANGE_ROOM = 3,
    }
}
