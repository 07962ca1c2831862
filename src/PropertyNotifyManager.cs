using System.Collections.Generic;

/// <summary>
/// Routes property notifications: an IPropertyObject calls NotifyChange under its object id, and
/// every receiver registered under that id is called with the event type and payload.
/// AG_TcpManager notifies under id 2 with the reply code as event type and the reply as payload.
/// </summary>
public class PropertyNotifyManager
{
    public delegate void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj);

    /// <summary>
    /// Receiver ids: UI is the id AG_TcpManager notifies network replies under.
    /// </summary>
    public enum RecevierType
    {
        UI = 2,
    }

    /// <summary>
    /// Event types of receiver UI: the reply codes of NetworkConfig.
    /// </summary>
    public enum NetEventType
    {
        CabinetGetInfoReply = NetworkConfig.CabinetGetInfoReply,
        CabinetGetEventInfoReply = NetworkConfig.CabinetGetEventInfoReply,
        CabinetSendHeroReply = NetworkConfig.CabinetSendHeroReply,
        FindGuildReply = NetworkConfig.FindGuildReply,
        CreateGuildReply = NetworkConfig.CreateGuildReply,
        JoinGuildReply = NetworkConfig.JoinGuildReply,
        ListGuildMemberReply = NetworkConfig.ListGuildMemberReply,
        ChangeGuildMemberTitleReply = NetworkConfig.ChangeGuildMemberTitleReply,
        ExpelGuildMemberReply = NetworkConfig.ExpelGuildMemberReply,
        ListGuildJoinRequestReply = NetworkConfig.ListGuildJoinRequestReply,
        CheckJoinGuildReply = NetworkConfig.CheckJoinGuildReply,
        ModifyGuildNameReply = NetworkConfig.ModifyGuildNameReply,
        ModifyGuildInfoReply = NetworkConfig.ModifyGuildInfoReply,
        AppointPresidentReply = NetworkConfig.AppointPresidentReply,
        GetPlayerGuildInfoReply = NetworkConfig.GetPlayerGuildInfoReply,
        BuildGuildReply = NetworkConfig.BuildGuildReply,
        ListGuildBossReply = NetworkConfig.ListGuildBossReply,
        OpenGuildBossReply = NetworkConfig.OpenGuildBossReply,
        GuildGetLogReply = NetworkConfig.GuildGetLogReply,
        RecoveryHeroActReply = NetworkConfig.Msg_G_RecoveryHeroActReply,
        GetStageReply = NetworkConfig.Msg_GetStageReply,
        GetBossInfoReply = NetworkConfig.Msg_GetBossInfoReply,
        ChatGetHistoryReply = NetworkConfig.ChatGetHistoryReply,
        GetEventHintReply = NetworkConfig.GetEventHintReply,
        NotifyChat = NetworkConfig.NotifyChat,
    }

    static PropertyNotifyManager m_singleton;
    public static PropertyNotifyManager Singleton
    {
        get
        {
            if (m_singleton == null)
            {
                m_singleton = new PropertyNotifyManager();
            }
            return m_singleton;
        }
    }

    Dictionary<int, List<OnPropertyChanged>> m_receivers = new Dictionary<int, List<OnPropertyChanged>>();

    /// <summary>
    /// A handler already registered under objectID is not added twice.
    /// </summary>
    public void RegisterReceiver(int objectID, OnPropertyChanged receiver)
    {
        List<OnPropertyChanged> list;
        if (!m_receivers.TryGetValue(objectID, out list))
        {
            list = new List<OnPropertyChanged>();
            m_receivers.Add(objectID, list);
        }
        if (!list.Contains(receiver))
        {
            list.Add(receiver);
        }
    }

    public void RemoveReceiver(int objectID, OnPropertyChanged receiver)
    {
        List<OnPropertyChanged> list;
        if (m_receivers.TryGetValue(objectID, out list))
        {
            list.Remove(receiver);
        }
    }

    public void RemoveAllReceiver(int objectID)
    {
        m_receivers.Remove(objectID);
    }

    /// <summary>
    /// Calls the receivers over a copy of the list, since a receiver may remove itself or destroy
    /// windows that registered. A receiver removed during the dispatch is not called any more.
    /// </summary>
    public void NotifyChange(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        List<OnPropertyChanged> list;
        if (!m_receivers.TryGetValue(objectID, out list))
        {
            return;
        }
        OnPropertyChanged[] receivers = list.ToArray();
        for (int i = 0; i < receivers.Length; i++)
        {
            if (list.Contains(receivers[i]))
            {
                receivers[i](objectID, eventType, obj, eventObj);
            }
        }
    }
}

/// <summary>
/// Ids and event types StateLogin listens to: the receiver id AG_TcpManager notifies under and the
/// login server's reply codes.
/// </summary>
public enum PropertyName
{
    SERVER_RESPONSE = (int)PropertyNotifyManager.RecevierType.UI,
    NOTIFY_LOGIN_SUCCESS = NetworkConfig.Msg_G_LoginReply,
    NOTIFY_GET_VERSION = NetworkConfig.Msg_P_GetVersionReply,
    NOTIFY_GET_PLAYERS = NetworkConfig.Msg_G_GetPlayersReply,
    NOTIFY_GET_RECOMEND_SERVER = NetworkConfig.Msg_G_GetRecomendServerReply,
    NOTIFY_GET_SERVER_STATUS = NetworkConfig.Msg_G_GetServerStatusReply,
}
