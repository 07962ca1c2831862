/// <summary>
/// The client's session values (SDK ticket, game-server player id and token) and the network
/// tick: Update, called from the states' OnFixedUpdate, hands the received replies to their
/// listeners.
/// </summary>
public class ClientNet
{
    public static string SdkToken = string.Empty;
    public static uint userid;
    public static string usertoken = string.Empty;

    static ClientNet s_singleton = new ClientNet();

    public static ClientNet Singleton
    {
        get { return s_singleton; }
    }

    public void Update()
    {
        AG_TcpManager.Singleton.MsgUpdate();
    }
}
