/*
 * Offers static launch, activation and event-logging entry points that callers use without
 * creating an instance.
 */
namespace AVWindowsPhonePlugin
{
	public class AVFlurryWindowsPhone
	{
		public static void OnApplicationLaunched()
		{
		}

	    public static void OnApplicationActivated()
        {
		}

		public static void LogEvent (string eventName, string[] events)
		{
		}
	}
}
