namespace SolneNia.Data.IO.Core;

/// <summary>
/// Provides the methods for serialization using underlying stream.
/// </summary>
public interface ISerializable
{
    /// <summary>
    /// Deserializes from the specified stream.
    /// </summary>
    public void Read(Stream stream);

    /// <summary>
    /// Serializes to the specified stream.
    /// </summary>
    public void Write(Stream stream);
}
