using System;
using UnityEngine;

/// <summary>
/// Holds the player's data for the whole run: the player's own values (userInfo), the property
/// objects that keep each part of the game state in step with the server replies, the server
/// clock and the tutorial flags. The property objects are made once and stay registered for
/// replies; Cleanup empties them when the game is left.
/// </summary>
public static class PropStatic
{
    public static UserInfo userInfo = new UserInfo();

    public static PropHero propHero = new PropHero();
    public static PropGirl propGirl = new PropGirl();
    public static PropItem propItem = new PropItem();
    public static PropCollection propCollection = new PropCollection();
    public static PropStage propStage = new PropStage();
    public static PropMail propMail = new PropMail();
    public static PropSkill propSkill = new PropSkill();

    /// <summary>
    /// The server's clock in seconds since 1970 (UTC). Set by GetServerTimeReply; Update moves it
    /// on with real time.
    /// </summary>
    public static ulong serverTime;
    static float s_serverTimeTick;

    /// <summary>
    /// Main tutorial list reached, and the side tutorials started (6 to 14; 0 = not yet).
    /// </summary>
    public static int NoticeBootID;
    public static int NoticeBootJump6;
    public static int NoticeBootJump7;
    public static int NoticeBootJump8;
    public static int NoticeBootJump9;
    public static int NoticeBootJump10;
    public static int NoticeBootJump11;
    public static int NoticeBootJump12;
    public static int NoticeBootJump13;
    public static int NoticeBootJump14;

    /// <summary>
    /// PlayerPrefs key: 1 while a newly got title has not been looked at.
    /// </summary>
    public static string TitleRed
    {
        get { return "TitleRed" + userInfo.PlayerID; }
    }

    /// <summary>
    /// PlayerPrefs key prefix, followed by a stage id: 1 once that stage's dialogue was shown.
    /// </summary>
    public static string LevelID
    {
        get { return "LevelID" + userInfo.PlayerID + "_"; }
    }

    /// <summary>
    /// The game server the player is on.
    /// </summary>
    public static int ServerId
    {
        get { return (int)userInfo.ServerID; }
    }

    public static string ServerIdStr
    {
        get { return ServerId.ToString(); }
    }

    public static void UpdateUserInfo(ref GameServer_Player_Messages.PlayerInfo info)
    {
        userInfo.PlayerID = info.PlayerID;
        if (StateLogin.Instance.curLoginPlayer != null)
        {
            userInfo.ServerID = StateLogin.Instance.curLoginPlayer.sid;
        }
        userInfo.Nickname = info.Nickname;
        userInfo.Avatar = info.Avatar;
        userInfo.Level = (ushort)info.Level;
        userInfo.Exp = (ulong)info.Exp;
        userInfo.VIP = (ushort)info.VIP;
        userInfo.Title = (uint)info.Title;
        userInfo.titles.Clear();
        for (int i = 0; i < info.TitleListLength; i++)
        {
            userInfo.titles.Add((uint)info.TitleList(i));
        }
        userInfo.Attack = (ulong)info.Attack;
        userInfo.Intelligence = (ulong)info.Intelligence;
        userInfo.Policy = (ulong)info.Policy;
        userInfo.Charm = (ulong)info.Charm;
        userInfo.Intimacy = (uint)info.Intimacy;
        userInfo.GuildName = info.GuildName;
        userInfo.StageID = (uint)info.StageID;
        userInfo.Money = info.Money;
        userInfo.Food = info.Food;
        userInfo.Soldier = info.Soldier;
        userInfo.Diamond = info.Diamond;
    }

    /// <summary>
    /// Sends the requests for the player's data on entering the game and returns how many replies
    /// StateGame waits for before the game counts as started. StateGame counts the replies named beside each
    /// request.
    /// </summary>
    public static int InitGameMessage()
    {
        AG_TcpManager.Singleton.SendGetServerTime();        // Msg_GetServerTimeReply
        AG_TcpManager.Singleton.SendGetPlayerAllItem();     // GetPlayerAllItemReply
        AG_TcpManager.Singleton.SendTitleItemList();        // TitleItemListReply
        AG_TcpManager.Singleton.SendGetPlayerAllGirl();     // GetPlayerAllGirlReply
        AG_TcpManager.Singleton.SendGetMainLine();          // GetMainLineReply
        AG_TcpManager.Singleton.SendGetAchievement();       // GetAchievementReply
        AG_TcpManager.Singleton.SendGetDailyTask();         // GetDailyTaskReply
        AG_TcpManager.Singleton.SendGetPlayerAllHero();     // Msg_G_GetPlayerAllHeroReply
        return 8;
    }

    /// <summary>
    /// Per fixed frame while in the game.
    /// </summary>
    public static void Update()
    {
        float now = TimeWrap.realtimeSinceStartup;
        if (serverTime == 0)
        {
            s_serverTimeTick = now;
        }
        else if (now - s_serverTimeTick >= 1f)
        {
            int seconds = (int)(now - s_serverTimeTick);
            serverTime += (ulong)seconds;
            s_serverTimeTick += seconds;
        }
        propGirl.Update();
    }

    /// <summary>
    /// Forgets the player's data when the game is left, so the next login starts empty.
    /// </summary>
    public static void Cleanup()
    {
        userInfo = new UserInfo();
        serverTime = 0;
        PropGirl.Cleanup();
        propHero.heroDic.Clear();
        propHero.exiledDic.Clear();
        propHero.learningDic.Clear();
        propItem.titleList.Clear();
        propItem.shopDic.Clear();
        propCollection.AchievementDic.Clear();
        propCollection.mailDataList.Clear();
        propStage.ClearGuildData();
    }

    #region time and number texts

    static readonly DateTime s_epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    static DateTime ToLocalTime(ulong time)
    {
        return s_epoch.AddSeconds(time).ToLocalTime();
    }

    static string TwoDigits(long n)
    {
        return n < 10 ? "0" + n : n.ToString();
    }

    /// <summary>
    /// Time left until endTime as "hh:mm:ss" (hours may pass 24); empty once it has passed.
    /// </summary>
    public static string GetDiffTimeStr(ulong endTime)
    {
        long left = (long)endTime - (long)serverTime;
        if (left <= 0)
        {
            return string.Empty;
        }
        return TwoDigits(left / 3600) + ":" + TwoDigits(left % 3600 / 60) + ":" + TwoDigits(left % 60);
    }

    /// <summary>
    /// Time left until endTime: "{d}day{h}h" from a day on, else "hh:mm:ss"; empty once passed.
    /// </summary>
    public static string GetDiffTimeStrNew(ulong endTime)
    {
        long left = (long)endTime - (long)serverTime;
        if (left <= 0)
        {
            return string.Empty;
        }
        long d = left / 86400;
        if (d > 0)
        {
            return string.Format("{0}day{1}h", d, left % 86400 / 3600);
        }
        return GetDiffTimeStr(endTime);
    }

    /// <summary>
    /// Whole days left until endTime, a started day counting as one; "0" once passed.
    /// </summary>
    public static string GetDiffDayStr(ulong endTime)
    {
        long left = (long)endTime - (long)serverTime;
        if (left <= 0)
        {
            return "0";
        }
        return ((left + 86399) / 86400).ToString();
    }

    /// <summary>
    /// How long ago time was: minutes, hours or days.
    /// </summary>
    public static string GetTiemDay(ulong time)
    {
        long ago = (long)serverTime - (long)time;
        if (ago < 0)
        {
            ago = 0;
        }
        if (ago < 3600)
        {
            return string.Format("{0}min", Math.Max(1, ago / 60));
        }
        if (ago < 86400)
        {
            return string.Format("{0}h", ago / 3600);
        }
        return string.Format("{0}day", ago / 86400);
    }

    /// <summary>
    /// "yyyy-MM-dd HH:mm" in local time.
    /// </summary>
    public static string GetTimeStr(ulong time)
    {
        return ToLocalTime(time).ToString("yyyy-MM-dd HH:mm");
    }

    /// <summary>
    /// "yyyy-MM-dd" in local time.
    /// </summary>
    public static string GetTimeDayStr(ulong time)
    {
        return ToLocalTime(time).ToString("yyyy-MM-dd");
    }

    /// <summary>
    /// "MM-dd HH:mm" in local time.
    /// </summary>
    public static string GetTimeDayStr2(ulong time)
    {
        return ToLocalTime(time).ToString("MM-dd HH:mm");
    }

    /// <summary>
    /// "HH:mm:ss" in local time.
    /// </summary>
    public static string GetTimeHHStr(ulong time)
    {
        return ToLocalTime(time).ToString("HH:mm:ss");
    }

    /// <summary>
    /// "HH:mm" for a time of the server's today, else "MM-dd HH:mm", in local time.
    /// </summary>
    public static string GetShortTimeStr(ulong time)
    {
        DateTime t = ToLocalTime(time);
        if (t.Date == ToLocalTime(serverTime).Date)
        {
            return t.ToString("HH:mm");
        }
        return t.ToString("MM-dd HH:mm");
    }

    /// <summary>
    /// Large amounts in short form: 9999 stays, 12345 becomes "12.3K", 4560000 "4.56M".
    /// </summary>
    public static string ConvertToShortStr(double num)
    {
        if (num < 10000)
        {
            return ((long)num).ToString();
        }
        if (num < 1000000)
        {
            return (Math.Floor(num / 100) / 10).ToString() + "K";
        }
        if (num < 1000000000)
        {
            return (Math.Floor(num / 10000) / 100).ToString() + "M";
        }
        return (Math.Floor(num / 10000000) / 100).ToString() + "B";
    }

    #endregion
}
