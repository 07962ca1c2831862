/// <summary>
/// Holds one static event-tracking call whose body is empty.
/// </summary>
public class SDKAnalyticsLibrary
{
	public static void track_event(string event_type, string event_name, string event_param)
    {

    }
}
