/*
 * Shows who holds one palace room and lets the player worship them, browsing several holders as a
 * sliding carousel. LoadSelf loads the window hidden and requests the room's list. UI_PalaceMain
 * receives the PalaceGetListReply, shows this window and calls RefreshUI, which copies the players
 * into plist and resets the carousel to the first entry. Left and right clicks tween palacePic
 * out, swap its content through SetCurPic and tween it back, with flag blocking clicks during the
 * outgoing slide. A worship click sends the request, and the reply handled in UI_PalaceMain asks
 * for the list again.
 */
using GameServer_Player_Messages;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_PalaceInfo : UIWindow
{
    /// <summary>
    /// Copy of one player entry from the reply, kept in plist for SetCurPic and the click handlers
    /// after RefreshUI returns.
    /// </summary>
    public class PalaceObj
    {
        public UInt32 ServerID;
        public string ServerName;
        public UInt32 PlayerID;
        public string Nickname;
        public string Avatar;
        public UInt64 Worships;
    }

    #region MemberVariables

    private static UI_PalaceInfo _instance;
    private GameObject palacePic;
    private GameObject palaceMask;
    private GameObject MoBaiBtn;
    private GameObject MoBaiResult;
    private UILabel sayLab;
    private UISprite titlePic;
    private ShowNetImage palaceImage;
    private ShowNetImage palaceHead;

    /// <summary>
    /// Holders of the room in reply order; curIndex indexes into it and is only used while the list
    /// is non-empty.
    /// </summary>
    List<PalaceObj> plist = new List<PalaceObj>();

    GameObject self;

    /// <summary>
    /// palacePic's rest position, taken in OnInit. leftPos and rightPos sit 420 units to either
    /// side and are where the picture slides out to and back in from.
    /// </summary>
    Vector3 selfPos;
    Vector3 leftPos;
    Vector3 rightPos;

    /// <summary>
    /// True while the outgoing slide runs; OnLeftPic and OnRightPic ignore clicks until it is
    /// cleared.
    /// </summary>
    bool flag = false;
    int curIndex = 0;

    public uint roomId;

    #endregion

    public UI_PalaceInfo()
    {
        WindowLayer = UIManager.LayerID.main;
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

    public static UI_PalaceInfo GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// The request is sent and roomId is stored only when no instance exists. A call made while the
    /// window is already open returns it unchanged, even for another roomId. The window stays
    /// hidden until the reply arrives.
    /// </summary>
    public static UI_PalaceInfo LoadSelf(uint roomId)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI <UI_PalaceInfo>("Prefabs/UI/Palace/UI_PalaceInfo.prefab", false, false);
            AG_TcpManager.Singleton.SendPalaceGetList(roomId);
            _instance.roomId = roomId;
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        self = FindChild("palacePic");
        selfPos = self.transform.localPosition;
        leftPos = new Vector3(selfPos.x - 420, selfPos.y, selfPos.z);
        rightPos = new Vector3(selfPos.x + 420, selfPos.y, selfPos.z);
        titlePic = FindChildComponent<UISprite>("titlePic");
        

        sayLab = FindChildComponent<UILabel>("sayLab");
        palaceImage = FindChildComponent<ShowNetImage>("palacePic");
        palaceHead = FindChildComponent<ShowNetImage>("palaceHead");

        palacePic = FindChild("palacePic");
        palaceMask = FindChild("palaceMask");
        MoBaiBtn = FindChild("MoBaiBtn");
        MoBaiResult = FindChild("MoBaiResult");

        MoBaiResult.SetActive(false);
    }

    public void RefreshUI(ref PalaceGetListReply reply)
    {
        // Example: roomId 1005 selects the sprite Palace5.
        titlePic.spriteName = "Palace" + this.roomId % 1000;

        plist.Clear();
        for (int i = 0; i < reply.PlayerLength; i++)
        {
            PalaceObj obj = new PalaceObj();
            var sp = reply.Player(i).Value;
            obj.ServerID = sp.ServerID;
            obj.ServerName = sp.ServerName;
            obj.PlayerID = sp.PlayerID;
            obj.Nickname = sp.Nickname;
            obj.Avatar = sp.Avatar;
            obj.Worships = sp.Worships;

            plist.Add(obj);
        }
        // Worship 0 shows the worship button; any other value shows the result marker instead.
        if (reply.Worship == 0)
        {
            MoBaiBtn.SetActive(true);
            MoBaiResult.SetActive(false);
        }
        else
        {
            MoBaiBtn.SetActive(false);
            MoBaiResult.SetActive(true);
        }
        // A fresh list always restarts at the first holder. With no holders, the mask replaces the
        // picture and the name lines are cleared.
        if (plist.Count > 0)
        {
            palaceMask.SetActive(false);
            palacePic.SetActive(true);
            curIndex = 0;
            SetCurPic(0);

        }
        else
        {
            palaceMask.SetActive(true);
            palacePic.SetActive(false);

            UILabel MyName = FindChildComponent<UILabel>("MyName");
            UILabel MyRenQi = FindChildComponent<UILabel>("MyRenQi");
            MyName.text = string.Empty;
            MyRenQi.text = string.Empty;
        }
        UILabel bTip = FindChildComponent<UILabel>("bTip");
        UILabel MyGuanPin = FindChildComponent<UILabel>("MyGuanPin");
        UILabel MyFengLu = FindChildComponent<UILabel>("MyFengLu");
        UILabel MoBaiLab = FindChildComponent<UILabel>("MoBaiLab");

        bTip.text = TableManager.LangTable.ColorLang(LangKey.UIPalace_InfoTip, LangTable.TextBai);

        // These lines describe the local player, not a room holder: rank and diamond pay come from
        // the PlayerExpTable row for the player's level, which must exist.
        PlayerExpConfig pc = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
        string playerLvDes = TableManager.LangTable.GetLang(pc.PlayerLvDes);

        MyGuanPin.text = TableManager.LangTable.ColorLang(LangKey.UIPalace_MyGuanPin, LangTable.TextBai, playerLvDes);
        MyFengLu.text = TableManager.LangTable.ColorLang(LangKey.UIPalace_FengLu, LangTable.TextBai, pc.Diamonds);
        MoBaiLab.text = TableManager.LangTable.ColorLang(LangKey.UIPalace_MoBai, LangTable.BtnHei);
    }

    /// <summary>
    /// index must lie within plist.
    /// </summary>
    private void SetCurPic(int index)
    {
        PalaceObj obj = plist[index];
        UILabel MyName = FindChildComponent<UILabel>("MyName");
        UILabel MyRenQi = FindChildComponent<UILabel>("MyRenQi");
        MyName.text = LangTable.TextBai + obj.Nickname + "（" + PropStatic.ServerIdStr + "）" + LangTable.E;
        MyRenQi.text = TableManager.LangTable.ColorLang(LangKey.UIPalace_RenQi, LangTable.TextBai, obj.Worships);

        // Picks the title entry for the room's skin. roomId 1001 gives 20001, which is swapped to
        // 20002; 1002 gives 20001; 1003 stays 20003. If the key is missing, the picture keeps its
        // last texture.
        uint urlR = roomId % 1000 + 20000;
        if (urlR == 20002)
        {
            urlR = 20001;
        }else if (urlR == 20001)
        {
            urlR = 20002;
        }
        if (TableManager.titleTable.dic.ContainsKey((int)urlR))
        {
            TitleConfig tc = TableManager.titleTable.dic[(int)urlR];
            palaceImage.StartCorTexture(tc.Skin);
        }

        palaceHead.StartCorTexture(obj.Avatar);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("leftPic", OnLeftPic);
        AddChildMouseClickEvent("rightPic", OnRightPic);
        AddChildMouseClickEvent("MoBaiBtn", OnMoBaiBtn);
        AddChildMouseClickEvent("palacePic", OnPalacePic);
    }
    /// <summary>
    /// Opens the detail window for the holder on display; it stays hidden until UI_PalaceMain
    /// receives the matching player info reply.
    /// </summary>
    public void OnPalacePic(object sender, EventArgs e)
    {
        if (plist.Count > 0)
        {
            var obj = plist[curIndex];
            UI_PalaceInfoDetail.LoadSelf(obj.PlayerID, this.roomId).HideWindow();
        }
    }
    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// Moves to the next holder, wrapping around: with 3 holders, index 2 becomes 0. The new
    /// content is applied in FinishedLeft, after the picture has slid off to the left.
    /// </summary>
    public void OnLeftPic(object sender, EventArgs e)
    {
        if (flag || plist.Count == 0)
        {
            return;
        }
        curIndex++;
        if (curIndex >= plist.Count)
        {
            curIndex = 0;
        }
        TweenPosition tw = TweenPosition.Begin(self, 0.1f, leftPos);
        tw.SetOnFinished(FinishedLeft);
        flag = true;
    }

    /// <summary>
    /// Clears flag, fills the picture with the new holder, jumps it to the right side and slides it
    /// back to rest, so it appears to enter from the opposite side. Clicks are accepted again
    /// during this return slide.
    /// </summary>
    private void FinishedLeft()
    {
        flag = false;
        SetCurPic(curIndex);
        self.transform.localPosition = rightPos;
        TweenPosition.Begin(self, 0.1f, selfPos);
    }

    /// <summary>
    /// Moves to the previous holder, wrapping 0 to the last index, and slides the picture right;
    /// FinishedRight mirrors FinishedLeft.
    /// </summary>
    public void OnRightPic(object sender, EventArgs e)
    {
        if (flag || plist.Count == 0)
        {
            return;
        }
        curIndex--;
        if (curIndex < 0)
        {
            curIndex = plist.Count - 1;
        }
        TweenPosition tw = TweenPosition.Begin(self, 0.1f, rightPos);
        tw.SetOnFinished(FinishedRight);
        flag = true;
    }

    private void FinishedRight()
    {
        flag = false;
        SetCurPic(curIndex);
        self.transform.localPosition = leftPos;
        TweenPosition.Begin(self, 0.1f, selfPos);
    }

    /// <summary>
    /// The button is swapped for the result marker before any reply arrives. With no holders, the
    /// request uses player id 0. After the reply, the list refresh sets the final state through
    /// RefreshUI.
    /// </summary>
    public void OnMoBaiBtn(object sender, EventArgs e)
    {
        MoBaiBtn.SetActive(false);
        MoBaiResult.SetActive(true);
        if (plist.Count == 0)
        {
            AG_TcpManager.Singleton.SendPalaceWorship((uint)PropStatic.ServerId, 0);
        }
        else
        {
            var obj = plist[curIndex];
            AG_TcpManager.Singleton.SendPalaceWorship((uint)PropStatic.ServerId, obj.PlayerID);
        }
    }
}
