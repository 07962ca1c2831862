/// <summary>
/// Popup for one achievement. PropCollection tells it, when a claim is answered, the id of the
/// achievement now taken.
/// </summary>
public class UI_AchievementAlert : UIWindow
{
    private static UI_AchievementAlert _instance = null;

    public ushort Finished;

    public static UI_AchievementAlert GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public void ReceiveUpdateCell(ushort finished)
    {
        Finished = finished;
    }
}
