/// <summary>
/// Achievement types (the shared task condition numbering).
/// </summary>
public enum AchievemtntCond
{
    Shili = 3,
    Visit = 10,
    Marriage = 15,
    Children = 17,
}
