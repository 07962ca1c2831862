/*
 * Runs the party list screen. On init it hides the row template, sets the drag range and asks the
 * server for the party room list. RefreshUI later sets the labels by party.Staus and rebuilds one
 * clickable row per entry in PropStatic.propCollection.party.PartyRoom. Drags on the backgrounds,
 * the two waiter sprites, the hold object or any row move textureObj up and down within a clamped
 * range. Cleanup and OnDestroy both clear _instance, so LoadSelf loads the prefab again after the
 * window is destroyed by either path.
 */
using System;
using UnityEngine;

public class UI_PartyList : UIWindow
{
#region 成员变量
    private static UI_PartyList _instance;

    private UILabel HoldDescLab;
    private GameObject textureObj;
    private UILabel waiter1Lab;
    private UILabel waiter2Lab;
    private UIGrid mGrid;
    private UITexture BgTexture;
    private UITexture BgTexture1;
    private UILabel searchLab;
    private UILabel searchDesc;
    private GameObject partyItemObj;
#endregion

	public UI_PartyList()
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

    public static UI_PartyList GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_PartyList LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PartyList>("Prefabs/UI/Party/UI_PartyList.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()	
    {
        HoldDescLab = FindChildComponent<UILabel>("HoldDescLab");
        textureObj = FindChild("textureObj");
        waiter1Lab = FindChildComponent<UILabel>("waiter1Lab");
        waiter2Lab = FindChildComponent<UILabel>("waiter2Lab");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        BgTexture = FindChildComponent<UITexture>("BgTexture");
        BgTexture1 = FindChildComponent<UITexture>("BgTexture1");
        searchLab = FindChildComponent<UILabel>("searchLab");
        searchDesc = FindChildComponent<UILabel>("searchDesc");
        partyItemObj = FindChild("partyItemObj");
        // The row template stays hidden; AddCell activates each clone it makes from it.
        partyItemObj.SetActive(false);

        searchLab.text = TableManager.LangTable.GetLang(822);
        searchDesc.text = string.Empty;

        // The height set here is also the upper bound that OnChangJing clamps the drag offset to.
        BgTexture1.height = 500;
        BgTexture1.gameObject.transform.localPosition = new Vector3(0, -818, 0);

        AG_TcpManager.Singleton.SendPartyGetList();
    }

    public override void OnUpdate()
    {
    }

    /// <summary>
    /// Labels are reset to their defaults first and then overridden by status. InProgress swaps the
    /// hold label text. PendingFinal also opens the reward alert before the rows are rebuilt.
    /// </summary>
    public void RefreshUI()
    {
        HoldDescLab.text = TableManager.LangTable.GetLang(852);
        waiter1Lab.text = TableManager.LangTable.GetLang(838);
        waiter2Lab.text = TableManager.LangTable.GetLang(853);
        ShowWindow();


        if (PropStatic.propCollection.party.Staus == (int)EnPartyFinalStatus.InProgress)
        {
            HoldDescLab.text = TableManager.LangTable.GetLang(854);
        }

        if (PropStatic.propCollection.party.Staus == (int)EnPartyFinalStatus.PendingFinal)
        {
            UI_PartyRewardAlert.LoadSelf().InitUI();
        }
        UpdateCell();
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("waiter1Sp", OnWaiter1Btn);
        AddChildMouseClickEvent("waiter2Sp", OnWaiter2Btn);
        AddChildMouseClickEvent("holdObj", OnHoldObjBtn);
        AddChildMouseClickEvent("searchBtn", OnSearchBtn);
        AddChildMouseClickEvent("rank", OnRankBtn);
        AddChildMouseDragEvent("BgTexture", OnChangJing);
        AddChildMouseDragEvent("BgTexture1", OnChangJing);
        AddChildMouseDragEvent("waiter1Sp", OnChangJing);
        AddChildMouseDragEvent("waiter2Sp", OnChangJing);
        AddChildMouseDragEvent("holdObj", OnChangJing);
    }

    /// <summary>
    /// Adds the drag's vertical delta to textureObj's y and clamps the result to
    /// 0..BgTexture1.height, leaving x and z unchanged. With height 500, y 480 plus delta 40 gives
    /// 500, and y 100 plus delta -600 gives 0.
    /// </summary>
    public void OnChangJing(object sender, EventArgs e, Vector2 delta)
    {
        var oldPos = textureObj.gameObject.transform.localPosition;

        float y = oldPos.y + delta.y;
        if (y < 0) { y = 0; }
        if (y > BgTexture1.height) { y = BgTexture1.height; }

        textureObj.transform.localPosition = new Vector3(oldPos.x, y, oldPos.z);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void OnWaiter1Btn(object sender, EventArgs e)
    {
        UI_PartyRedeem.LoadSelf().ShowWindow();
    }

    public void OnWaiter2Btn(object sender, EventArgs e)
    {
        // The message window is hidden here; its own record-reply handler calls ShowWindow once a
        // successful reply arrives.
        UI_PartyMsgAlert.LoadSelf().HideWindow();
    }

    public void OnHoldObjBtn(object sender, EventArgs e)
    {
        // With no party, or one pending final, the hold alert opens. In every other status the
        // player's own room, MyPartyRoom, is opened in the party view.
        if (PropStatic.propCollection.party.Staus == (int)EnPartyFinalStatus.NoParties ||
            PropStatic.propCollection.party.Staus == (int)EnPartyFinalStatus.PendingFinal)
        {
            UI_PartyHoldAlert.LoadSelf().ShowWindow();
        }
        else
        {
            UI_PartyView.LoadSelf(true).InitUI(false, PropStatic.propCollection.party.MyPartyRoom);
        }
    }

    public void OnSearchBtn(object sender, EventArgs e)
    {
        UI_PartyNumberAlert.LoadSelf().ShowWindow();
    }

    public void OnRankBtn(object sender, EventArgs e)
    {
        // The rank window is hidden here and shows itself from its reply handler when matching
        // rank data arrives.
        UI_PartyRankAlert.LoadSelf().HideWindow();
    }

    public void UpdateCell()
    {
        // Rows are destroyed and rebuilt from scratch on each call, so refreshing twice does not
        // duplicate them; an empty PartyRoom leaves the grid empty.
        NGUITools.DestroyChildren(mGrid.transform);

        for (int i = 0; i < PropStatic.propCollection.party.PartyRoom.Count; i++)
        {
            AddCell(i);
        }
        mGrid.Reposition();
    }

    public void AddCell(int index)
    {
        GameObject obj = GameObject.Instantiate(partyItemObj) as GameObject;
        obj.transform.SetParent(mGrid.gameObject.transform);
        obj.SetActive(true);
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;

        UILabel nameLab = UnityUtil.FindChild(obj.transform, "nameLabel").GetComponent<UILabel>();
        nameLab.text = PropStatic.propCollection.party.PartyRoom[index].Nickname;

        // Each row also forwards drags, so scrolling works when the drag starts on a row.
        AddMouseDragEvent(obj, OnChangJing);
        // The entry is read once while the row is built, so the click handler sends this room's
        // PlayerID without indexing the list again at click time.
        var partyRoom = PropStatic.propCollection.party.PartyRoom[index];
        AddMouseClickEvent(obj, (sender, e) =>
        {
            AG_TcpManager.Singleton.SendPartyGetRoomInfo(partyRoom.PlayerID);
        });
    }
}
