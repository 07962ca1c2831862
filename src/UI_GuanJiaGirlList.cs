/*
 * Lists the player's girls who can be paired with a visiting child. OnInit fills the fixed labels
 * and asks the server for all of the player's girls. RefreshUI rebuilds the grid from
 * PropStatic.propGirl.girlDic and shows only girls that are not exiled and for whom TodayReceive
 * is false. Clicking a girl opens a confirm box. Confirming reads the visit stored in
 * UI_GuanJiaLaiFang.curVisitData, sends an approve request with that visitor's player id and the
 * girl's id, and closes this list. UI_GuanJiaLaiFang must therefore still be loaded, with a visit
 * chosen, when the user confirms.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_GuanJiaGirlList : UIWindow
{
    private static UI_GuanJiaGirlList _instance;

    private UILabel titleLabel;
    private UILabel TurnTip1;
    private UILabel TurnTip2;

    private UIScrollView ScrollView;
    private UIGrid Grid;
    private GameObject ItemTmp;

    public UI_GuanJiaGirlList()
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

    public static UI_GuanJiaGirlList GetInstance()
    {
        return _instance;
    }

    public static UI_GuanJiaGirlList LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GuanJiaGirlList>("Prefabs/UI/GuanJia/UI_GuanJiaGirlList.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        ScrollView = this.FindChildComponent<UIScrollView>("mScrollView");
        Grid = this.FindChildComponent<UIGrid>("mGrid");
        ItemTmp = FindChild("ItemTmp");
        // The template stays hidden; each clone is activated on its own in RefreshUI.
        ItemTmp.SetActive(false);

        titleLabel = this.FindChildComponent<UILabel>("titleLabel");
        TurnTip1 = this.FindChildComponent<UILabel>("TurnTip1");
        TurnTip2 = this.FindChildComponent<UILabel>("TurnTip2");

        titleLabel.text = TableManager.LangTable.ColorLang(796, LangTable.TitleLiang);
        TurnTip1.text = TableManager.LangTable.ColorLang(794, LangTable.TextBai);
        TurnTip2.text = TableManager.LangTable.ColorLang(795, LangTable.TextBai);

        // The request goes out on init, so the grid stays empty until RefreshUI runs with the
        // returned data.
        AG_TcpManager.Singleton.SendGetPlayerAllGirl();

    }

    public void RefreshUI()
    {
        // Removes the items from any earlier refresh so repeated calls do not stack duplicates.
        NGUITools.DestroyChildren(Grid.gameObject.transform);
        // Sorts a copy of the dictionary's entries so the dictionary itself is untouched. Entries
        // are ordered by Exiled ascending, then by GirlID. For example, (Exiled 1, id 3), (0, 7)
        // and (0, 2) become (0, 2), (0, 7), (1, 3). The loop then drops every entry with a nonzero
        // Exiled value.
        List<KeyValuePair<uint, GirlData>> tempList = new List<KeyValuePair<uint, GirlData>>(PropStatic.propGirl.girlDic);
        tempList.Sort((KeyValuePair<uint, GirlData> s1, KeyValuePair<uint, GirlData> s2) =>
        {
            if (s1.Value.Exiled == s2.Value.Exiled)
                return s1.Value.GirlID.CompareTo(s2.Value.GirlID);
            return s1.Value.Exiled.CompareTo(s2.Value.Exiled);
        });
        for (int i = 0; i < tempList.Count; i++)
        {
            KeyValuePair<uint, GirlData> kv = tempList[i];
            if (kv.Value.Exiled != 0)
                continue;
            GirlData girlData = kv.Value;
            // Girls for whom TodayReceive returns true are left out of the list.
            if (girlData.TodayReceive()) continue;
            // The indexer throws if the girl's id has no row in the girl table.
            GirlConfig gc = TableManager.GirlTable.dic[(int)girlData.GirlID];
            GameObject go = UnityEngine.Object.Instantiate(ItemTmp);
            go.SetActive(true);
            // The clone is reparented under the grid, and its scale and position are reset so
            // Grid.Reposition can lay it out.
            go.transform.SetParent(Grid.gameObject.transform);
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;

            UILabel Name = FindChildComponent<UILabel>("Name", go);
            UILabel qinmidu = FindChildComponent<UILabel>("QinMiDu", go);
            ShowNetImage GirlPic = FindChildComponent<ShowNetImage>("GirlPic", go);
            Name.text = TableManager.LangTable.ColorLang(gc.Name, LangTable.TextBai);
            qinmidu.text = TableManager.LangTable.ColorLang(398, LangTable.TextBai, girlData.Intimacy);

            GirlPic.StartCorTexture(gc.Icon1);

            // Name and girlData are declared inside the loop, so each item's handler keeps its own
            // girl rather than the last one in the loop.
            AddMouseClickEvent(FindChild("GirlBg", go), (object o, EventArgs e) =>
            {
                // Name.text already carries the color markup added by ColorLang, and that markup
                // is passed into the message text.
                string str = TableManager.LangTable.GetLang(797, Name.text);
                string ok = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                string cancel = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                UIMessage.ShowTwo(0, str, ok, cancel,
                    (string btnText) =>
                    {
                        // Requires UI_GuanJiaLaiFang to be loaded; curVisitData is set there when
                        // its receive button is clicked.
                        uint pid = UI_GuanJiaLaiFang.GetInstance().curVisitData.PlayerID;
                        AG_TcpManager.Singleton.SendRelationChildApprove(pid, girlData.GirlID);
                        Cleanup();
                        return true;
                    }, (string btnText) => { return true; });
            });
        }
        // Laid out once, after all items are added.
        Grid.Reposition();
    }

    //点击其他Ui控件需要执行的方法
    public override void AttachEvent()
    {
        base.AttachEvent();

        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        UI_GuanJiaGirlList.Cleanup();
    }
}
