/// <summary>
/// Achievement types passed straight to AchievementRedNoti.AchievementChanged(int, ...).
/// </summary>
public static class AchievementModel
{
    public const int Actor_ShiLi = 3;
}
