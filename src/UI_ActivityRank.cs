using UnityEngine;
using package;
using System;

/// <summary>
/// Ranking window for one event task: the player's own name, rank and score on top, and a list of
/// ranked players below. At most one instance exists, held in _instance.
/// </summary>
public class UI_ActivityRank : UIWindow {
    private static UI_ActivityRank _instance = null;

    UILabel titleLabel;

    GameObject ScrollTitle;
    UIScrollView Scroll;
    UIGrid Grid;
    GameObject ItemTmp;

    UILabel NameLab;
    UILabel RankLab;
    UILabel XiaoHaoLab;

    public UI_ActivityRank() {
        WindowLayer = UIManager.LayerID.main;
    }

    // 清理
    public static void Cleanup() {
        if (_instance != null) {
            _instance.Destroy();
            _instance = null;
        }
    }

    public override void OnDestroy() {
        base.OnDestroy();
        // Clears the handle when the window is destroyed by any route, so GetInstance never
        // returns a destroyed window.
        _instance = null;
    }

    public static UI_ActivityRank GetInstance() {
        return _instance;
    }
    /// <summary>
    /// Loads the prefab only when no instance exists; later calls return the same window unchanged.
    /// </summary>
    public static UI_ActivityRank LoadSelf() {
        if (_instance == null) {
            _instance = UIManager.Singleton.LoadUI<UI_ActivityRank>("Prefabs/UI/Activity/UI_ActivityRank.prefab");
        }
        return _instance;
    }

    public override void OnInit() {
        base.OnInit();

        titleLabel = FindChildComponent<UILabel>("titleLabel");
        NameLab = FindChildComponent<UILabel>("NameLab");
        RankLab = FindChildComponent<UILabel>("RankLab");
        XiaoHaoLab = FindChildComponent<UILabel>("XiaoHaoLab");

        ScrollTitle = FindChild("ScrollTitle");
        Scroll = FindChildComponent<UIScrollView>("Scroll");
        Grid = FindChildComponent<UIGrid>("Grid");
        ItemTmp = FindChild("ItemTmp");
        // The row template stays hidden and each clone is switched on, so the template never
        // appears as a list row.
        ItemTmp.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the whole window from one rank reply. Calling it again replaces every row, because
    /// the grid's old children are destroyed first.
    /// </summary>
    public void RefreshUI(ref GameServer_Player_Messages.ActivityTaskGetRankReply reply) {
        // The task name text id serves three labels: the title, the label before the player's
        // score and the score column header.
        int lgNameID = TableManager.ActivityTaskTable.GetTaskNameID(reply.TypeID);
        titleLabel.text = TableManager.LangTable.ColorLang(lgNameID, LangTable.TitleLiang);
        NameLab.text = TableManager.LangTable.ColorLang(173, LangTable.TextBai, PropStatic.userInfo.Nickname);
        RankLab.text = TableManager.LangTable.ColorLang(170, LangTable.TextBai, reply.Rank);
        string score = LangTable.TextBai + "：" + reply.Score + LangTable.E;
        XiaoHaoLab.text = TableManager.LangTable.ColorLang(lgNameID, LangTable.TextBai) + score;

        UILabel titleRankLable = FindChildComponent<UILabel>("Rank", ScrollTitle);
        UILabel titleNameLable = FindChildComponent<UILabel>("Name", ScrollTitle);
        UILabel titleXiaoHaoLable = FindChildComponent<UILabel>("XiaoHao", ScrollTitle);
        titleRankLable.text = TableManager.LangTable.ColorLang(295, LangTable.TextYellow);
        titleNameLable.text = TableManager.LangTable.ColorLang(533, LangTable.TextYellow);
        titleXiaoHaoLable.text = TableManager.LangTable.ColorLang(lgNameID, LangTable.TextYellow);
        // Removes the previous rows before cloning new ones, so repeated replies do not stack.
        NGUITools.DestroyChildren(Grid.gameObject.transform);
        for (int i = 0; i < reply.RankListLength; ++i) {
            // Copied into a local inside the loop, so each click handler keeps its own row's
            // player rather than the last one.
            GameServer_Player_Messages.RankPlayerListInfo info = (GameServer_Player_Messages.RankPlayerListInfo)reply.RankList(i);
            GameObject tmp = GameObject.Instantiate(ItemTmp) as GameObject;
            tmp.SetActive(true);
            // Reparenting can change scale and offset, so both are reset and the grid then sets
            // the final position.
            tmp.transform.parent = Grid.gameObject.transform;
            tmp.transform.localScale = Vector3.one;
            tmp.transform.localPosition = Vector3.zero;

            AddMouseClickEvent(tmp, delegate(object o, EventArgs e) {
                UI_PlayerOtherInfo.LoadSelf(info.PlayerID).HideWindow();
            });

            UISprite jiangbei = FindChildComponent<UISprite>("RankPic", tmp);
            UILabel rankLable = FindChildComponent<UILabel>("Rank", tmp);
            UILabel nameLable = FindChildComponent<UILabel>("Name", tmp);
            UILabel xiaoHaoLable = FindChildComponent<UILabel>("XiaoHao", tmp);
            GameObject goLast = FindChild("bgLast", tmp);
            GameObject goFirst = FindChild("bgFirst", tmp);

            // The first three rows (i is 0, 1 or 2) show a cup sprite in place of the rank number
            // and use the first-place background, all in yellow. Rows from index 3 on show the
            // number in the other text colour.
            if (i <= 2) {
                jiangbei.gameObject.SetActive(true);
                jiangbei.spriteName = GetMySpriteName(i);
                rankLable.gameObject.SetActive(false);
                goFirst.SetActive(true);
                goLast.SetActive(false);
                // Set even though the label is hidden, so it already holds the right text if it is
                // shown again.
                rankLable.text = LangTable.TextYellow + (i + 1) + LangTable.E;
                nameLable.text = LangTable.TextYellow + info.Nickname + LangTable.E;
                xiaoHaoLable.text = LangTable.TextYellow + info.Score + LangTable.E;
            } else {
                jiangbei.gameObject.SetActive(false);
                rankLable.gameObject.SetActive(true);
                goFirst.SetActive(false);
                goLast.SetActive(true);
                // Displayed rank is the list index plus one; index 3 shows 4.
                rankLable.text = LangTable.TextBai + (i + 1) + LangTable.E;
                nameLable.text = LangTable.TextBai + info.Nickname + LangTable.E;
                xiaoHaoLable.text = LangTable.TextBai + info.Score + LangTable.E;
            }
        }
        // Layout runs once after all rows are added. The scroll is then reset to the top and kept
        // inside its bounds.
        Grid.Reposition();
        Scroll.ResetPosition();
        Scroll.RestrictWithinBounds(true);        
    }

    /// <summary>
    /// Cup sprite for the top three list indexes; any other index gives an empty name.
    /// </summary>
    private string GetMySpriteName(int i) {
        if (i == 0) {
            return "jin";
        } else if (i == 1) {
            return "yin";
        } else if (i == 2) {
            return "tong";
        }
        return string.Empty;
    }

    public override void AttachEvent() {
        base.AttachEvent();
        this.AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyChanged);
        this.AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }

    /// <summary>
    /// User property changes are subscribed in AttachEvent, but this window does nothing with them.
    /// </summary>
    private void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj) {

    }

    public void OnCloseBtn(object sender, EventArgs e) {
        Cleanup();
    }
}
