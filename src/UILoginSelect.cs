/*
 * Shows the server picker, made of a list of recent logins, a list of areas and the servers of one
 * area. Each list is built by cloning a hidden template item into an NGUI grid. OnInit fills the
 * recent list from StateLogin and asks for areas. The area reply rebuilds the area list and
 * requests the servers of the last listed area, and the server reply rebuilds the server list;
 * mGetServersReturn allows only one server request at a time. Clicking a recent login or a server
 * stores it as StateLogin's curLoginPlayer, refreshes UILogin and destroys this window.
 */
using System;
using UnityEngine;


public class UILoginSelect : UIWindow
{
    #region 以下为变量

    /// <summary>
    /// The one loaded window; LoadSelf sets it and Cleanup or OnDestroy clears it.
    /// </summary>
    public static UILoginSelect Instance;

    //标题
    public UILabel Title;
    public UILabel LastTitle;
    public UILabel ServerTitle;

    //最近登录
    public UIScrollView lastScroll;
    public UIGrid lastGrid;

    public GameObject LastItemTmp;

    //区域列表
    public UIScrollView areaScroll;
    public UIGrid areaGrid;

    public GameObject AreaItemTmp;

    //服务器列表
    public UIScrollView serverScroll;
    public UIGrid serverGrid;

    public GameObject ServerItemTmp;

    //表示发送请求的时候，是否服务器列表已返回。防止多次点击区域列表按钮，出现重复服务器列表的BUG
    public bool mGetServersReturn = true;

    #endregion

    public UILoginSelect()
    {
        WindowLayer = UIManager.LayerID.level2;
    }

    public static void Cleanup()
    {
        if (Instance != null)
        {
            Instance.Destroy(true, true);
            Instance = null;
        }
    }

    public static UILoginSelect LoadSelf()
    {
        if (Instance == null)
        {
            // Loads the prefab only when no instance exists, so repeated calls return the open
            // window.
            Instance = UIManager.Singleton.LoadUI<UILoginSelect>("Prefabs/UI/UILoginSelect.prefab", false, false);
        }

        return Instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Clears Instance only while it still points at this window.
        if (Instance == this)
            Instance = null;
    }


    #region 以下为重载方法

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInit()
    {
        Title = FindChildComponent<UILabel>("Title");
        LastTitle = FindChildComponent<UILabel>("LastTitle");
        ServerTitle = FindChildComponent<UILabel>("ServerTitle");

        //最近登录
        lastScroll = this.FindChildComponentByPath<UIScrollView>("LastLoginList/m_scrollView");
        lastGrid = this.FindChildComponentByPath<UIGrid>("LastLoginList/m_scrollView/m_grid");
        LastItemTmp = this.FindChild("LastItemTmp");

        //区域列表
        areaScroll = this.FindChildComponentByPath<UIScrollView>("AreaList/m_scrollView");
        areaGrid = this.FindChildComponentByPath<UIGrid>("AreaList/m_scrollView/m_grid");
        AreaItemTmp = this.FindChild("AreaItemTmp");

        //服务器列表
        serverScroll = this.FindChildComponentByPath<UIScrollView>("ServerList/m_scrollView");
        serverGrid = this.FindChildComponentByPath<UIGrid>("ServerList/m_scrollView/m_grid");
        ServerItemTmp = this.FindChild("ServerItemTmp");

        // The recent list is built at once from local data; the area and server lists fill in only
        // when replies reach OnPropertyChanged.
        InitUI();
        RefreshLastUI();
        AG_TcpManager.Singleton.SendGetArea();
    }

    #endregion

    #region 以下为自定义方法

    //初始化界面
    public void InitUI()
    {
        // Templates stay hidden; each list shows only clones, which are activated as they are
        // made.
        LastItemTmp.SetActive(false);
        AreaItemTmp.SetActive(false);
        ServerItemTmp.SetActive(false);

        Title.text = TableManager.LangTable.ColorLang(LangKey.UILogin_Title, LangTable.TitleLiang);
        LastTitle.text = TableManager.LangTable.ColorLang(LangKey.UILogin_LastTitle, LangTable.TextGold);
        ServerTitle.text = TableManager.LangTable.ColorLang(LangKey.UILogin_ServerTitle, LangTable.TextGold);
    }

    //刷新最近登陆界面
    public void RefreshLastUI()
    {
        // Old items are destroyed first, so a refresh replaces the list rather than adding to it.
        NGUITools.DestroyChildren(lastGrid.gameObject.transform);
        for (int i = 0; i < StateLogin.Instance.all_Players.Count; ++i)
        {
            GameObject item = GameObject.Instantiate(LastItemTmp) as GameObject;
            item.SetActive(true);
            // SetParent keeps the world transform, so scale and position are reset here;
            // Reposition below lays the items out.
            item.transform.SetParent(lastGrid.gameObject.transform);
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero;

            // player is declared inside the loop, so each click handler captures its own entry.
            PlayState player = StateLogin.Instance.all_Players[i];

            UILabel name = UnityUtil.FindChild(item.transform, "name").GetComponent<UILabel>();

            Color c = player.GetStatusColor();
            // Label shows the server name, a space and the player level, tinted with the server
            // status colour.
            name.text = player.GetServerName() + " " + player.GetPlayerLevel();
            name.color = c;

            UIEventListener.Get(item).onClick = delegate(GameObject o)
            {
                StateLogin.Instance.curLoginPlayer = player;
                UILogin.Instance.RefreshServer();
                // Cleanup destroys this window after the choice has been passed to UILogin.
                Cleanup();
            };
        }

        lastGrid.Reposition();
        lastScroll.ResetPosition();
        lastScroll.RestrictWithinBounds(true);
    }

    public void RefreshAreaUI(ref LoginServer_Player_Messages.GetAreasReply areaReply)
    {
        NGUITools.DestroyChildren(areaGrid.gameObject.transform);
        // Areas are cloned from the last index down, so the reply's last area is created first.
        for (int i = areaReply.AreasLength - 1; i >= 0; i--)
        {
            LoginServer_Player_Messages.AreaInfo info = areaReply.Areas(i).Value;

            GameObject item = GameObject.Instantiate(AreaItemTmp) as GameObject;
            item.SetActive(true);
            item.transform.SetParent(areaGrid.gameObject.transform);
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero;

            UILabel name = UnityUtil.FindChild(item.transform, "label").GetComponent<UILabel>();
            // The area name is wrapped in the BtnHei colour code and the closing code E.
            name.text = LangTable.BtnHei + info.AreaName + LangTable.E;

            UIEventListener.Get(item).onClick = delegate(GameObject o)
            {
                // Sends only when no server request is pending; the servers reply resets the flag.
                if (mGetServersReturn)
                {
                    mGetServersReturn = false;
                    AG_TcpManager.Singleton.SendGetGameServers(info.AreaID);
                }                
            };
        }

        areaGrid.Reposition();
        areaScroll.ResetPosition();
        areaScroll.RestrictWithinBounds(true);
    }

    public void RefreshServersUI(ref LoginServer_Player_Messages.GetGameServersReply serversReply)
    {
        NGUITools.DestroyChildren(serverGrid.gameObject.transform);
        for (int i = serversReply.ServersLength - 1; i >= 0; i--)
        {
            LoginServer_Player_Messages.GameServerInfo info = serversReply.Servers(i).Value;

            GameObject item = GameObject.Instantiate(ServerItemTmp) as GameObject;
            item.SetActive(true);
            item.transform.SetParent(serverGrid.gameObject.transform);
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero;

            UILabel name = UnityUtil.FindChild(item.transform, "name").GetComponent<UILabel>();

            // A fresh PlayState that holds only the server id, name and status, from which the
            // status colour and text are read.
            PlayState player = new PlayState();
            player.sid = info.ServerID;
            player.sname = info.ServerName;
            player.state = info.ServerStatus;

            Color c = player.GetStatusColor();
            // Server entries show the status text, while recent logins show the player level.
            name.text = player.GetServerName() + " " + player.GetStatusStr();
            name.color = c;

            UIEventListener.Get(item).onClick = delegate(GameObject o)
            {
                StateLogin.Instance.curLoginPlayer = player;
                UILogin.Instance.RefreshServer();
                Cleanup();
            };
        }

        serverGrid.Reposition();
        serverScroll.ResetPosition();
        serverScroll.RestrictWithinBounds(true);
    }

    #endregion

    #region 以下为关联事件react

    /// <summary>
    /// 关联事件
    /// </summary>
    public override void AttachEvent()
    {
        base.AttachEvent();

        // Area and server replies arrive through OnPropertyChanged.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyChanged);

        AddChildMouseClickEvent("Close", OnClose);
    }


    void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.Msg_G_GetAreaReply:      // 获取区域列表
                {
                    LoginServer_Player_Messages.GetAreasReply areaReply = (LoginServer_Player_Messages.GetAreasReply)eventObj;// 区域列表
                    RefreshAreaUI(ref areaReply);
                    // 默认选中最后一个区域
                    LoginServer_Player_Messages.AreaInfo info = areaReply.Areas(areaReply.AreasLength - 1).Value;
                    if (mGetServersReturn)
                    {
                        mGetServersReturn = false;
                        AG_TcpManager.Singleton.SendGetGameServers(info.AreaID); 
                    }
                }
                break;
            case NetworkConfig.Msg_G_GetGameServersReply:      // 获取区域内服务器列表
                {
                    // Reset before rebuilding, so area clicks can send a new request.
                    mGetServersReturn = true;
                    LoginServer_Player_Messages.GetGameServersReply serversReply = (LoginServer_Player_Messages.GetGameServersReply)eventObj;// 服务器列表
                    RefreshServersUI(ref serversReply);
                }
                break;
        }
    }

    public void OnClose(object sender, EventArgs e)
    {
        // Closing only destroys the window; curLoginPlayer keeps its value.
        Cleanup();
    }

    #endregion
}
