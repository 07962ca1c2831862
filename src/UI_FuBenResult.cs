/*
 * Shows a fight result popup with three panels, only one active at a time: a win panel with score
 * and item rewards, a lose panel with the damage dealt, and a boss result panel. Each Show method
 * activates its panel, hides the other two, records the mode in mCurType and fills the labels. The
 * win and lose texts read the boss name from the live UI_FuBenFight instance, so that window must
 * exist when they are called. Clicking the mask or the rank button destroys this window.
 */
using System;
using UnityEngine;

public class UI_FuBenResult : UIWindow
{
    private static UI_FuBenResult _instance;

    public GameObject normalWin;
    public GameObject normalLose;
    public GameObject bossResult;

    /// <summary>
    /// Records which Show method ran last: 1 for win, 2 for lose, 3 for boss result.
    /// </summary>
    private int mCurType;

    public UI_FuBenResult()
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

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_FuBenResult GetInstance()
    {
        return _instance;
    }

    public static UI_FuBenResult LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_FuBenResult>("Prefabs/UI/FuBenLevel/UI_FuBenResult.prefab");
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        normalWin = FindChild("normalWin");
        normalLose = FindChild("normalLose");

        bossResult = FindChild("bossResult");
    }

    public void ShowNormalWinUI(ref GameServer_Player_Messages.AttackBossReply stageRe)
    {
        mCurType = 1;

        normalWin.SetActive(true);
        bossResult.SetActive(false);
        normalLose.SetActive(false);

        string bossName = TableManager.LangTable.GetLang(UI_FuBenFight.GetInstance().bossCfg.Name);
        string des = TableManager.LangTable.ColorLang(LangKey.UIFuBen_BeatXXX, LangTable.TextAn, bossName);
        FindChildComponent<UILabel>("winTip", normalWin).text = des;

        // The same green " +score" string feeds both the score line and the second reward line.
        string score = LangTable.Green + " +" + stageRe.Score + LangTable.E;
        des = TableManager.LangTable.ColorLang(LangKey.UIFuBen_FuBenFenshu, LangTable.TextAn, score);
        FindChildComponent<UILabel>("scoreLab", normalWin).text = des;

        des = TableManager.LangTable.ColorLang(LangKey.UIFuBen_FuBenJifen, LangTable.TextAn, score);
        FindChildComponent<UILabel>("jiFenLab", normalWin).text = des;

        UIGrid grid = FindChild("ItemGrid", normalWin).GetComponent<UIGrid>();
        // Item i goes into the child named Item(i+1), so the first item lands in Item1. An item is
        // skipped when no such child is found.
        for (int i = 0; i < stageRe.ItemLength; i++)
        {
            GameServer_Player_Messages.ItemInfo item = stageRe.Item(i).Value;
            GameObject itemOj = FindChild("Item" + (i + 1), normalWin);
            if (itemOj != null)
            {
                // Each reward is filled into its slot object through the result of
                // UI_Item.LoadSelf, and clicking on it is disabled.
                UI_Item ui = UI_Item.LoadSelf();
                ui.InitItem((int)item.ItemID, (int)item.ItemAmount, itemOj);
                ui.DisabledClick();
            }
        }

        // The grid is laid out once, after every slot is filled.
        grid.Reposition();
    }

    public void ShowNormalLoseUI(long demage)
    {
        mCurType = 2;

        normalWin.SetActive(false);
        bossResult.SetActive(false);
        normalLose.SetActive(true);

        string bossName = TableManager.LangTable.GetLang(UI_FuBenFight.GetInstance().bossCfg.Name);
        // The damage is passed as a format argument together with the boss name.
        string des1 = TableManager.LangTable.ColorLang(LangKey.UIFuBen_DuiXXXDemageXXX, LangTable.TextAn, bossName, demage);
        string des = TableManager.LangTable.ColorLang(LangKey.UILevel_BattleFailed, LangTable.TextAn);
        FindChildComponent<UILabel>("loseDesc", normalLose).text = des1;
        FindChildComponent<UILabel>("loseDesc1", normalLose).text = des;
    }

    public void ShowBossWinUI(ref GameServer_Player_Messages.AttackBossReply stageRe)
    {
        mCurType = 3;

        normalWin.SetActive(false);
        bossResult.SetActive(true);
        normalLose.SetActive(false);

        string des = TableManager.LangTable.ColorLang(LangKey.UIFuBen_Rank, LangTable.TextBai,25);
        FindChildComponent<UILabel>("FinalDesc", bossResult).text = des;
        des = TableManager.LangTable.ColorLang(LangKey.UIFuBen_Rank, LangTable.TextBai,25);
        FindChildComponent<UILabel>("CenterDesc", bossResult).text = des;
        FindChildComponent<UILabel>("rankLab", bossResult).text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_Rank, LangTable.BtnHei);
    }

    public override void AttachEvent()
    {
        // Both clicks only destroy the window; the rank button opens nothing here.
        AddChildMouseClickEvent("Mask", OnMaskBtn);
        AddChildMouseClickEvent("rankBtn", OnRankBtn);
    }

    public void OnRankBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void OnMaskBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
