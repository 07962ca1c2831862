/*
 * Shows the result panel after a stage or boss fight. Each Show method plays a win or lose sound,
 * stores a mode in mCurType, and switches the child panels on or off so the matching one is
 * visible. Modes 1, 3 and 6 also fill numbered reward slots from the server reply. A click on the
 * mask uses mCurType and Prisoner to decide whether to open the prisoner window or the level
 * description, then closes this window. The lose button closes the level windows and returns to
 * the main view. Prisoner is a public field that the Show methods never set.
 */
using System;
using UnityEngine;


public class UI_LevelResult : UIWindow
{
    private static UI_LevelResult _instance;

    //正常通关
    public GameObject normalWin;
    //正常失败
    public GameObject normalLose;
    //Boss通关
    public GameObject bossResult;
    //Boss失败
    public GameObject bossGrub;

    //是否失败囚犯,如果不为零，点击通关面板会弹出囚犯界面
    public int Prisoner;                  

    //Boss战失败
    public GameObject BossLose;

    //Boss战成功的背景光bg
    public GameObject bossTipBg;

    /// <summary>
    /// Set by each Show method: 1 normal win, 2 normal loss, 3 boss win, 4 boss damage, 5 soldiers
    /// not enough, 6 guild boss win, 7 guild boss damage. Only 1 and 3 change what OnMaskBtn opens.
    /// </summary>
    private int mCurType;

    public UI_LevelResult()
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

    public static UI_LevelResult GetInstance()
    {
        return _instance;
    }

    public static UI_LevelResult LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_LevelResult>("Prefabs/UI/FuBenLevel/UI_LevelResult.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        // Looks up the child objects by name, overwriting the public fields.
        BossLose = FindChild("BossLose");
        bossTipBg = FindChild("bossTipBg");

        normalWin = FindChild("normalWin");
        normalLose = FindChild("normalLose");
        bossResult = FindChild("bossResult");
        bossGrub = FindChild("bossGrub");

    }

    public void ShowNormalWinUI(ref GameServer_Player_Messages.PlayStageReply stageRe)
    {
        SoundManage.Instance.PlaySound("Audio/Other/zhandoushengli.mp3",false,1,0);
        mCurType = 1;
        normalWin.SetActive(true);
        bossResult.SetActive(false);
        bossGrub.SetActive(false);
        normalLose.SetActive(false);

        UIGrid grid = FindChild("ItemGrid", normalWin).GetComponent<UIGrid>();

        // Reward i goes into the child named "Item" + (i + 1), so the first reward fills Item1.
        // Rewards beyond the last slot find no object and are skipped.
        for (int i = 0; i < stageRe.ItemLength; i++)
        {
            // Item(i) returns a nullable value, and .Value throws if that entry is empty.
            GameServer_Player_Messages.ItemInfo itemInfo = stageRe.Item(i).Value;
            GameObject go = FindChild("Item" + (i + 1), normalWin);
           
            if (go != null)
            {
                // Each reward is bound to its slot object through UI_Item with clicking disabled.
                UI_Item ui = UI_Item.LoadSelf();
                ui.InitItem((int)itemInfo.ItemID, (int)itemInfo.ItemAmount, go);
                ui.DisabledClick();
            }
        }
        // The grid is laid out after all slots are filled.
        grid.Reposition();
    }

    public void ShowNormalLoseUI()
    {
        SoundManage.Instance.PlaySound("Audio/Other/zhandoushibai.mp3", false, 1, 0);
        mCurType = 2;
        normalWin.SetActive(false);
        bossResult.SetActive(false);
        bossGrub.SetActive(false);
        normalLose.SetActive(true);

        // Fills both the failure text and the tips about soldiers that are also used by mode 5.
        string desc = TableManager.LangTable.ColorLang(LangKey.UILevel_BattleFailed, LangTable.TextBai);
        string desc1 = TableManager.LangTable.ColorLang(LangKey.UILevel_BattleFailedContinue, LangTable.TextBai);

        FindChildComponent<UILabel>("loseDesc", normalLose).text = desc;
        FindChildComponent<UILabel>("loseDesc1", normalLose).text = desc1;

        string desc2 = TableManager.LangTable.ColorLang(LangKey.UILevel_SoliderNotEnough1, LangTable.TextBai);
        string desc3 = TableManager.LangTable.ColorLang(LangKey.UILevel_SoliderNotEnough2, LangTable.TextBai);
        string desc4 = TableManager.LangTable.ColorLang(LangKey.UILevel_SoliderNotEnough3, LangTable.TextBai);
        string desc5 = TableManager.LangTable.ColorLang(LangKey.UILevel_GoToJingYing, LangTable.TextBai);
        FindChildComponent<UILabel>("loseTip1", normalLose).text = desc2;
        FindChildComponent<UILabel>("loseTip2", normalLose).text = desc3;
        FindChildComponent<UILabel>("loseTip3", normalLose).text = desc4;
        FindChildComponent<UILabel>("loseBtnLab", normalLose).text = desc5;
    }

    public void ShowBossWinUI(ref GameServer_Player_Messages.PlayStageReply stageRe)
    {
        SoundManage.Instance.PlaySound("Audio/Other/zhandoushengli.mp3", false, 1, 0);
        // Reuses the bossResult panel. This mode hides BossLose, shows the background glow and the
        // item grid with FinalDesc, and hides CenterDesc.
        mCurType = 3;
        normalWin.SetActive(false);
        bossResult.SetActive(true);
        BossLose.SetActive(false);
        bossTipBg.SetActive(true);
        bossGrub.SetActive(false);
        normalLose.SetActive(false);

        // The title sprite is set on every call because modes 4 and 7 switch the same sprite to
        // another image.
        FindChildComponent<UISprite>("bossTitlePic", bossResult).spriteName = "tongguanjiangli";

        FindChild("ItemGrid", bossResult).SetActive(true);
        FindChild("FinalDesc", bossResult).SetActive(true);
        FindChild("CenterDesc", bossResult).SetActive(false);

        UIGrid grid = FindChild("ItemGrid", bossResult).GetComponent<UIGrid>();

        for (int i = 0; i < stageRe.ItemLength; i++)
        {
            GameServer_Player_Messages.ItemInfo itemInfo = stageRe.Item(i).Value;
            GameObject go = FindChild("Item" + (i + 1), bossResult);
            if (go != null)
            {
                UI_Item ui = UI_Item.LoadSelf();
                ui.InitItem((int)itemInfo.ItemID, (int)itemInfo.ItemAmount, go);
                ui.DisabledClick();
            }
        }
        grid.Reposition();

        // Formatted with the constants 25 and 25 rather than values from the reply.
        string finalDesc = TableManager.LangTable.ColorLang(LangKey.UILevel_BossWinMingWang, LangTable.TextBai, 25, 25);
        FindChildComponent<UILabel>("FinalDesc", bossResult).text = finalDesc;
    }

    public void ShowBossCenterUI(string bossName, ulong demage)
    {
        // This mode uses the failure sound and shows only the damage dealt, with no rewards.
        SoundManage.Instance.PlaySound("Audio/Other/zhandoushibai.mp3", false, 1, 0);

        mCurType = 4;
        normalWin.SetActive(false);
        bossResult.SetActive(true);
        BossLose.SetActive(true);
        bossTipBg.SetActive(false);
        bossGrub.SetActive(false);
        normalLose.SetActive(false);

        FindChildComponent<UISprite>("bossTitlePic", bossResult).spriteName = "zhandou";

        FindChild("ItemGrid", bossResult).SetActive(false);
        FindChild("FinalDesc", bossResult).SetActive(false);
        FindChild("CenterDesc", bossResult).SetActive(true);

        string desc = TableManager.LangTable.ColorLang(LangKey.UILevel_BossDemage, LangTable.TextBai, bossName, demage);
        FindChildComponent<UILabel>("CenterDesc", bossResult).text = desc;
    }
    /// <summary>
    /// Plays no sound. It reuses normalLose but hides its bg, loseIcon and loseDesc and shows
    /// loseTipBg; ShowNormalLoseUI does not turn those children back on.
    /// </summary>
    public void ShowSoliderNotEnoughUI()
    {
        mCurType = 5;
        normalWin.SetActive(false);
        bossResult.SetActive(false);
        bossGrub.SetActive(false);
        normalLose.SetActive(true);
        FindChild("bg", normalLose).SetActive(false);
        FindChild("loseIcon", normalLose).SetActive(false);
        FindChild("loseDesc", normalLose).SetActive(false);
        FindChild("loseTipBg", normalLose).SetActive(true);

        string desc2 = TableManager.LangTable.ColorLang(LangKey.UILevel_SoliderNotEnough1, LangTable.TextBai);
        string desc3 = TableManager.LangTable.ColorLang(LangKey.UILevel_SoliderNotEnough2, LangTable.TextBai);
        string desc4 = TableManager.LangTable.ColorLang(LangKey.UILevel_SoliderNotEnough3, LangTable.TextBai);
        string desc5 = TableManager.LangTable.ColorLang(LangKey.UILevel_GoToJingYing, LangTable.TextBai);
        FindChildComponent<UILabel>("loseTip1", normalLose).text = desc2;
        FindChildComponent<UILabel>("loseTip2", normalLose).text = desc3;
        FindChildComponent<UILabel>("loseTip3", normalLose).text = desc4;
        FindChildComponent<UILabel>("loseBtnLab", normalLose).text = desc5;
    }

    /// <summary>
    /// Same layout as ShowBossWinUI, except that FinalDesc stays hidden and no final text is set.
    /// </summary>
    public void ShowGuildBossWinUI(ref GameServer_Player_Messages.AttackGuildBossReply stageRe)
    {
        SoundManage.Instance.PlaySound("Audio/Other/zhandoushengli.mp3", false, 1, 0);
        mCurType = 6;
        normalWin.SetActive(false);
        bossResult.SetActive(true);
        BossLose.SetActive(false);
        bossTipBg.SetActive(true);
        bossGrub.SetActive(false);
        normalLose.SetActive(false);

        FindChildComponent<UISprite>("bossTitlePic", bossResult).spriteName = "tongguanjiangli";

        FindChild("ItemGrid", bossResult).SetActive(true);
        FindChild("FinalDesc", bossResult).SetActive(false);
        FindChild("CenterDesc", bossResult).SetActive(false);

        UIGrid grid = FindChild("ItemGrid", bossResult).GetComponent<UIGrid>();

        for (int i = 0; i < stageRe.ItemLength; i++)
        {
            GameServer_Player_Messages.ItemInfo itemInfo = stageRe.Item(i).Value;
            GameObject go = FindChild("Item" + (i + 1), bossResult);
            if (go != null)
            {
                UI_Item ui = UI_Item.LoadSelf();
                ui.InitItem((int)itemInfo.ItemID, (int)itemInfo.ItemAmount, go);
                ui.DisabledClick();
            }
        }
        grid.Reposition();

    }

    /// <summary>
    /// Same as ShowBossCenterUI, except that the damage is an int instead of a ulong.
    /// </summary>
    public void ShowGuildBossCenterUI(string bossName, int demage)
    {
        SoundManage.Instance.PlaySound("Audio/Other/zhandoushibai.mp3", false, 1, 0);

        mCurType = 7;
        normalWin.SetActive(false);
        bossResult.SetActive(true);
        BossLose.SetActive(true);
        bossTipBg.SetActive(false);
        bossGrub.SetActive(false);
        normalLose.SetActive(false);

        FindChildComponent<UISprite>("bossTitlePic", bossResult).spriteName = "zhandou";

        FindChild("ItemGrid", bossResult).SetActive(false);
        FindChild("FinalDesc", bossResult).SetActive(false);
        FindChild("CenterDesc", bossResult).SetActive(true);

        string desc = TableManager.LangTable.ColorLang(LangKey.UILevel_BossDemage, LangTable.TextBai, bossName, demage);
        FindChildComponent<UILabel>("CenterDesc", bossResult).text = desc;
    }
    public override void AttachEvent()
    {
        // Registers only these two click handlers.
        AddChildMouseClickEvent("Mask", OnMaskBtn);
        AddChildMouseClickEvent("loseBtnbg", OnLoseBtnbg);
    }

    /// <summary>
    /// Hides the produce view, destroys this window and both level windows, then runs the main
    /// view's out/in button handler. FuZhai's x position is then reset to 0 while its y and z are
    /// kept.
    /// </summary>
    public void OnLoseBtnbg(object sender, EventArgs e)
    {
        UI_ProduceView.LoadSelf().HideWindow();
        Cleanup();
        UI_LevelFight.Cleanup();
        UI_LevelMain.Cleanup();

        UIMain.GetInstance().OnOutInBtn(null, null);
        Vector3 v3 = UIMain.GetInstance().FuZhai.gameObject.transform.localPosition;
        UIMain.GetInstance().FuZhai.gameObject.transform.localPosition = new Vector3(0, v3.y, v3.z);
    }
    //监狱
    public void OnMaskBtn(object sender, EventArgs e)
    {
        if (mCurType == 1)
        {
            if (Prisoner > 0)
            {
                // The second LoadSelf returns the cached instance, so ShowWindow and RefreshUI act
                // on the same window.
                UI_LevelResultFanRen.LoadSelf().ShowWindow();
                UI_LevelResultFanRen.LoadSelf().RefreshUI(Prisoner);
            }
        }
        else if (mCurType == 3)
        {
            if (Prisoner > 0)
            {
                UI_LevelResultFanRen.LoadSelf().ShowWindow();
                UI_LevelResultFanRen.LoadSelf().RefreshUI(Prisoner);
            }
            else
            {
                UI_LevelDesc.LoadSelf().ShowWindow();
            }

        }

        Cleanup();
    }

}
