/*
 * Result codes for recording an event: Failed is zero, Recorded is one, and the rest name an
 * exceeded limit or a delay.
 */
namespace Analytics
{
	public enum EventRecordStatus
	{
		Failed = 0,
		Recorded,
		UniqueCountExceeded,
		ParamsCountExceeded,
		LogCountExceeded,
		LoggingDelayed
	}
}
