/// <summary>
/// Events of the player's own data that StateGame waits for on entering the game. Each value is
/// the reply code of a request PropStatic.InitGameMessage sends.
/// </summary>
public static class SceneObject
{
    public enum Event
    {
        eventInitPlayer = NetworkConfig.Msg_GetServerTimeReply,
        eventInitPlayerpPack = NetworkConfig.GetPlayerAllItemReply,
        eventAddBuffer = NetworkConfig.TitleItemListReply,
        eventUpdateCharPro = NetworkConfig.GetPlayerAllGirlReply,
    }
}
