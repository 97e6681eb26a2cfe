namespace SolneNia.Logging
{
	/// <summary>
	/// How serious a line written to the studio log is.
	/// </summary>
	public enum LogLevel
	{
		Trace,
		Debug,
		Info,
		Error,
		Fatal,
	}
}
