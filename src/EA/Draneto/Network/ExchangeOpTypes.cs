namespace EA.Draneto.Network
{
    /// <summary>
    /// Enum of the game's format. This program names none of its values, so none is declared; values
    /// read from a file pass through as numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum ExchangeOpTypes
    {
    }
}
