/// <summary>
/// Hero (and hero skill) events StateGame waits for on entering the game. The value is the reply
/// code of a request PropStatic.InitGameMessage sends.
/// </summary>
public static class SkillBag
{
    public enum Event
    {
        eventSkillBagChanged = NetworkConfig.Msg_G_GetPlayerAllHeroReply,
    }
}
