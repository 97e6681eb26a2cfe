namespace EA.Draneto.Network
{
    /// <summary>
    /// Enum of the game's format with only the values this program names. They are numbered in order
    /// here and are not the game's numbers; any other value read from a file passes through as a number.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum PetitionContentType
    {
        unknown_type = 0,
    }
}
