/*
 * TaskChangeConfig holds fixed integer constants under daily names, and TaskAddNum holds static
 * state shared across the process that any code can read or change. ShowReds is empty until
 * InitShowReds runs; that call clears it and refills it with exactly 21 false flags, so indexes 0
 * to 20 become valid.
 */
using System.Collections.Generic;

public class TaskChangeConfig
{
    public const int DailyYueKa = 39;
    public const int DailyNianKa = 40;
    public const int DailyBaiFang = 27;
    public const int DailyYanHui = 20;
    public const int DailyXinShui = 28;
    public const int DailyAllianceBuilding = 37;
    public const int DailyBook = 43;
    public const int DailyChild = 26;
    public const int DailyArena = 11;
    public const int DailyLearning = 12;
    public const int DailyUpHero = 42;
    public const int DailyQian = 6;
    public const int DailyLiang = 7;
    public const int DailyBing = 8;
    public const int DailyAffair = 9;
    public const int DailyChuanHuan = 15;
    public const int DailyVisit = 16;
    public const int DailyClearance = 5;
    public const int DailyTorture = 13;
}

public class TaskAddNum
{
    public static ushort DailyChild = 0;
    public static bool BonusRed = false;
    public static ushort RedCount = 0;
    public static List<bool> ShowReds = new List<bool>();

    public static void InitShowReds() {
        // Clearing first means a repeat call discards all earlier flags instead of growing the
        // list past 21.
        ShowReds.Clear();
        for (int i = 0; i < 21; i++) { 
            ShowReds.Add(false);
        }
    }
}
