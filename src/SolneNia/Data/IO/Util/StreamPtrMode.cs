namespace SolneNia.Data.IO.Util
{
	/// <summary>
	/// Whether a <see cref="StreamPtr"/> follows an offset that was read or patches one that is written.
	/// </summary>
	public enum StreamPtrMode
	{
		Read,
		Write,
	}
}
