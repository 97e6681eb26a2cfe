namespace SolneNia.Data.IO.Util
{
	/// <summary>
	/// How a string is laid out: a 32-bit byte count before the text, or the text ended by a NUL.
	/// </summary>
	public enum StringType
	{
		Pascal32,
		ZeroDelimited,
	}
}
