/*
 * Runs the boss fight screen: a damage ranking list, the boss's HP bar and portrait, and the hero
 * who will attack. LoadSelf creates the single window. OnInit binds the child widgets and requests
 * ranking 11006, and RefreshUI fills in the boss and hero data, picking the strongest allowed hero
 * when given 0. The battle button sends an attack for mHeroId and locks input. The reply arrives
 * through OnPropertyNetChanged, which updates stage and item state and starts a chain of tweens;
 * the NumBack and NumForward counters hold each stage until all of its tweens finish, and the last
 * stage unlocks input and opens the result window.
 */
using GameServer_Player_Messages;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UI_FuBenFight : UIWindow
{
    /// <summary>
    /// Holds the one live window; Cleanup and OnDestroy clear it, so the next LoadSelf call builds
    /// a fresh window from the prefab.
    /// </summary>
    static UI_FuBenFight _instance;
    ShowNetImage Background;
    GameObject fb_fight;
    GameObject fb_wait;
    GameObject fb_fight_effect;
    UISlider HPSlider;
    UILabel hpLab;
    ShowNetImage EnemyIcon;
    UILabel eNameLab;
    GameObject EnemyTalkBg;
    UILabel EnemyTalkLab;
    ShowNetImage SelfIcon;
    UIButtonScale SelfIconScale;
    GameObject SelfNone;
    UILabel Fighting;
    UILabel SelectLab;

    UILabel rankTip;
    UIScrollView scrollView;
    UIGrid mGrid;
    GameObject ItemTmp;
    UILabel rName;
    UILabel rTitle;
    UILabel rDeamge;

    UISpriteAnimation BitAttack;
    GameObject BattleBtn;

    public UI_FuBenFight()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// Calling this with no window open does nothing.
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy();
            _instance = null;
        }
    }

    public static UI_FuBenFight GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// The prefab is loaded only when no window is cached, so repeated calls return the same
    /// instance.
    /// </summary>
    public static UI_FuBenFight LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_FuBenFight>("Prefabs/UI/FuBenLevel/UI_FuBenFight.prefab");
        }
        return _instance;
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
        // tRank, tName and tDeamge are the ranking list's header labels; their fields are declared
        // near the end of the class.
        tRank = FindChildComponent<UILabel>("tRank");
        tName = FindChildComponent<UILabel>("tName");
        tDeamge = FindChildComponent<UILabel>("tDeamge");
        BitAttack = FindChildComponent<UISpriteAnimation>("BitAttack");
        // The hit animation starts hidden and is only shown when the second tween stage completes.
        BitAttack.gameObject.SetActive(false);
        BattleBtn = FindChild("BattleBtn");
        Background = FindChildComponent<ShowNetImage>("Background");
        fb_fight = FindChild("fb_fight");
        fb_wait = FindChild("fb_wait");
        fb_fight_effect = FindChild("fb_fight_effect");
        HPSlider = FindChildComponent<UISlider>("HPSlider");
        hpLab = FindChildComponent<UILabel>("hpLab");
        EnemyIcon = FindChildComponent<ShowNetImage>("EnemyIcon");
        eNameLab = FindChildComponent<UILabel>("eNameLab");
        EnemyTalkBg = FindChild("EnemyTalkBg");
        EnemyTalkLab = FindChildComponent<UILabel>("EnemyTalkLab");
        SelfIconScale = FindChildComponent<UIButtonScale>("SelfIcon");
        SelfIcon = FindChildComponent<ShowNetImage>("SelfIcon");
        // Records the hero icon's rest position so Tween_ForwardResult can snap it back after the
        // attack tweens have moved it.
        InitPos = SelfIcon.gameObject.transform.localPosition;
        SelfNone = FindChild("SelfNone");
        Fighting = FindChildComponent<UILabel>("Fighting");
        SelectLab = FindChildComponent<UILabel>("SelectLab");

        rankTip = FindChildComponent<UILabel>("rankTip");
        scrollView = FindChildComponent<UIScrollView>("scrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        ItemTmp = FindChild("ItemTmp");
        // ItemTmp is the template cloned for each ranking row, so the template itself stays
        // hidden.
        ItemTmp.SetActive(false);
        rName = FindChildComponent<UILabel>("rNames");
        rTitle = FindChildComponent<UILabel>("rTitles");
        rDeamge = FindChildComponent<UILabel>("rDeamges");

        InitUI();
        // The ranking reply arrives later as a RankGetPlayerListReply event handled in
        // OnPropertyNetChanged.
        AG_TcpManager.Singleton.SendRankGetPlayerList(11006);
    }

    void InitUI()
    {
        tRank.text = TableManager.LangTable.ColorLang(295, LangTable.TitleLiang);
        tName.text = TableManager.LangTable.ColorLang(533, LangTable.TitleLiang);
        tDeamge.text = TableManager.LangTable.ColorLang(897, LangTable.TitleLiang);

        // The stage's BossID must exist in FbTable.dic, or the dictionary indexer throws
        // KeyNotFoundException.
        bossCfg = TableManager.FbTable.dic[PropStatic.propStage.BossID];
        rankTip.text = TableManager.LangTable.ColorLang(177, LangTable.TitleLiang);
        SelectLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_SelectHero, LangTable.TextHui);

        EnemyTalkBg.SetActive(true);
        EnemyTalkLab.text = TableManager.LangTable.ColorLang(bossCfg.Talk, LangTable.TextAn);
        // The boss speech bubble hides after 2 seconds; the null check covers a window torn down
        // before the delay ends, since destroyed Unity objects compare equal to null.
        Invoke(() =>
        {
            if (EnemyTalkBg != null)
            {
                EnemyTalkBg.SetActive(false);
            }
        }, 2f);
    }

    /// <summary>
    /// With heroId 0 the strongest owned hero allowed for this boss is chosen; any other value is
    /// used as given.
    /// </summary>
    public void RefreshUI(int heroId)
    {
        bossCfg = TableManager.FbTable.dic[PropStatic.propStage.BossID];
        EnemyIcon.StartCorTexture(bossCfg.Icon);

        float left = PropStatic.propStage.HPLeft;
        float total = PropStatic.propStage.HPMax;
        // The HP ratio is rounded to 4 decimals, e.g. 1234 left of 5000 gives 0.2468; an HPMax of
        // 0 makes the float division yield infinity or NaN.
        float value = (float)Math.Round(left / total, 4);
        HPSlider.value = value;
        hpLab.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_BossHP, LangTable.TextBai, PropStatic.propStage.HPLeft);
        string n = TableManager.LangTable.GetLang(bossCfg.Name);
        eNameLab.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_BossName, LangTable.TextBai, bossCfg.ID, n);

        if (heroId == 0)
        {
            // The hero dictionary is copied to a list and sorted by fighting power, highest first,
            // so the first match found is the strongest allowed hero. E.g. with powers 900, 700
            // and 500 where only the 700 and 500 heroes are available, the 700 hero is chosen.
            List<KeyValuePair<int, HeroData>> list = new List<KeyValuePair<int, HeroData>>(PropStatic.propHero.heroDic);
            list.Sort((s1, s2) => { return s2.Value.GetFighting().CompareTo(s1.Value.GetFighting()); });
            bool flag = false;
            for (int i = 0; i < list.Count; i++)
            {
                for (int a = 0; a < PropStatic.propStage.AvailableBossHeros.Count; a++)
                {
                    int b = (int)PropStatic.propStage.AvailableBossHeros[a];
                    if (list[i].Value.HeroID == b)
                    {
                        mHeroId = b;
                        Fighting.text = TableManager.LangTable.ColorLang(LangKey.UILevel_Fighting, LangTable.TextHui, list[i].Value.GetFighting());
                        SelfNone.SetActive(false);
                        SelfIcon.gameObject.SetActive(true);
                        HeroConfig cfg = TableManager.HeroTable.GetHeroInfoOnId(b);
                        SelfIcon.StartCorTexture(cfg.Icon2);

                        flag = true;
                        // This leaves only the inner loop; the flag check below ends the outer
                        // one.
                        break;
                    }
                }

               if (flag)
               {
                   break;
               }
            }

            // No owned hero is allowed: mHeroId 0 stops OnBattleBtn from sending an attack, and
            // the SelfNone placeholder replaces the icon.
            if (!flag)
            {
                mHeroId = 0;
                Fighting.text = string.Empty;
                SelfNone.SetActive(true);
                SelfIcon.gameObject.SetActive(false);
            }
        }
        else
        {
            mHeroId = heroId;
            // An id missing from heroDic throws here.
            HeroData data = PropStatic.propHero.heroDic[heroId];
            Fighting.text = TableManager.LangTable.ColorLang(LangKey.UILevel_Fighting, LangTable.TextHui, data.GetFighting());
            SelfNone.SetActive(false);
            SelfIcon.gameObject.SetActive(true);
            HeroConfig cfg = TableManager.HeroTable.GetHeroInfoOnId(heroId);
            SelfIcon.StartCorTexture(cfg.Icon2);
        }
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    public override void AttachEvent()
    {
        // Both the ranking reply and the attack reply reach OnPropertyNetChanged through this
        // notify. SelfNone also opens the hero selector, so a hero can be picked when none was
        // found.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
        AddChildMouseClickEvent("Close", OnBackBtn);
        AddChildMouseClickEvent("BattleBtn", OnBattleBtn);
        AddChildMouseClickEvent("SelfIcon", OnSelfIcon);
        AddChildMouseClickEvent("SelfNone", OnSelfIcon);
    }

    void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject objj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.RankGetPlayerListReply:
                {
                    RankGetPlayerListReply reply = (RankGetPlayerListReply)eventObj;
                    // Other windows ask for other boards; only the dungeon board (11006) is shown here.
                    if (reply.RankID != 11006) break;
                    // Old rows are removed first, so repeated ranking replies do not stack rows.
                    NGUITools.DestroyChildren(mGrid.gameObject.transform);
                    for (int i = 0; i < reply.RankListLength; i++)
                    {
                        RankPlayerListInfo value = reply.RankList(i).Value;
                        GameObject go = GameObject.Instantiate(ItemTmp);
                        go.SetActive(true);
                        go.transform.SetParent(mGrid.gameObject.transform);
                        go.transform.localScale = Vector3.one;
                        go.transform.localPosition = Vector3.zero;
                        UILabel rRank = FindChildComponent<UILabel>("rRank", go);
                        UILabel rName = FindChildComponent<UILabel>("rName", go);
                        UILabel rDeamge = FindChildComponent<UILabel>("rDeamge", go);
                        rRank.text = LangTable.TitleLiang + value.Rank + LangTable.E;
                        rName.text = LangTable.TitleLiang + value.Nickname + LangTable.E;
                        rDeamge.text = LangTable.TitleLiang + value.Score + LangTable.E;
                    }
                    // The grid lays out the new rows; then the scroll view returns to the top and
                    // stays within the content.
                    mGrid.Reposition();
                    scrollView.ResetPosition();
                    scrollView.RestrictWithinBounds(true);
                }
                break;
            case (int)NetworkConfig.Msg_AttackBossReply:
                {
                    AttackBossReply reply = (AttackBossReply)eventObj;
                    if (reply.RetCode != (uint)MSGCode.SUCCESS)
                    {
                        Debug.LogError("AttackBossReply ReCode: " + reply.RetCode);
                        // On failure no animation chain runs, so the button and the icon are
                        // turned back on here.
                        BattleBtn.SetActive(true);
                        SelfIconScale.enabled = true;
                        break;
                    }

                    BossInfo info = reply.Boss.Value;
                    // Damage is the stage HP before the update minus the HP in the reply, so this
                    // must run before UpdateBossInfo overwrites the stage HP; e.g. 5000 before and
                    // 4200 after gives 800, and a larger reply value is clamped to 0.
                    demage = PropStatic.propStage.HPLeft - (long)info.HPLeft;
                    demage =  demage < 0 ?  0 : demage;
                    PropStatic.propStage.UpdateBossInfo(ref reply);
                    for (int i = 0; i < reply.ItemLength; i++)
                    {
                        ItemInfo iInfo = reply.Item(i).Value;
                        // Each reward item in the reply is added to the inventory.
                        PropStatic.propItem.AddItemCount(ref iInfo);
                    }

                    UIMain.GetInstance().RefreshUI();
                    PropStatic.propItem.UpdateShopScore(EnShopType.FuBen, (int)reply.Score);
                    // The reply is kept so Tween_EnemyForward can choose the win or loss result
                    // once the animation ends.
                    mReply = reply;
                    PlayAttackAnimation();
                }
                break;
        }
    }

    /// <summary>
    /// Stage one: over 0.6s the icon moves down 50 and shrinks to 0.65. Both tweens report to
    /// Tween_BackResult, which waits for the second call.
    /// </summary>
    void PlayAttackAnimation()
    {
        NumBack = 0;
        Vector3 localPos = SelfIcon.gameObject.transform.localPosition;
        float t = 0.6f;
        float sca = 0.65f;
        TweenPosition pos3 = TweenPosition.Begin(SelfIcon.gameObject, t, new Vector3(localPos.x, localPos.y - 50f, localPos.z));
        pos3.SetOnFinished(Tween_BackResult);
        TweenScale sca3 = TweenScale.Begin(SelfIcon.gameObject, t, new Vector3(sca, sca, 1));
        sca3.SetOnFinished(Tween_BackResult);
    }

    int NumBack;
    int NumForward;

    void Tween_BackResult()
    {
        // Counts finished stage-one tweens; PlayAttackAnimation resets the count to 0 for every
        // attack.
        NumBack++;
        if (NumBack != 2)
        {
            return;
        }
        // Stage two runs three 0.3s tweens: the icon rises 410, fades to 0.4 and shrinks to 0.35.
        // Tween_ForwardResult waits for the third to finish.
        NumForward = 0;
        Vector3 localPos = SelfIcon.gameObject.transform.localPosition;
        float t = 0.3f;
        TweenPosition pos3 = TweenPosition.Begin(SelfIcon.gameObject, t, new Vector3(localPos.x, localPos.y + 410f, localPos.z));
        pos3.SetOnFinished(Tween_ForwardResult);
        TweenAlpha tc = TweenAlpha.Begin(SelfIcon.gameObject, t, 0.4f);
        tc.SetOnFinished(Tween_ForwardResult);

        float sca = 0.35f;
        TweenScale sca3 = TweenScale.Begin(SelfIcon.gameObject, t, new Vector3(sca, sca, 1));
        sca3.SetOnFinished(Tween_ForwardResult);
    }

    void Tween_ForwardResult()
    {
        NumForward++;
        if (NumForward != 3)
        {
            return;
        }

        // Stage three plays the hit animation, resets the icon instantly to its rest position,
        // 0.55 scale and zero alpha, then bumps the enemy up 20 for 0.1s.
        BitAttack.gameObject.SetActive(true);
        BitAttack.ResetToBeginning();

        // The coroutine runs on MainGame rather than this window, so bitCo is kept for OnDestroy
        // to stop it.
        bitCo = MainGame.Singleton.StartCoroutine(CheckBit());

        SelfIcon.gameObject.transform.localPosition = InitPos;
        SelfIcon.gameObject.transform.localScale = new Vector3(0.55f, 0.55f, 1);
        TweenAlpha.Begin(SelfIcon.gameObject, 0f, 0);

        Vector3 localPos = EnemyIcon.gameObject.transform.localPosition;
        float t = 0.1f;
        TweenPosition pos3 = TweenPosition.Begin(EnemyIcon.gameObject, t, new Vector3(localPos.x, localPos.y + 20f, localPos.z));
        pos3.SetOnFinished(Tween_EnemyBack);
    }

    Vector3 InitPos;
    Coroutine bitCo;

    /// <summary>
    /// Polls once per frame until the sprite animation stops playing, then hides it.
    /// </summary>
    IEnumerator CheckBit()
    {
        while (true)
        {
            if (!BitAttack.isPlaying)
            {
                BitAttack.gameObject.SetActive(false);
                break;
            }
            yield return null;
        }
    }


    /// <summary>
    /// Moves the enemy back down 20 over 0.1s to finish the hit bump.
    /// </summary>
    void Tween_EnemyBack()
    {
        Vector3 localPos = EnemyIcon.gameObject.transform.localPosition;
        float t = 0.1f;
        TweenPosition pos3 = TweenPosition.Begin(EnemyIcon.gameObject, t, new Vector3(localPos.x, localPos.y - 20f, localPos.z));
        pos3.SetOnFinished(Tween_EnemyForward);
    }


    /// <summary>
    /// Final stage: unlocks input, shows the icon again, refreshes the ranking and boss info, then
    /// opens the result window.
    /// </summary>
    void Tween_EnemyForward()
    {
        // UI弹窗
        // 更新排行榜
        AG_TcpManager.Singleton.SendRankGetPlayerList(11006);
        BattleBtn.SetActive(true);
        SelfIconScale.enabled = true;

        TweenAlpha.Begin(SelfIcon.gameObject, 0f, 1f);
        AG_TcpManager.Singleton.SendGetBossInfo();

        // When the reply carries no boss data, no result window opens.
        if (mReply.Boss.HasValue)
        {
            var a = mReply.Boss.Value;
            // A remaining HP of 0 counts as a kill and the win view gets the whole reply;
            // otherwise the loss view gets the damage computed when the reply arrived.
            if (a.HPLeft == 0)
            {
                // 击杀成功
                UI_FuBenResult.LoadSelf().ShowWindow();
                UI_FuBenResult.LoadSelf().ShowNormalWinUI(ref mReply);
            }
            else
            {
                // 击杀失败
                UI_FuBenResult.LoadSelf().ShowWindow();
                UI_FuBenResult.LoadSelf().ShowNormalLoseUI(demage);
            }
        }
    }

    public FbConfig bossCfg;
    int mHeroId;
    /// <summary>
    /// HP removed by the last attack, never negative.
    /// </summary>
    long demage;
    AttackBossReply mReply;

    UILabel tRank;
    UILabel tName;
    UILabel tDeamge;

    #region 按钮函数
    public void OnBattleBtn(object sender, System.EventArgs e)
    {
        // An attack is sent only once a hero is chosen. The button and the icon's press scaling
        // stay off until the reply fails or the animation chain ends.
        if (mHeroId != 0)
        {
            AG_TcpManager.Singleton.SendAttackBoss((uint)mHeroId);
            BattleBtn.SetActive(false);
            SelfIconScale.enabled = false;
        }
        else
        {

        }
    }

    public void OnSelfIcon(object sender, System.EventArgs e)
    {
        // An inactive battle button means an attack is in progress, so changing heroes and closing
        // are blocked until it ends.
        if (!BattleBtn.activeSelf)
        {
            return;
        }
        UI_LevelHeroSelect.LoadSelf().ShowWindow();
        UI_LevelHeroSelect.LoadSelf().RefreshUI();
    }

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        if (!BattleBtn.activeSelf)
        {
            return;
        }

        Cleanup();
    }
    #endregion

    /// <summary>
    /// Stops the hit-animation coroutine on MainGame, since it would otherwise outlive the window.
    /// </summary>
    public override void OnDestroy()
    {
        if (bitCo != null)
        {
            MainGame.Singleton.StopCoroutine(bitCo);
            bitCo = null;
        }
        base.OnDestroy();
        _instance = null;
    }
}
