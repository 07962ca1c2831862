/*
 * Displays a party room: header labels, a scrolling list of guests ordered by their Order value,
 * and a grid of seat cells, one per MaxSeats, each showing the guest in that seat or an empty
 * slot. InitUI builds everything from a PartyRoomDetailInfo and fills PartyGuestDic before
 * CreatTableView, because each new PartyItem reads that dictionary. RefreshUI rebuilds the guest
 * list and refills the dictionary but reuses the existing seat cells through UpdateCell. PartyItem
 * reaches the view through the static _instance, so seat cells work only while that instance
 * exists. OnUpdate counts down to AvailableTime and, when time runs out, raises a dialog that
 * requests the party list and closes this view and the hero selection window.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameServer_Player_Messages;

public class UI_PartyView : UIWindow
{
    /// <summary>
    /// Keyed by seat Pos, which is 1-based; PartyItem looks up seat index + 1. Entries are
    /// cleared and refilled on each refresh, so a guest who left no longer shows in the seat grid.
    /// </summary>
    Dictionary<int, PartyGuestInfo> PartyGuestDic = new Dictionary<int, PartyGuestInfo>();
    /// <summary>
    /// True when the viewer owns the room. LoadSelf sets it from its argument, while InitUI and
    /// RefreshUI only ever raise it to true. Owners see no join arrow on empty seats.
    /// </summary>
    bool isMyParty;
    PartyRoomDetailInfo roomDetailInfo;
    /// <summary>
    /// Gates the countdown in OnUpdate. InitUI and RefreshUI set it, and it is cleared once the
    /// countdown runs out.
    /// </summary>
    bool isTime;
    private static UI_PartyView _instance;

    GameObject bottm;
    UILabel infoLabel;
    UIScrollView ScrollView;
    UIGrid bGrid;
    GameObject annalItem;
    GameObject top;
    UILabel mainNameLab;
    UILabel seatLab;
    UILabel playerNumLab;
    UILabel pAttributesLab;
    UILabel countdownLab;


    GameObject textureObj;
    UIGrid mGrid;
    UITexture BgTexture0;
    UITexture BgTexture1;
    GameObject partyItemObj;

    List<PartyItem> partyItems = new List<PartyItem>();

    public UI_PartyView()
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

    public static UI_PartyView GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_PartyView LoadSelf(bool myParty)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PartyView>("Prefabs/UI/Party/UI_PartyView.prefab", true, false);
        }
        _instance.isMyParty = myParty;
        return _instance;
    }

    public override void OnInit()
    {
        bottm = FindChild("bottm");
        infoLabel = FindChildComponent<UILabel>("infoLabel");
        ScrollView = FindChildComponent<UIScrollView>("ScrollView");
        bGrid = FindChildComponent<UIGrid>("bGrid");
        annalItem = FindChild("annalItem");
        annalItem.SetActive(false);
        top = FindChild("top");
        mainNameLab = FindChildComponent<UILabel>("mainNameLab");
        seatLab = FindChildComponent<UILabel>("seatLab");
        playerNumLab = FindChildComponent<UILabel>("playerNumLab");
        pAttributesLab = FindChildComponent<UILabel>("pAttributesLab");
        countdownLab = FindChildComponent<UILabel>("countdownLab");

        textureObj = FindChild("BgTexture0");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        BgTexture0 = FindChildComponent<UITexture>("BgTexture0");
        BgTexture1 = FindChildComponent<UITexture>("BgTexture1");
        partyItemObj = FindChild("partyItemObj");
        partyItemObj.SetActive(false);
    }

    public void InitUI(bool isCreat,PartyRoomDetailInfo roomInfo)
    {
        roomDetailInfo = roomInfo;

        isTime = true;
        if (roomInfo.PlayerID == PropStatic.userInfo.PlayerID)
        {
            isMyParty = true;
        }

        // A newly created room also opens the open-party alert for the room's type.
        if (isCreat)
        {
            UI_OpenPartyAlert.LoadSelf(roomInfo.Type).ShowWindow();
        }

        // Extra background height is 280 for each pair of seats above four, with integer division.
        // MaxSeats 8 gives (8-4)/2*280 = 560 and moves BgTexture1 to y = -443 - 280 = -723.
        // MaxSeats 4 or 5 gives 0. This height also bounds the drag in OnChangJing.
        int tailor = (roomInfo.MaxSeats - 4) / 2 * 280;
        BgTexture1.height = tailor;
        BgTexture1.gameObject.transform.localPosition = new Vector3(0, -443 - tailor / 2, 0);

        infoLabel.text = TableManager.LangTable.GetLang(830);

        mainNameLab.text = roomDetailInfo.Nickname;
        seatLab.text = TableManager.LangTable.GetLang(846, roomDetailInfo.Seats, roomDetailInfo.MaxSeats);
        playerNumLab.text = TableManager.LangTable.GetLang(847, roomDetailInfo.PlayerID);
        pAttributesLab.text = TableManager.LangTable.GetLang(848, roomDetailInfo.TotalAttrib);

        NGUITools.DestroyChildren(bGrid.transform);
        // PartyGuestDic is filled here, before CreatTableView runs at the end, because each new
        // PartyItem reads it while initialising.
        var plist = new List<PartyGuestInfo>();
        for (int i = 0; i< roomDetailInfo.GuestsLength; i++)
        {
            var party = roomDetailInfo.Guests(i).Value;
            plist.Add(party);
            PartyGuestDic[(int)party.Pos] = party;
        }

        // The text list follows Order, not seat position, and rows are numbered from 1 in that
        // order.
        plist.Sort((PartyGuestInfo s1,PartyGuestInfo s2)=> {
            return s1.Order.CompareTo(s2.Order);
        });

        for (int i = 0; i < plist.Count; i++)
        {
            var cell = GameObject.Instantiate<GameObject>(annalItem);
            cell.transform.SetParent(bGrid.gameObject.transform);
            cell.SetActive(true);
            // Reset after parenting so the clone sits at the grid's scale before Reposition lays
            // it out.
            cell.transform.localPosition = Vector3.zero;
            cell.transform.localScale = Vector3.one;
            
            UILabel contentLab= UnityUtil.FindChild(cell.transform, "contentLab").GetComponent <UILabel>();
            var pInfo = plist[i];
            var hero = TableManager.HeroTable.heroDic[(int)pInfo.HeroID];
            string heroName = TableManager.LangTable.GetLang(hero.Name);
            string first = TableManager.LangTable.GetLang(849, heroName,pInfo.Attrib);

            contentLab.text = string.Format("{0}. {1}  {2}", (i+1),pInfo.Nickname, first);

        }
        bGrid.Reposition();
        ScrollView.ResetPosition();

        CreatTableView();
    }

    public override void OnUpdate()
    {
        if (isTime)
        {

            // Polled every frame. A null or empty string from GetDiffTimeStr is treated as the
            // time having run out.
            string str = PropStatic.GetDiffTimeStr(roomDetailInfo.AvailableTime);
            if (!string.IsNullOrEmpty(str))
            {
                countdownLab.text = TableManager.LangTable.GetLang(410, str);
            }
            else
            {
                // Cleared before showing the dialog so it is raised once rather than on every
                // frame.
                isTime = false;
                countdownLab.text = string.Empty;
                // Confirming asks the server for a fresh party list and closes both this view and
                // the hero selection window.
                UIMessage.ShowOne(TableManager.LangTable.GetLang(850), TableManager.LangTable.GetLang(LangKey.UI_Confirm), (string btnText) =>
                {
                    AG_TcpManager.Singleton.SendPartyGetList();
                    Cleanup();
                    UI_PartyHeroSelect.Cleanup();
                    return true;
                });
            }
        }
    }

    public void RefreshUI(PartyRoomDetailInfo roomInfo)
    {
        roomDetailInfo = roomInfo;

        isTime = true;
        if (roomInfo.PlayerID == PropStatic.userInfo.PlayerID)
        {
            isMyParty = true;
        }

        mainNameLab.text = roomDetailInfo.Nickname;
        seatLab.text = TableManager.LangTable.GetLang(846, roomDetailInfo.Seats, roomDetailInfo.MaxSeats);
        playerNumLab.text = TableManager.LangTable.GetLang(847, roomDetailInfo.PlayerID);
        pAttributesLab.text = TableManager.LangTable.GetLang(848, roomDetailInfo.TotalAttrib);
        NGUITools.DestroyChildren(bGrid.transform);
        // Cleared before refilling so the seats of guests who have left fall back to the empty
        // state in UpdateCell.
        PartyGuestDic.Clear();
        var plist = new List<PartyGuestInfo>();
        for (int i = 0; i < roomDetailInfo.GuestsLength; i++)
        {
            var party = roomDetailInfo.Guests(i).Value;
            plist.Add(party);
            PartyGuestDic[(int)party.Pos] = party;
        }

        plist.Sort((PartyGuestInfo s1, PartyGuestInfo s2) =>
        {
            return s1.Order.CompareTo(s2.Order);
        });

        for (int i = 0; i < plist.Count; i++)
        {
            var cell = GameObject.Instantiate<GameObject>(annalItem);
            cell.transform.SetParent(bGrid.gameObject.transform);
            cell.SetActive(true);
            cell.transform.localPosition = Vector3.zero;
            cell.transform.localScale = Vector3.one;

            UILabel contentLab = UnityUtil.FindChild(cell.transform, "contentLab").GetComponent<UILabel>();
            var pInfo = plist[i];
            var hero = TableManager.HeroTable.heroDic[(int)pInfo.HeroID];
            string heroName = TableManager.LangTable.GetLang(hero.Name);
            string first = TableManager.LangTable.GetLang(849, heroName, pInfo.Attrib);

            contentLab.text = string.Format("{0}. {1}  {2}", (i + 1), pInfo.Nickname, first);

        }
        bGrid.Reposition();
        ScrollView.ResetPosition();

        // Seat cells are not rebuilt here. The existing PartyItems re-read the refilled
        // dictionary, so the seat count stays as CreatTableView made it.
        UpdateCell();
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("ruleBtn", OnRuleBtn);

        AddChildMouseDragEvent("BgTexture0", OnChangJing);
        AddChildMouseDragEvent("BgTexture1", OnChangJing);
    }

    public void OnChangJing(object sender, EventArgs e, Vector2 delta)
    {
        // Moves BgTexture0's object vertically, clamped to the range 0 to BgTexture1.height. With
        // height 560, y 540 and delta 50, the result is 560; a negative result becomes 0.
        var origin = textureObj.gameObject.transform.localPosition;
        float y = origin.y + delta.y;
        if (y < 0)
        {
            y = 0;
        }
        if (y >= BgTexture1.height)
        {
            y = BgTexture1.height;
        }
        textureObj.transform.localPosition = new Vector3(origin.x, y, origin.z);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void OnRuleBtn(object sender, EventArgs e)
    {
    }

    public void CreatTableView()
    {
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        // Emptied along with the destroyed cells so UpdateCell only visits the current seats.
        partyItems.Clear();
        // Seat index i maps to seat Pos i + 1 inside PartyItem.
        for (int i = 0; i < roomDetailInfo.MaxSeats; i++)
        {
            AddCell(i);
        }
        mGrid.Reposition();
    }

    public void AddCell(int index)
    {
        var cell = GameObject.Instantiate<GameObject>(partyItemObj);
        cell.transform.SetParent(mGrid.gameObject.transform);
        // Each clone gets a name built from its index so the drag handler can be attached by that
        // name. A drag that starts on a seat therefore also scrolls the background.
        cell.name = string.Format("sss+{0}", index);
        PartyItem partyItem = new PartyItem();
        partyItem.InitPartyItem(cell, index);
        AddChildMouseDragEvent(cell.name, OnChangJing);
        partyItems.Add(partyItem);
    }

    public void UpdateCell()
    {
        foreach (var item in partyItems)
        {
            item.UpdateCellUI();
        }
    }

    public class PartyItem
    {
        UISprite userbg;
        ShowNetImage UserIcon;
        UISprite nameSp;
        UILabel heroName;
        UILabel palyerName;
        UISprite arrow;

        GameObject itemObj;
        /// <summary>
        /// Zero-based seat index. The guest lookup and the join request both use indexpath + 1.
        /// </summary>
        int indexpath;
        public PartyItem() { }

        public void InitPartyItem(GameObject cellObj, int index)
        {
            cellObj.SetActive(true);
            cellObj.transform.localPosition = Vector3.zero;
            cellObj.transform.localScale = Vector3.one;
            itemObj = cellObj;
            userbg = UnityUtil.FindChild(cellObj.transform, "userbg").GetComponent<UISprite>();
            UserIcon = UnityUtil.FindChild(cellObj.transform, "UserIcon").GetComponent<ShowNetImage>();
            nameSp = UnityUtil.FindChild(cellObj.transform, "nameSp").GetComponent<UISprite>();
            heroName = UnityUtil.FindChild(cellObj.transform, "heroName").GetComponent<UILabel>();
            palyerName = UnityUtil.FindChild(cellObj.transform, "palyerName").GetComponent<UILabel>();
            arrow = UnityUtil.FindChild(cellObj.transform, "arrow").GetComponent<UISprite>();
            indexpath = index;
            // Runs at creation, so PartyGuestDic must already hold the current guests.
            UpdateCellUI();
        }

        public void UpdateCellUI()
        {
            // Reads the view through its static instance, so the view must still exist when a seat
            // updates.
            if (UI_PartyView._instance.PartyGuestDic.ContainsKey(indexpath+1))
            {
                var pInfo = UI_PartyView._instance.PartyGuestDic[indexpath+1];
                userbg.gameObject.SetActive(true);
                nameSp.gameObject.SetActive(true);
                arrow.enabled = false;
                var hero = TableManager.HeroTable.heroDic[(int)pInfo.HeroID];
                string heroName = TableManager.LangTable.GetLang(hero.Name);
                this.heroName.text = string.Format("{0}: {1}", heroName, pInfo.Attrib);
                palyerName.text = pInfo.Nickname;
                UserIcon.StartCorTexture(pInfo.Avatar);
            }
            else
            {
                // An empty seat in the viewer's own room shows no arrow and gets no click handler,
                // so it cannot be joined from here.
                if (UI_PartyView._instance.isMyParty)
                {
                    arrow.enabled = false;
                }
                else
                {
                    arrow.enabled = true;
                    // Captured as a local so the handler sends this seat's 1-based position.
                    ushort pos = (ushort)(indexpath + 1);
                    AddMouseClickEvent(itemObj, (object sender, EventArgs e) =>
                    {
                        // Checked at click time, so a seat whose arrow a later update has disabled
                        // ignores the click.
                        if (arrow.isActiveAndEnabled)
                        {
                            UI_PartyHeroSelect.LoadSelf().HeroSelectShow((uint HeroId) =>
                            {
                                // Joins the room owned by the current room detail's player, at
                                // this seat, with the hero picked in the selection window.
                                AG_TcpManager.Singleton.SendPartyJoinRoom(UI_PartyView._instance.roomDetailInfo.PlayerID, pos, HeroId);
                            });
                        }
                    });
                }
                userbg.gameObject.SetActive(false);
                nameSp.gameObject.SetActive(false);
            }
        }
    }
}
