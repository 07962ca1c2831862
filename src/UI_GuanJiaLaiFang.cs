/*
 * Shows the pending child visit requests. OnInit sets the fixed labels and asks the server for the
 * visit list, and RefreshUI rebuilds one row per entry in PropStatic.propGirl.relationVisits. Each
 * row shows the visitor's nickname, the child's name, its attribute and a bust image picked from
 * the child table. The receive button stores that row's visit in curVisitData and loads
 * UI_GuanJiaGirlList, where a girl is chosen and the approval is sent. The reject button sends a
 * reject for that visitor, and the OnceReject button sends a reject with 0 as the id.
 */
using UnityEngine;
using System;

public class UI_GuanJiaLaiFang : UIWindow
{
    private static UI_GuanJiaLaiFang _instance;

    private UILabel titleLabel;
    private UILabel OnceLab;
    private UILabel TurnTip;

    private UIScrollView ScrollView;
    private UIGrid Grid;
    private GameObject ItemTmp;
    private UILabel NoTip;
    /// <summary>
    /// Read by UI_GuanJiaGirlList when its confirm box is accepted; it is written only by a row's
    /// receive button.
    /// </summary>
    public ChildVisitData curVisitData;

    public UI_GuanJiaLaiFang()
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

    public static UI_GuanJiaLaiFang GetInstance()
    {
        return _instance;
    }

    public static UI_GuanJiaLaiFang LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GuanJiaLaiFang>("Prefabs/UI/GuanJia/UI_GuanJiaLaiFang.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        ScrollView = this.FindChildComponent<UIScrollView>("mScrollView");
        Grid = this.FindChildComponent<UIGrid>("mGrid");
        ItemTmp = FindChild("ItemTmp");
        ItemTmp.SetActive(false);

        titleLabel = this.FindChildComponent<UILabel>("titleLabel");
        OnceLab = this.FindChildComponent<UILabel>("OnceLab");
        TurnTip = this.FindChildComponent<UILabel>("TurnTip");
        NoTip = this.FindChildComponent<UILabel>("NoTip");

        titleLabel.text = TableManager.LangTable.ColorLang(791, LangTable.TitleLiang);
        OnceLab.text = TableManager.LangTable.ColorLang(269, LangTable.BtnHei);
        NoTip.text = TableManager.LangTable.ColorLang(792, LangTable.TextBai);

        AG_TcpManager.Singleton.SendRelationGetVisitList();

    }

    public void RefreshUI()
    {
        // TurnTip shows the number of visits. NoTip is visible only when that number is zero.
        TurnTip.text = TableManager.LangTable.ColorLang(790, LangTable.TextBai, PropStatic.propGirl.relationVisits.Count);
        if (PropStatic.propGirl.relationVisits.Count > 0)
            NoTip.gameObject.SetActive(false);
        else
            NoTip.gameObject.SetActive(true);
        // Clears the rows from any earlier refresh before rebuilding.
        NGUITools.DestroyChildren(Grid.gameObject.transform);
        for (int i = 0; i < PropStatic.propGirl.relationVisits.Count; i++)
        {
            ChildVisitData cData = PropStatic.propGirl.relationVisits[i];
            GameObject go = UnityEngine.Object.Instantiate(ItemTmp);
            go.SetActive(true);
            go.transform.SetParent(Grid.gameObject.transform);
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;

            UILabel QinJiaName = FindChildComponent<UILabel>("QinJiaName", go);
            UILabel ZiSiName = FindChildComponent<UILabel>("ZiSiName", go);

            UILabel AttrVal = FindChildComponent<UILabel>("AttrVal", go);
            UILabel RecLab = FindChildComponent<UILabel>("RecLab", go);
            UILabel RejLab = FindChildComponent<UILabel>("RejLab", go);

            ShowNetImage UserPic = FindChildComponent<ShowNetImage>("UserPic", go);

            // These names do not go through ColorLang, so the color prefix and LangTable.E are
            // joined around the raw text by hand.
            QinJiaName.text = LangTable.TextBai + cData.Nickname + LangTable.E;
            ZiSiName.text = LangTable.TextBai + cData.ChildName + LangTable.E;

            AttrVal.text = TableManager.LangTable.ColorLang(784, LangTable.TextBai, cData.Attrib);
            RecLab.text = TableManager.LangTable.ColorLang(793, LangTable.BtnHei);
            RejLab.text = TableManager.LangTable.ColorLang(390, LangTable.BtnHei);

            // Scans the child table for the first row whose Lv equals LevelLimit and whose Sex,
            // minus 1, equals the visit's Sex. A visit with Sex 0 matches a row with Sex 1. If no
            // row matches, the loop ends with child holding the last row it visited, so child is
            // null only when the table is empty.
            ChildConfig child = null;
            foreach (int key in TableManager.ChildTable.childDic.Keys)
            {
                child = TableManager.ChildTable.childDic[key];
                if (cData.LevelLimit == child.Lv && cData.Sex == child.Sex - 1)
                    break;
            }
            if (child != null)
            {
                // A level below 5 uses the baby bust and a level of 5 or more uses the child bust.
                // Level 4 picks BabyBust; level 5 picks ChildBust.
                if (cData.Level < 5)
                    UserPic.StartCorTexture(child.BabyBust);
                else
                    UserPic.StartCorTexture(child.ChildBust);
            }

            AddMouseClickEvent(FindChild("RecBtn", go), (object o, EventArgs e) =>
            {
                // Must be stored before the girl list opens, because that list's confirm handler
                // reads curVisitData.
                curVisitData = cData;
                UI_GuanJiaGirlList.LoadSelf().HideWindow();
            });

            AddMouseClickEvent(FindChild("RejBtn", go), (object o, EventArgs e) =>
            {
                // Rejects only this row's visitor, by its PlayerID.
                AG_TcpManager.Singleton.SendRelationChildReject(cData.PlayerID);
            });
        }
        Grid.Reposition();
    }

    //点击其他Ui控件需要执行的方法
    public override void AttachEvent()
    {
        base.AttachEvent();

        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("OnceReject", OnOnceReject);
    }

    public void OnOnceReject(object sender, EventArgs e)
    {
        // No request is sent when the list is empty; otherwise 0 is passed instead of a visitor's
        // id.
        if (PropStatic.propGirl.relationVisits.Count > 0)
            AG_TcpManager.Singleton.SendRelationChildReject(0);
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        UI_GuanJiaLaiFang.Cleanup();
    }
}
