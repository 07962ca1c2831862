/*
 * Holds one server entry as parsed from the server list config; Empty_ is a shared instance with
 * default field values.
 */
using UnityEngine;

public class ServerItemSDK
{
    public int Index;
    public int Recommend;
    public string ServerName;
    public int ServerID;
    public int ServerLoadPercent;
    public int ServerState;
    public string FEIP;
    public int FEPort;
    public bool IsOnline;

    public static ServerItemSDK Empty_ = new ServerItemSDK();
}
