namespace SolneNia.Data.IO.Util
{
	/// <summary>
	/// The width of a count written before a list.
	/// </summary>
	public enum IntSize
	{
		DWORD,
		BYTE,
		WORD,
		QWORD,
	}
}
