namespace SolneNia.Data.IO.Animation
{
    /// <summary>
    /// What part of its target bone a channel animates; stored as one byte after the channel type.
    /// </summary>
    public enum SubTargetType : byte
    {
        SubTargetType_Unknown = 0,
        Translation = 1,
        Orientation = 2,
        Scale = 3,
    }
}
