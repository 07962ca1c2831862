/*
 * Runs the party search window. The player enters a number, OnSearchButton sends a find-room
 * request, and the PartyFindRoomReply handler fills in and shows the result panel. roomPlayerId
 * and AvailableTime are kept from the latest successful reply. OnUpdate redraws the remaining-time
 * line each frame while the panel is visible, and the request button uses roomPlayerId to ask for
 * that room's info. Every failed reply hides the panel, so its visibility marks whether the stored
 * player ID belongs to a current result.
 */
using System;
using UnityEngine;

/// <summary>
/// 派对查找界面
/// </summary>
public class UI_PartyNumberAlert : UIWindow
{
#region 成员变量
    /// <summary>
    /// Player ID from the last successful find, read only by OnrequestBtn.
    /// </summary>
    uint roomPlayerId;
    /// <summary>
    /// Time value from the last successful find, passed to PropStatic.GetDiffTimeStr on every frame
    /// the panel is shown.
    /// </summary>
    ulong AvailableTime;

    private static UI_PartyNumberAlert _instance;

    private UILabel titleLabel;
    private UILabel NumTitleLab;
    private UILabel searchBtnLab;
    private UIInput numInput;
    private UILabel infomationTitle;
    private GameObject PlayerInfoObj;
    private UILabel infoLab1;
    private UILabel infoLab2;
    private UILabel infoLab3;
    private UILabel infoLab4;
    private UILabel requestLab;
#endregion

	public UI_PartyNumberAlert()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy();
            _instance = null;
        }
    }

    public static UI_PartyNumberAlert GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_PartyNumberAlert LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PartyNumberAlert>("Prefabs/UI/Party/UI_PartyNumberAlert.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()	
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        NumTitleLab = FindChildComponent<UILabel>("NumTitleLab");
        searchBtnLab = FindChildComponent<UILabel>("searchBtnLab");
        numInput = FindChildComponent<UIInput>("numInput");
        infomationTitle = FindChildComponent<UILabel>("infomationTitle");
        PlayerInfoObj = FindChild("PlayerInfoObj");
        infoLab1 = FindChildComponent<UILabel>("infoLab1");
        infoLab2 = FindChildComponent<UILabel>("infoLab2");
        infoLab3 = FindChildComponent<UILabel>("infoLab3");
        infoLab4 = FindChildComponent<UILabel>("infoLab4");
        infoLab4.text = string.Empty;
        // The result panel starts hidden until a find succeeds.
        PlayerInfoObj.SetActive(false);
        requestLab = FindChildComponent<UILabel>("requestLab");

        titleLabel.text = TableManager.LangTable.GetLang(822);
        NumTitleLab.text = TableManager.LangTable.GetLang(828);
        searchBtnLab.text = TableManager.LangTable.GetLang(829);
        numInput.defaultText = string.Empty;
        infomationTitle.text = TableManager.LangTable.GetLang(830);
        requestLab.text = TableManager.LangTable.GetLang(831);
    }

    /// <summary>
    /// Runs per frame and rebuilds the text each time, so the remaining time stays current while
    /// the panel is visible.
    /// </summary>
    public override void OnUpdate()
    {
        if (PlayerInfoObj.activeSelf)
        {
            string timeStr = PropStatic.GetDiffTimeStr(AvailableTime);
            // The bracketed hex prefix is an NGUI color tag applied to the label text.
            infoLab3.text =  "[f7ecd4]" + TableManager.LangTable.GetLang(832, timeStr);
        }
    }

    public override void AttachEvent()
    {
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
        AddChildMouseClickEvent("SearchButton", OnSearchButton);
        AddChildMouseClickEvent("requestBtn", OnrequestBtn);
    }

    private void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.PartyFindRoomReply:
                {
                    GameServer_Player_Messages.PartyFindRoomReply reply = (GameServer_Player_Messages.PartyFindRoomReply)eventObj;

                    //查找成功
                    if (reply.RetCode == 0)
                    {
                        // The found player's ID is stored before the panel is shown, so the
                        // request button has a target.
                        roomPlayerId = reply.PlayerID;
                        PlayerInfoObj.SetActive(true);
                        infoLab1.text =  "[f7ecd4]" + TableManager.LangTable.GetLang(833, reply.Nickname);
                        infoLab2.text = "[f7ecd4]" + TableManager.LangTable.GetLang(834, reply.Seats, reply.MaxSeats);
                        AvailableTime = reply.AvailableTime;
                    }
                    else if (reply.RetCode == 816)
                    {
                        // Return codes 816 and 817 each hide the panel and show their own HUD
                        // message for 1.5 seconds; any other nonzero code hides the panel and logs
                        // the code.
                        PlayerInfoObj.SetActive(false);
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(836), 1.5f);
                    }
                    else if (reply.RetCode == 817)
                    {
                        PlayerInfoObj.SetActive(false);
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(878), 1.5f);
                    }
                    else
                    {
                        PlayerInfoObj.SetActive(false);
                        Debug.LogError("PartyFindRoomReply Error: " + reply.RetCode);
                    }
                }
                break;
        }
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// Sends only when the input parses as a uint above zero. For example "25" sends 25, while "",
    /// "0", "-5" or "abc" send nothing and show no message.
    /// </summary>
    public void OnSearchButton(object sender, EventArgs e)
    {
        uint number;
        if (!string.IsNullOrEmpty(numInput.value) && uint.TryParse(numInput.value, out number) && number > 0)
        {
            AG_TcpManager.Singleton.SendPartyFindRoom(number);
        }
    }

    public void OnrequestBtn(object sender, EventArgs e)
    {
        // Panel visibility stands for a valid search result; without one a HUD message is shown
        // instead of a request.
        if (PlayerInfoObj.activeSelf)
        {
            AG_TcpManager.Singleton.SendPartyGetRoomInfo(roomPlayerId);
        }
        else
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(835), 1.5f);
        }
    }
}
