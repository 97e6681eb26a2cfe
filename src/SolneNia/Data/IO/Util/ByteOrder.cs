namespace SolneNia.Data.IO.Util
{
	/// <summary>
	/// The byte order a <see cref="BinaryStreamWrapper"/> reads and writes numbers in.
	/// </summary>
	public enum ByteOrder
	{
		LittleEndian = 0,
		BigEndian = 1,
	}
}
