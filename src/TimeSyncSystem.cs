/*
 * Remembers a server Unix timestamp together with the local clock at the moment it arrived. It
 * estimates the current server time by adding the local time elapsed since then.
 */
using System;

/// <summary>
/// 当我们从我们的服务器获得时间的时候, 一般会是unix time.
/// </summary>
public class TimeSyncSystem
{
    DateTime serverTime;
    ulong serverTimeInSecond;
    DateTime localTime;

    public void RecordServerTime(ulong seconds)
    {
        serverTimeInSecond = seconds;
        localTime = DateTime.Now;
        serverTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime();
    }

    static TimeSyncSystem _inst = null;
    public static TimeSyncSystem Instance
    {
        get
        {
            if(_inst == null)
            {
                _inst = new TimeSyncSystem();
            }

            return _inst;
        }
    }

    public DateTime GetCurrentServerTime()
    {
        return serverTime + (DateTime.Now - localTime);
    }

    public ulong GetCurrentServerTimeInSecond()
    {
        // Elapsed seconds are truncated before adding: if 1000 was recorded, a call 30.7 seconds
        // later gives 1030.
        return (ulong)(DateTime.Now - localTime).TotalSeconds + serverTimeInSecond;
    }
}
