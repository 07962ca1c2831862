/*
 * Runs the chat window, which has three channel toggles, a message list and a send box. Selecting
 * a toggle sets channel and restyles the tab labels; for local or guild chat it also asks the
 * server for history. The history reply arrives through OnPropertyNetChanged, which rebuilds the
 * list from the message, copies the newest line into the main or alliance window's talk label, and
 * scrolls toward the bottom. AddChat appends one message row using the same row layout and scroll
 * arithmetic. OnSendBtn sends the input text on the local and guild channels only, and a static
 * field holds the single live instance.
 */
using System;
using GameServer_Player_Messages;
using GameServer_Player_Enums;
using UnityEngine;
using Object = UnityEngine.Object;

public class UI_Chat : UIWindow
{
    /// <summary>
    /// Both Cleanup and OnDestroy clear this, so LoadSelf sees either a live window or null.
    /// </summary>
    static UI_Chat _instance = null;
    UILabel titleLabel;
    UIInput input;
    UILabel inputLab;
    UILabel SendLab;
    public UIToggle LocalChat;
    public UIToggle GuildChat;
    public UIToggle ServerChat;
    UILabel LocalLab;
    UILabel GuildLab;
    UILabel ServerLab;

    UIScrollView ScrollView;
    UIGrid m_grid;
    GameObject ChatTmp;
    /// <summary>
    /// The scroll view's position at init. Every scroll target is an offset from it, so it is read
    /// before any scrolling happens.
    /// </summary>
    Vector3 m_startPos;

    /// <summary>
    /// 0 is local, 1 is guild and 2 is server, as set by OnSelect; OnSendBtn sends only on 0 and 1.
    /// </summary>
    public ushort channel;

    public UI_Chat()
    {
        this.WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_Chat GetInstance()
    {
        return _instance;
    }

    public static UI_Chat LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_Chat>("Prefabs/UI/UI_Chat.prefab", false, false);
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        inputLab = FindChildComponent<UILabel>("inputLab");
        SendLab = FindChildComponent<UILabel>("SendLab");
        LocalChat = FindChildComponent<UIToggle>("LocalChat");
        GuildChat = FindChildComponent<UIToggle>("GuildChat");
        ServerChat = FindChildComponent<UIToggle>("ServerChat");
        // All three toggles share OnSelect, which tells them apart through UIToggle.current.
        EventDelegate.Add(LocalChat.onChange, OnSelect);
        EventDelegate.Add(GuildChat.onChange, OnSelect);
        EventDelegate.Add(ServerChat.onChange, OnSelect);
        LocalLab = FindChildComponent<UILabel>("LocalLab");
        GuildLab = FindChildComponent<UILabel>("GuildLab");
        ServerLab = FindChildComponent<UILabel>("ServerLab");
        input = FindChildComponent<UIInput>("input");
        ScrollView = FindChildComponent<UIScrollView>("ScrollView");
        m_startPos = ScrollView.transform.localPosition;
        m_grid = FindChildComponent<UIGrid>("m_grid");
        ChatTmp = FindChild("ChatTmp");
        ChatTmp.SetActive(false);
        // The labels get their text once here; OnSelect recolours them later.
        InitUI();
    }

    void OnSelect()
    {
        // onChange also fires for the toggle being switched off. Acting only when value is true
        // keeps each switch from running this logic twice.
        if (UIToggle.current.value)
        {
            if (UIToggle.current == LocalChat)
            {
                ScrollView.gameObject.SetActive(true);
                channel = 0;              
                AG_TcpManager.Singleton.SendChatGetHistory(0,0);
                LocalLab.text = TableManager.LangTable.ColorLang(571, LangTable.BtnHei);
                GuildLab.text = TableManager.LangTable.ColorLang(572, LangTable.BtnHui);
                ServerLab.text = TableManager.LangTable.ColorLang(573, LangTable.BtnHui);
            }
            else if (UIToggle.current == GuildChat)
            {
                ScrollView.gameObject.SetActive(true);
                // Guild history replaces the list, so old rows are removed before the request.
                // With no guild the list is hidden and no request is sent.
                NGUITools.DestroyChildren(m_grid.gameObject.transform);
                channel = 1;
                if (PropStatic.userInfo.GuildID <= 0)
                {
                    ScrollView.gameObject.SetActive(false);
                }
                else
                {
                    AG_TcpManager.Singleton.SendChatGetHistory(0,1);
                }
                LocalLab.text = TableManager.LangTable.ColorLang(571, LangTable.BtnHui);
                GuildLab.text = TableManager.LangTable.ColorLang(572, LangTable.BtnHei);
                ServerLab.text = TableManager.LangTable.ColorLang(573, LangTable.BtnHui);
            }
            else if (UIToggle.current == ServerChat)
            {
                // The server channel hides the list and asks for no history.
                ScrollView.gameObject.SetActive(false);
                channel = 2;
                LocalLab.text = TableManager.LangTable.ColorLang(571, LangTable.BtnHui);
                GuildLab.text = TableManager.LangTable.ColorLang(572, LangTable.BtnHui);
                ServerLab.text = TableManager.LangTable.ColorLang(573, LangTable.BtnHei);
            }
        }
    }

    void InitUI()
    {
        titleLabel.text = TableManager.LangTable.ColorLang(570, LangTable.TitleLiang);
        inputLab.text = TableManager.LangTable.GetLang(750);
        LocalLab.text = TableManager.LangTable.ColorLang(571, LangTable.BtnHei);
        GuildLab.text = TableManager.LangTable.ColorLang(572, LangTable.BtnHei);
        ServerLab.text = TableManager.LangTable.ColorLang(573, LangTable.BtnHei);
        SendLab.text = TableManager.LangTable.ColorLang(574, LangTable.BtnHei);
    }    

    public override void AttachEvent()
    {
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
        AddChildMouseClickEvent("SendBtn", OnSendBtn);
    }

    void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject objj, object eventObj)
    {
        // Only history replies are handled; every other property notification is ignored.
        if (NetworkConfig.ChatGetHistoryReply != eventType)
        {
            return;
        }
        ChatGetHistoryReply msg = (ChatGetHistoryReply)eventObj;
        if (msg.RetCode == (int)ErrorCode.Success)
        {
            // A reply that arrives while the window is hidden makes it visible.
            if (!IsVisiable())
            {
                ShowWindow();
            }
            // The scroll offset leaves seven rows in view. 10 messages give (10 - 7) * 108 + 54 =
            // 378. 5 messages give -162, which is clamped to 0 before scrolling.
            int ShowLen = msg.ChatLength - 7;
            int moveLen = ShowLen * 108 + 54;
            NGUITools.DestroyChildren(m_grid.gameObject.transform);
            for (int i = 0; i < msg.ChatLength; i++)
            {
                // At most 100 rows are built. Past that, the offset is fixed at 93 rows, which
                // gives 93 * 108 + 54 = 10098.
                if (i >= 100)
                {
                    ShowLen = 93;
                    moveLen = ShowLen * 108 + 54;
                    break;
                }
                GameServer_Player_Messages.ChatInfo info = (GameServer_Player_Messages.ChatInfo)msg.Chat(i);
                // The last row built, at index 99 or the final message, also becomes the talk
                // line: in the main window for local chat, or in the alliance window for guild
                // chat, when that window exists.
                if (i == 99 || i == msg.ChatLength - 1)
                {
                    if (msg.Channel == (int)ChatChannel.local && UIMain.GetInstance() != null)
                    {
                        UIMain.GetInstance().TalkLabel.text = "[ffb844]" + info.NickName + "[-]: [fef3bb]" + info.ChatText + "[-]";
                    }
                    else if (msg.Channel == (int)ChatChannel.guild && UI_AllianceMain.GetInstance() != null)
                    {
                        UI_AllianceMain.GetInstance().TalkLabel.text = "[ffb844]" + info.NickName + "[-]: [fef3bb]" + info.ChatText + "[-]";
                    }
                }              
                GameObject SignsObj = (GameObject)Object.Instantiate(ChatTmp);
                SignsObj.SetActive(true);
                SignsObj.transform.SetParent(this.m_grid.gameObject.transform);
                SignsObj.transform.localScale = new Vector3(1, 1, 1);
                SignsObj.transform.localPosition = new Vector3(0, 0, 0);
                UISprite VipPic = this.FindChildComponent<UISprite>("VipPic", SignsObj);
                UISprite TitlePic = this.FindChildComponent<UISprite>("TitlePic", SignsObj);
                UILabel NameLab = this.FindChildComponent<UILabel>("NameLab", SignsObj);
                UILabel TimeLab = this.FindChildComponent<UILabel>("TimeLab", SignsObj);
                UILabel ChatLab = this.FindChildComponent<UILabel>("ChatLab", SignsObj);
                // A known title shows its icon and clears the VIP badge. Otherwise a VIP level
                // above zero shows the sprite named vip plus that level, and both sprites stay
                // blank at level zero.
                if (TableManager.titleTable.dic.ContainsKey((int)info.Title))
                {
                    TitleConfig titleCfg = TableManager.titleTable.dic[(int)info.Title];
                    TitlePic.spriteName = titleCfg.Icon;
                    VipPic.spriteName = string.Empty;
                }
                else
                {
                    TitlePic.spriteName = string.Empty;
                    if (info.VIP > 0)
                    {
                        VipPic.spriteName = "vip" + info.VIP;
                        TitlePic.spriteName = string.Empty;
                    }
                    else
                    {
                        VipPic.spriteName = string.Empty;
                    }
                }
                // Copied into a local on each iteration, so each name's click handler opens the
                // profile of that row's own sender.
                uint otherPlayerId = info.PlayerID;
                UIWindow.AddMouseClickEvent(NameLab.gameObject, delegate(object o, System.EventArgs e)
                {
                    UI_PlayerOtherInfo.LoadSelf(otherPlayerId).HideWindow();
                });
                NameLab.text = "[ffb844][u]" + info.NickName + "[/u][-]";
                TimeLab.text = "[ffb844]" + PropStatic.GetShortTimeStr(info.ChatTime) + "[-]";
                ChatLab.text = "[fef3bb]" + info.ChatText + "[-]";
            }
            m_grid.Reposition();
            // Positions are recomputed after Reposition has laid out the rebuilt rows; the spring
            // then moves the view to the start position raised by moveLen.
            ScrollView.ResetPosition();
            moveLen = moveLen > 0 ? moveLen : 0;
            // int.MaxValue is passed as the spring strength, and the target differs from
            // m_startPos only in y.
            SpringPanel.Begin(ScrollView.gameObject, new Vector3(m_startPos.x, m_startPos.y + moveLen, m_startPos.z), int.MaxValue);
        }
        else
        {
            Debug.LogError("ChatGetHistoryRepl Error: " + msg.RetCode);
        }
    }

    /// <summary>
    /// Appends one row without clearing or capping the list. The scroll offset counts every grid
    /// child: 12 rows give (12 - 7) * 108 + 54 = 594, and 7 rows or fewer clamp to 0.
    /// </summary>
    public void AddChat(ref GameServer_Player_Messages.ChatInfo info)
    {
        GameObject SignsObj = (GameObject)Object.Instantiate(ChatTmp);
        SignsObj.SetActive(true);
        SignsObj.transform.SetParent(this.m_grid.gameObject.transform);
        SignsObj.transform.localScale = new Vector3(1, 1, 1);
        SignsObj.transform.localPosition = new Vector3(0, 0, 0);
        UISprite VipPic = this.FindChildComponent<UISprite>("VipPic", SignsObj);
        UISprite TitlePic = this.FindChildComponent<UISprite>("TitlePic", SignsObj);
        UILabel NameLab = this.FindChildComponent<UILabel>("NameLab", SignsObj);
        UILabel TimeLab = this.FindChildComponent<UILabel>("TimeLab", SignsObj);
        UILabel ChatLab = this.FindChildComponent<UILabel>("ChatLab", SignsObj);
        if (TableManager.titleTable.dic.ContainsKey((int) info.Title))
        {
            TitleConfig titleCfg = TableManager.titleTable.dic[(int) info.Title];
            TitlePic.spriteName = titleCfg.Icon;
            VipPic.spriteName = string.Empty;
        }
        else
        {
            TitlePic.spriteName = string.Empty;
            if (info.VIP > 0)
            {
                VipPic.spriteName = "vip" + info.VIP;
                TitlePic.spriteName = string.Empty;
            }
            else
            {
                VipPic.spriteName = string.Empty;
            }
        } 
        NameLab.text = "[ffb844][u]" + info.NickName + "[/u][-]";
        TimeLab.text = "[ffb844]" + PropStatic.GetShortTimeStr(info.ChatTime) + "[-]";
        ChatLab.text = "[fef3bb]" + info.ChatText + "[-]";
        uint otherPlayerId = info.PlayerID;
        UIWindow.AddMouseClickEvent(NameLab.gameObject, delegate(object o, System.EventArgs e)
        {
            UI_PlayerOtherInfo.LoadSelf(otherPlayerId).HideWindow();
        });
        m_grid.Reposition();
        ScrollView.ResetPosition();
        int len = this.m_grid.gameObject.transform.childCount - 7;
        int ScrollViewLen = len * 108 + 54;
        ScrollViewLen = ScrollViewLen > 0 ? ScrollViewLen : 0;
        SpringPanel.Begin(ScrollView.gameObject, new Vector3(m_startPos.x, m_startPos.y + ScrollViewLen, m_startPos.z), int.MaxValue);
    }

    public void OnSendBtn(object sender, EventArgs e)
    {
        if (channel == 0)
        {
            // Empty input is not sent and is left as it is; after a send the box is cleared.
            if (!string.IsNullOrEmpty(input.value))
            {
                AG_TcpManager.Singleton.SendChatSend(channel, input.value);                
                input.value = string.Empty;
            }            
        }
        else if (channel == 1)
        {
            // Guild messages also require a guild. The server channel 2 has no branch, so nothing
            // is sent on it.
            if (!string.IsNullOrEmpty(input.value) && PropStatic.userInfo.GuildID > 0)
            {
                AG_TcpManager.Singleton.SendChatSend(channel, input.value);
                input.value = string.Empty;
            }
        }
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
