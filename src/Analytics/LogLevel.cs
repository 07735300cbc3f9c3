/*
 * Logging verbosity steps, ordered from None at zero up to All.
 */
namespace Analytics
{
	public enum LogLevel
	{
		None,
		CriticalOnly,
		Debug,
		All
	}
}
