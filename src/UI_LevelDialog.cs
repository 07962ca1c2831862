/*
 * Shows a stage's pre-fight dialogue one line per click, then hands control to the level main
 * window to open the fight or boss screen. LoadSelf creates one shared instance from a prefab.
 * OnInit finds the child widgets, builds the list of lines from the current stage's text config
 * and shows the first line. Each RefreshUI call shows talks[curTalkId] and advances the counter.
 * Clicks on Mask either show the next line or, once every line has been shown, destroy the window
 * and open the fight.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_LevelDialog : UIWindow
{
    /// <summary>
    /// Shared instance: set by LoadSelf and cleared by both Cleanup and OnDestroy, so the next
    /// LoadSelf builds a fresh window with an empty talks list.
    /// </summary>
    private static UI_LevelDialog _instance;

    private UILabel Desc;
    private UILabel Continue;

    private ShowNetImage leftPic;
    private ShowNetImage LeftUserPic;
    private ShowNetImage LeftUserHead;
    private ShowNetImage rightPic;
    private ShowNetImage RightUserPic;
    private ShowNetImage RightUserHead;

    private ShowNetImage fightBg;

    public UI_LevelDialog()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// Destroys the window and drops the static reference, so GetInstance returns null afterwards.
    /// </summary>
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

    public static UI_LevelDialog GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Loads the prefab only when no instance exists; repeated calls return the same window.
    /// </summary>
    public static UI_LevelDialog LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_LevelDialog>("Prefabs/UI/FuBenLevel/UI_LevelDialog.prefab");
        }
        return _instance;
    }

    /// <summary>
    /// The child lookups must come before InitUI and RefreshUI, because both write to these
    /// widgets.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
        Desc = FindChildComponent<UILabel>("Desc");
        Continue = FindChildComponent<UILabel>("Continue");
        leftPic = FindChildComponent<ShowNetImage>("leftPic");
        LeftUserPic = FindChildComponent<ShowNetImage>("LeftUserPic");
        LeftUserHead = FindChildComponent<ShowNetImage>("LeftUserHead");
        rightPic = FindChildComponent<ShowNetImage>("rightPic");
        RightUserPic = FindChildComponent<ShowNetImage>("RightUserPic");
        RightUserHead = FindChildComponent<ShowNetImage>("RightUserHead");
        rightPic = FindChildComponent<ShowNetImage>("rightPic");
        fightBg = FindChildComponent<ShowNetImage>("fightBg");
        InitUI();
        RefreshUI();
    }

    /// <summary>
    /// One dialogue line: a DesType of 1 puts the speaker on the left and any other value on the
    /// right. Dialogue is a language-table key.
    /// </summary>
    private class ItemObj
    {
        public int DesType;
        public string NpcIcon;
        public int Dialogue;
    }

    private StageConfig sCfg;
    private EnemyAndTextConfig eCfg;

    private List<ItemObj> talks = new List<ItemObj>();
    /// <summary>
    /// Index of the next line to show; RefreshUI increments it after each line it displays.
    /// </summary>
    int curTalkId = 0;

    private void InitUI()
    {
        // The stage config is keyed by the player's current stage, and its Text field selects the
        // enemy text row; a missing key throws from the dictionary lookup.
        sCfg = TableManager.StageTable.dic[PropStatic.propStage.curStage];
        eCfg = TableManager.EnemyTextTable.dic[sCfg.Text];
        fightBg.StartCorTexture(sCfg.Background); // 背景图

        curTalkId = 0;
        ItemObj obj1 = new ItemObj();
        obj1.DesType = eCfg.DesType1;
        obj1.NpcIcon = eCfg.NpcIcon1;
        obj1.Dialogue = eCfg.Dialogue1;
        ItemObj obj2 = new ItemObj();
        obj2.DesType = eCfg.DesType2;
        obj2.NpcIcon = eCfg.NpcIcon2;
        obj2.Dialogue = eCfg.Dialogue2;
        ItemObj obj3 = new ItemObj();
        obj3.DesType = eCfg.DesType3;
        obj3.NpcIcon = eCfg.NpcIcon3;
        obj3.Dialogue = eCfg.Dialogue3;
        ItemObj obj4 = new ItemObj();
        obj4.DesType = eCfg.DesType4;
        obj4.NpcIcon = eCfg.NpcIcon4;
        obj4.Dialogue = eCfg.Dialogue4;
        ItemObj obj5 = new ItemObj();
        obj5.DesType = eCfg.DesType5;
        obj5.NpcIcon = eCfg.NpcIcon5;
        obj5.Dialogue = eCfg.Dialogue5;
        ItemObj obj6 = new ItemObj();
        obj6.DesType = eCfg.DesType6;
        obj6.NpcIcon = eCfg.NpcIcon6;
        obj6.Dialogue = eCfg.Dialogue6;

        // Slots with a Dialogue of 0 or less are skipped and the slot order is kept. For example,
        // Dialogue values 101, 0, 103, 0, 0, 0 give two talks, from slots 1 and 3.
        if (obj1.Dialogue > 0)
        {
            talks.Add(obj1);
        }
        if (obj2.Dialogue > 0)
        {
            talks.Add(obj2);
        }
        if (obj3.Dialogue > 0)
        {
            talks.Add(obj3);
        }
        if (obj4.Dialogue > 0)
        {
            talks.Add(obj4);
        }
        if (obj5.Dialogue > 0)
        {
            talks.Add(obj5);
        }
        if (obj6.Dialogue > 0)
        {
            talks.Add(obj6);
        }

        Continue.text = TableManager.LangTable.ColorLang(
            LangKey.UILevel_ClickContinue, LangTable.TextBai);
    }

    public void RefreshUI()
    {
        // An empty talks list ends the dialogue on the very first call from OnInit, so a stage
        // with no lines goes straight to the fight.
        if (curTalkId >= talks.Count)
        {
            // 说完了
            Cleanup();
            UI_LevelMain.GetInstance().OpenFightOrBossUI();
            return;
        }
        ItemObj talk = talks[curTalkId];
        if (talk.DesType == 1)
        {
            // An empty icon or "1" means the player is the speaker, so the player's picture and
            // avatar are shown instead of an NPC picture.
            if (string.IsNullOrEmpty(talk.NpcIcon) || talk.NpcIcon == "1")
            {
                // Exactly one of the four picture slots is left active for each line.
                leftPic.gameObject.SetActive(false);
                LeftUserPic.gameObject.SetActive(true);
                rightPic.gameObject.SetActive(false);
                RightUserPic.gameObject.SetActive(false);
                // 显示角色图
                if (PropStatic.userInfo.Title > 0)
                {
                    TitleConfig cfg = TableManager.titleTable.dic[(int)PropStatic.userInfo.Title];
                    LeftUserPic.StartCorTexture(cfg.Skin);
                }
                else
                {
                    PlayerExpConfig cfg = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
                    LeftUserPic.StartCorTexture(cfg.Cloth);
                }
                // 头像
                LeftUserHead.StartCorTexture(PropStatic.userInfo.Avatar);
            }
            else
            {
                leftPic.gameObject.SetActive(true);
                LeftUserPic.gameObject.SetActive(false);
                rightPic.gameObject.SetActive(false);
                RightUserPic.gameObject.SetActive(false);
                // 显示角色图
                leftPic.StartCorTexture(talk.NpcIcon);
            }

        }
        else
        {
            if (string.IsNullOrEmpty(talk.NpcIcon) || talk.NpcIcon == "1")
            {
                leftPic.gameObject.SetActive(false);
                LeftUserPic.gameObject.SetActive(false);
                rightPic.gameObject.SetActive(false);
                RightUserPic.gameObject.SetActive(true);
                // 显示角色图
                if (PropStatic.userInfo.Title > 0)
                {
                    TitleConfig cfg = TableManager.titleTable.dic[(int)PropStatic.userInfo.Title];
                    RightUserPic.StartCorTexture(cfg.Skin);
                }
                else
                {
                    PlayerExpConfig cfg = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
                    RightUserPic.StartCorTexture(cfg.Cloth);
                }
                // 头像
                RightUserHead.StartCorTexture(PropStatic.userInfo.Avatar);
            }
            else
            {
                leftPic.gameObject.SetActive(false);
                LeftUserPic.gameObject.SetActive(false);
                rightPic.gameObject.SetActive(true);
                RightUserPic.gameObject.SetActive(false);
                // 显示角色图
                rightPic.StartCorTexture(talk.NpcIcon);
            }

        }
        // 说的话
        string tmp = TableManager.LangTable.GetLang(talk.Dialogue);
        // Turns the literal two-character sequence backslash-n from the language table into a real
        // line break, then wraps the text with the TextBai prefix and the E suffix.
        Desc.text = LangTable.TextBai + tmp.Replace("\\n", "\n") + LangTable.E;
        curTalkId++;
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("Mask", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        if (curTalkId == talks.Count)
        {
            // 说完了
            Cleanup();
            UI_LevelMain.GetInstance().OpenFightOrBossUI();
        }
        else
        {
            RefreshUI();
        }
    }
}
