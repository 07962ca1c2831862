using UnityEngine;
using System;

public class SystemTime
{
    /// <summary>
    /// Server save times are whole seconds counted from this epoch.
    /// </summary>
    public static DateTime ServerSavedSysTime = new DateTime(2009, 1, 1);
    
    public static DateTime TimeTSysTime = new DateTime(1970,1,1);
    /// <summary>
    /// The local offset from UTC is captured once when the class is first used, and every
    /// conversion keeps that value.
    /// </summary>
    public static TimeSpan CurSubUtc = DateTime.Now-DateTime.UtcNow;
    public static double CurSubUtcSeconds = (DateTime.Now - DateTime.UtcNow).TotalSeconds;

    public static bool IsSaveTimeInToday(int saveTime, DateTime v)
    {
        TimeSpan ts = TimeSpan.FromSeconds(saveTime);
        DateTime timeSaved = ServerSavedSysTime + ts;

        // Compares calendar days without applying CurSubUtc.
        if (v.Year == timeSaved.Year && v.DayOfYear == timeSaved.DayOfYear)
        {
            return true;
        }

        return false;
    }

    public static bool IsSaveTimeInWeek(int saveTime, DateTime v)
    {
        TimeSpan ts = TimeSpan.FromSeconds(saveTime);
        DateTime timeSaved = ServerSavedSysTime + ts;

        // Weeks run Monday (1) to Sunday (7). A save counts if it is no earlier than Monday
        // midnight of the current week. A future save always counts.
        int currentDayInWeek  = Convert.ToInt32(v.DayOfWeek) ;
        if (currentDayInWeek == 0)
            currentDayInWeek = 7;


        DateTime weekStart = v.Date.AddDays(1 - currentDayInWeek);
        if (timeSaved < weekStart)
        {
            return false;
        }

        return true;
    }

    public static int GetTimeSpan(DateTime v)
    {
        TimeSpan ts = v - ServerSavedSysTime;

        return (int)ts.TotalSeconds;
    }

    /// <summary>
    /// 格式化timet为标准时间,timet使用UTC格式
    /// </summary>
    /// <param name="timet_time"></param>
    /// <returns></returns>
    public static DateTime ConvertFromTimeT(long timet_time)
    {
        // Example: timet 3600 with a +28800 s local offset gives the epoch plus 32400 s, as local
        // time.
        DateTime dt = TimeTSysTime.AddSeconds(timet_time + CurSubUtcSeconds);
        return dt;
    }

    /// <summary>
    /// 将标准时间格式化为timet,timet使用UTC格式
    /// </summary>
    /// <param name="t"></param>
    /// <returns></returns>
    public static long ConvertToTimeT(DateTime t)
    {
        // Inverse of ConvertFromTimeT. Fractional seconds are truncated.
        TimeSpan ts = t - TimeTSysTime;
        ts -= CurSubUtc;
        return (long)ts.TotalSeconds;
    }

    /// <summary>
    /// 单位秒
    /// </summary>
    /// <param name="secs"></param>
    /// <returns></returns>
    public static DateTime ConvertFromDataTime(long secs)
    {
        DateTime dt = ServerSavedSysTime.AddSeconds(secs);
        return dt;
    }
}
