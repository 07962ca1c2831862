/*
 * Shows a summary window for the current player's party: header labels come from the language
 * table and the party score, and the room's guest list becomes one row per distinct guest player.
 * Guests are grouped by player ID, each group becomes a clone of the hidden recordObj template
 * inside mGrid, and the number of groups is shown as the player count. LoadSelf must run before
 * InitUI, because InitUI uses the labels and template that OnInit looks up; the confirm button
 * destroys the window through Cleanup.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Random = UnityEngine.Random;

public class UI_PartyRewardAlert : UIWindow
{
    /// <summary>
    /// The single live window: LoadSelf sets it, and Cleanup and OnDestroy clear it, so GetInstance
    /// returns null once the window is gone.
    /// </summary>
    private static UI_PartyRewardAlert _instance;

    UILabel partyTypeDesc;
    UILabel playerNumLab;
    UILabel arwardLab;
    UILabel partyScroe;
    UILabel partyintegral;
    UILabel dinnerLab;
    UILabel buttonLab;

    UILabel nameTitle;
    UILabel numberTitle;
    UILabel fractionTitle;

    UIScrollView scrollView;
    UIGrid mGrid;
    GameObject recordObj;

    public UI_PartyRewardAlert()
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

    public static UI_PartyRewardAlert GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_PartyRewardAlert LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PartyRewardAlert>("Prefabs/UI/Party/UI_PartyRewardAlert.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        partyTypeDesc = FindChildComponent<UILabel>("partyTypeDesc");
        playerNumLab = FindChildComponent<UILabel>("playerNumLab");
        arwardLab = FindChildComponent<UILabel>("arwardLab");
        partyScroe = FindChildComponent<UILabel>("partyScroe");
        partyintegral = FindChildComponent<UILabel>("partyintegral");
        dinnerLab = FindChildComponent<UILabel>("dinnerLab");
        buttonLab = FindChildComponent<UILabel>("buttonLab");

        nameTitle = FindChildComponent<UILabel>("nameTitle");
        numberTitle = FindChildComponent<UILabel>("numberTitle");
        fractionTitle = FindChildComponent<UILabel>("fractionTitle");

        scrollView = FindChildComponent<UIScrollView>("scrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        recordObj = FindChild("recordObj");
        // Hidden so it only serves as a template; each clone is switched on in InitRecordItem.
        recordObj.SetActive(false);
    }

    public void InitUI()
    {
        ShowWindow();
        var party = PropStatic.propCollection.party;
        // Room Type 1 selects one language entry for the party type and any other value selects
        // the other.
        int partyType = party.MyPartyRoom.Type == 1 ? 812 : 813;
        string type = TableManager.LangTable.GetLang(partyType);
        partyTypeDesc.text = TableManager.LangTable.GetLang(840, type);

        arwardLab.text = TableManager.LangTable.GetLang(842);
        partyScroe.text = string.Format("[F7ECD4FF]{0} [8ac52f]+{1}", TableManager.LangTable.GetLang(837),party.Score);
        partyintegral.text = string.Format("[F7ECD4FF]{0} [8ac52f]+{1}", TableManager.LangTable.GetLang(843), party.Score);
        dinnerLab.text = TableManager.LangTable.GetLang(842);
        buttonLab.text = TableManager.LangTable.GetLang(LangKey.UI_Confirm);

        nameTitle.text = TableManager.LangTable.GetLang(844);
        numberTitle.text = TableManager.LangTable.GetLang(845);
        fractionTitle.text = TableManager.LangTable.GetLang(837);


        // Groups guest entries by player ID, so a player listed more than once gets one row.
        // Example: entries for players 7, 7 and 9 give key 7 with two entries and key 9 with one.
        var dic = new Dictionary<int, List<GameServer_Player_Messages.PartyGuestInfo>>();
        for (int i = 0; i< party.MyPartyRoom.GuestsLength; i++)
        {
            var user = party.MyPartyRoom.Guests(i).Value;
            if (dic.ContainsKey((int)user.PlayerID))
            {
                dic[(int)user.PlayerID].Add(user);
            }
            else
            {
                var list = new List<GameServer_Player_Messages.PartyGuestInfo>();
                list.Add(user);
                dic[(int)user.PlayerID] = list;
            }
        }
        // Removes rows from any earlier call so repeated InitUI calls do not stack rows.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        int index = 0;
        foreach (var key in dic.Keys)
        {
            var list = dic[key];
            // index is the 1-based row number and, after the loop, the count of distinct players;
            // in the example the rows are numbered 1 and 2 and playerNumLab gets 2.
            index++;
            AddChaseItem(list,index);
        }

        playerNumLab.text = TableManager.LangTable.GetLang(841, index);

        // Rows were added after the last layout, so the grid is repositioned and the scroll view
        // reset to its start.
        mGrid.Reposition();
        scrollView.ResetPosition();
    }


    public override void AttachEvent()
    {
        AddChildMouseClickEvent("button", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void RefreshUI()
    {
    }

    public void AddChaseItem(List<GameServer_Player_Messages.PartyGuestInfo> plist,int index)
    {
        var cell = GameObject.Instantiate<GameObject>(recordObj);
        cell.transform.SetParent(mGrid.gameObject.transform);
        var chatItem = new RecordItem();
        chatItem.InitRecordItem(cell, plist, index);
    }

    public class RecordItem
    {
        UILabel nameTitle;
        UILabel numberTitle;
        UILabel fractionTitle;

        public RecordItem()
        { }

        public void InitRecordItem(GameObject obj, List<GameServer_Player_Messages.PartyGuestInfo> plist, int index)
        {
            obj.SetActive(true);
            // The clone was parented keeping its world transform, so its local scale and position
            // are reset before the grid lays it out.
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            nameTitle = UnityUtil.FindChild(obj.transform, "nameTitle").GetComponent<UILabel>();
            numberTitle = UnityUtil.FindChild(obj.transform, "numberTitle").GetComponent<UILabel>();
            fractionTitle = UnityUtil.FindChild(obj.transform, "fractionTitle").GetComponent<UILabel>();

            numberTitle.text = string.Format("{0}", index);
            // Each group is created holding one entry, so the list is never empty and the first
            // entry supplies the name.
            var user = plist[0];
            nameTitle.text = user.Nickname;
            // Shows 100 per guest entry of this player: two entries show 200.
            fractionTitle.text = string.Format("{0}", plist.Count * 100);
        }
    }
}
