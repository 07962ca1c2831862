namespace Protocol
{
    /// <summary>
    /// Login-server request codes sent without an AG_TcpManager helper.
    /// </summary>
    public enum ProtocolServer : ushort
    {
        GetGameVersion = 0x0002,     // NetworkConfig.Msg_P_GetVersion
    }
}
