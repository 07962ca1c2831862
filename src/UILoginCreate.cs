/*
 * Runs the character creation screen, where the player picks one of five head icons and a nickname
 * and the choice goes to the game server. OnInit fills in a random nickname from ChildNameTable,
 * wires the icon clicks and shows the first icon's large portrait. Picking another icon slides the
 * portrait panel out to the left; FinishedLeft swaps the image and slides it back in from the
 * right. OnCreatePlayer stores the nickname and avatar in PropStatic.userInfo and sends the create
 * request. OnPropertyChanged handles the create reply, asks for player info on success and enters
 * StateGame when that info arrives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameServer_Player_Messages;
using Hash = System.Collections.Hashtable;

public class UILoginCreate : UIWindow
{
    /// <summary>
    /// Points at the one loaded window; LoadSelf sets it and Cleanup or OnDestroy clears it.
    /// </summary>
    public static UILoginCreate Instance = null;

    private UISprite CreateBtnSpr;
    private UIInput NameInput;
    private UILabel CLabel;

    /// <summary>
    /// Selection frame of the chosen icon, hidden again when another icon is picked.
    /// </summary>
    private GameObject lastBg = null;
    /// <summary>
    /// URL of the chosen head icon, such as HeadIcon/11.png; it becomes the Avatar sent to the
    /// server.
    /// </summary>
    private string mCurAvatar;
    private ShowNetImage HeroHead;
    private UILabel NameExitsTip;
    private GameObject self;

    /// <summary>
    /// Name suffixes filled in OnInit, 52 in all, sometimes appended to English names.
    /// </summary>
    List<string> extNames = new List<string>();

    public UILoginCreate()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (Instance != null)
        {
            Instance.Destroy(true, true);
            Instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Clears Instance only while it still points at this window, so destroying an older copy
        // does not drop a newer one.
        if (Instance == this)
            Instance = null;
    }

    public static UILoginCreate LoadSelf()
    {
        if (Instance == null)
        {
            // Loads the prefab only when no instance exists, so repeated calls reuse the open
            // window.
            Instance = UIManager.Singleton.LoadUI<UILoginCreate>("Prefabs/UI/UILoginCreate.prefab", false, false);
        }
        return Instance;
    }

	public override void OnInit()
	{
        // Uppercase letters go in first, so indexes 0 to 25 hold .A to .Z and 26 to 51 hold .a to
        // .z.
        for (char i = 'A'; i <= 'Z'; ++i)
        {
            extNames.Add("." + i);
        }

        for (char i = 'a'; i <= 'z'; ++i)
        {
            extNames.Add("." + i);
        }

        self = this.FindChild("GameObject");
        CreateBtnSpr = FindChildComponent<UISprite>("CreateBtn");

        // The panel's resting position; leftPos and rightPos lie 420 units to either side and
        // serve as the slide-out and slide-in points. For a resting x of 0 they are -420 and 420.
        selfPos = self.transform.localPosition;
        leftPos = new Vector3(selfPos.x - 420, selfPos.y, selfPos.z);
        rightPos = new Vector3(selfPos.x + 420, selfPos.y, selfPos.z);

        NameExitsTip = FindChildComponent<UILabel>("NameExitsTip");
        NameExitsTip.text = string.Empty;
        HeroHead = FindChildComponent<ShowNetImage>("Hero");

        NameInput = FindChildComponent<UIInput>("NameInput");

        int r = UnityEngine.Random.Range(0, TableManager.ChildNameTable.nameList.Count - 1);
        // CN uses the Chinese name; any other language uses the English name, sometimes with a
        // suffix.
        if (LangTable.CurLang.Equals("CN"))
        {
            NameInput.value = TableManager.ChildNameTable.nameList[r].PlayerChinese;
        }
        else
        {
            string playerEnglish = TableManager.ChildNameTable.nameList[r].PlayerEnglish;

            // Range(0, 2) returns 0 or 1, so a suffix such as .Q is added about half the time.
            int isExtName = UnityEngine.Random.Range(0, 2);
            if (isExtName == 1)
            {
                r = UnityEngine.Random.Range(0, extNames.Count - 1);
                NameInput.value = playerEnglish + extNames[r];
            }
            else
            {
                NameInput.value = playerEnglish;
            }
        }

        CLabel = FindChildComponent<UILabel>("CLabel");
        CLabel.text = TableManager.LangTable.ColorLang(LangKey.UILogin_Create, LangTable.BtnHei);

        // Wires the five slots Item1 to Item5; slot 1 starts selected and its icon supplies the
        // first portrait.
        for (int i = 1; i <= 5; ++i)
        {
            string iconPath = "Item" + i;
            GameObject item = this.FindChild(iconPath);
            GameObject bg = this.FindChild("selectBg", item);
            // The prefab's icons show the head icons 11 to 15; a blank prefab's icons name none.
            ShowNetImage icon = this.FindChild("icon", item).GetComponent<ShowNetImage>();
            if (string.IsNullOrEmpty(icon.URL)) icon.URL = "HeadIcon/" + (10 + i) + ".png";

            if (i == 1)
            {
                bg.SetActive(true);
                lastBg = bg;

                mCurAvatar = this.FindChild("icon", item).GetComponent<ShowNetImage>().URL;
                // The portrait path swaps the HeadIcon folder for CreatePlayer, so HeadIcon/11.png
                // shows CreatePlayer/11.png.
                HeroHead.StartCorTexture(mCurAvatar.Replace("HeadIcon", "CreatePlayer"));
            }
            else
            {
                bg.SetActive(false);
            }

            // Each handler captures its own item and bg, because both are declared inside the
            // loop.
            UIWindow.AddMouseClickEvent(item, (object sender, EventArgs e) =>
            {
                // Ignored while a slide is running or when the already selected icon is clicked
                // again.
                if (flag || lastBg == bg)
                    return;

                if (lastBg != null)
                    lastBg.SetActive(false);

                bg.SetActive(true);
                lastBg = bg;

                // mCurAvatar changes at once, but the portrait only updates in FinishedLeft after
                // the slide-out.
                mCurAvatar = this.FindChild("icon", item).GetComponent<ShowNetImage>().URL;

                // 播放特效位置、重置球员
                TweenPosition tweenPos = TweenPosition.Begin(self, 0.1f, leftPos);
                tweenPos.SetOnFinished(this.FinishedLeft);
                flag = true;
            });
        }
	}


    /// <summary>
    /// True from the start of a slide-out until FinishedLeft; the icon click handlers return early
    /// while it is set.
    /// </summary>
    private bool flag = false;
    private Vector3 selfPos;
    private Vector3 leftPos;
    private Vector3 rightPos;

    /// <summary>
    /// Tween callback once the panel reaches leftPos. It loads the new portrait, jumps the panel to
    /// rightPos and slides it back to selfPos, so the old hero leaves to the left and the new one
    /// enters from the right. The flag is cleared first, so clicks are accepted again during the
    /// 0.1 s return.
    /// </summary>
    private void FinishedLeft()
    {
        flag = false;

        HeroHead.StartCorTexture(mCurAvatar.Replace("HeadIcon", "CreatePlayer"));
        self.transform.localPosition = rightPos;
        TweenPosition tweenPos = TweenPosition.Begin(self, 0.1f, selfPos);
    }

	public override void AttachEvent()
	{
		base.AttachEvent();

        AddChildMouseClickEvent("CreateBtn", OnCreatePlayer);
        EventDelegate.Add(NameInput.onChange, OnNameInputChange);
        AddChildMouseClickEvent("ChangeName", OnChangeName);

        // Server replies reach this window through OnPropertyChanged, registered for UI property
        // notifications.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyChanged);
	}

    /// <summary>
    /// Set when a create request is sent and cleared by every failed reply; after a success it
    /// stays set.
    /// </summary>
    private bool isClickCreate = false;

	void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
	{
		switch (eventType)
		{
            case NetworkConfig.Msg_G_CreatePlayerReply:          // 创建角色
                {
                    CreatePlayerReply cpReply = (CreatePlayerReply)eventObj;
                    // On success the waiting indicator stays up until the player info reply hides
                    // it.
                    if (cpReply.RetCode == 0)
                    {
                        mIsFirst = true;

                        UserInfo info = PropStatic.userInfo;
                        // Tracking reads userInfo.Nickname, which OnCreatePlayer set just before
                        // sending.
                        PlatformSDKManager.GInstance.CreateRoleTracking(info.ServerID.ToString(), ClientNet.userid.ToString(), info.Nickname);
                        // 初始化玩家信息
                        AG_TcpManager.Singleton.SendGetPlayerInfo(ClientNet.userid);
                    }
                    else if (cpReply.RetCode == (ulong)ErrorNo.USER_ALREADY_EXIST)
                    {
                        // Every failure path hides the waiting indicator, allows creating again
                        // and restores the button to white.
                        UICWaiting.HideWaiting();
                        isClickCreate = false;
                        CreateBtnSpr.color = new Color(1, 1, 1, 1);
                        Debug.LogError("玩家在该服务器已有角色");
                    }
                    else if (cpReply.RetCode == (ulong)ErrorNo.USER_NICKNAME_EXIST)
                    {
                        UICWaiting.HideWaiting();
                        isClickCreate = false;
                        CreateBtnSpr.color = new Color(1, 1, 1, 1);
                        // Only the taken-nickname case shows the player a message, for 1.5
                        // seconds.
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UILogin_UserExist), 1.5f, true);
                        Debug.Log("昵称已存在");
                    }
                    else
                    {
                        UICWaiting.HideWaiting();
                        isClickCreate = false;
                        CreateBtnSpr.color = new Color(1, 1, 1, 1);
                        Debug.LogError("ErrorCode: " + cpReply.RetCode);
                    }
                }
                break;

            case NetworkConfig.Msg_G_GetPlayerInfoReply:          // 初始化数据
                {
                    GetPlayerInfoReply baseInfoReply = (GetPlayerInfoReply)eventObj;
                    // The waiting indicator is hidden whatever the RetCode.
                    UICWaiting.HideWaiting();
                    if (baseInfoReply.RetCode == 0)
                    {
                        GameServer_Player_Messages.PlayerInfo info = baseInfoReply.Player.Value;

                        PropStatic.UpdateUserInfo(ref info);

                        // Switches to StateGame only when it is not already the current state.
                        if (MainGame.Singleton.CurrentState != StateGame.Instance)
                        {
                            MainGame.Singleton.TranslateTo(StateGame.Instance);
                        }
                    }
                    else if (baseInfoReply.RetCode == (ulong)ErrorNo.USER_NOT_EXIST)
                    {
                        Debug.LogError("用户不存在");
                    }
                }
                break;
		}
	}

    private void HideTip()
    {
        NameExitsTip.text = string.Empty;
    }

    /// <summary>
    /// Static, so it outlives this window; set true only after the server accepts a new player.
    /// </summary>
    public static bool mIsFirst = false;

    public void OnCreatePlayer(object sender, EventArgs e)
    {
        // Repeated clicks are ignored until a failed reply resets isClickCreate.
        if (isClickCreate)
            return;

        UICWaiting.ShowWaiting();
        isClickCreate = true;
        // A black button marks the request as pending; the failure paths set it back to white.
        CreateBtnSpr.color = new Color(0, 0, 0, 1);

        // Whatever is in the input box is sent, including text typed over the generated name.
        PropStatic.userInfo.Nickname = NameInput.value;
        PropStatic.userInfo.Avatar = mCurAvatar;

        AG_TcpManager.Singleton.SendCreatePlayer(PropStatic.userInfo.Avatar, PropStatic.userInfo.Nickname);
    }

    public void OnChangeName(object sender, EventArgs e)
    {
        // Same name choice as in OnInit.
        int r = UnityEngine.Random.Range(0, TableManager.ChildNameTable.nameList.Count - 1);
        if (LangTable.CurLang.Equals("CN"))
        {
            NameInput.value = TableManager.ChildNameTable.nameList[r].PlayerChinese;
        }
        else
        {
            string playerEnglish = TableManager.ChildNameTable.nameList[r].PlayerEnglish;

            int isExtName = UnityEngine.Random.Range(0, 2);
            if (isExtName == 1)
            {
                r = UnityEngine.Random.Range(0, extNames.Count - 1);
                NameInput.value = playerEnglish + extNames[r];
            }
            else
            {
                NameInput.value = playerEnglish;
            }
        }
        // Also written to userInfo at once, though OnCreatePlayer writes the input value again
        // when sending.
        PropStatic.userInfo.Nickname = NameInput.value;
    }

    public void OnNameInputChange()
    {

    }
}
