/*
 * Drives a stage boss fight screen. On init it reads the current stage's config and boss text and
 * shows the boss's taunt for a short time. RefreshUI shows the boss HP and picks a hero: either
 * the one passed in or the strongest available one. Pressing battle sends a play request. The
 * reply updates stage, prisoner and item state, then a chain of tweens makes the hero icon lunge
 * at the boss. Callback counters make each step wait for every tween of the step before it. The
 * last step requests stage info again and opens UI_LevelResult with either the kill result or the
 * damage dealt. BattleBtn being active also serves as the idle flag that gates the other buttons.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_LevelBoss : UIWindow
{
    private static UI_LevelBoss _instance;

    ShowNetImage Background;

    UISlider HPSlider;
    UILabel hpLab;

    ShowNetImage EnemyIcon;              //怪物头像
    UILabel eNameLab;       //怪物名称
    GameObject EnemyTalkBg;     //怪物说话背景
    UILabel EnemyTalkLab;    //说话内容

    UIButtonScale SelfIconScale;    //我的头像scale
    ShowNetImage SelfIcon;    //我的头像
    GameObject SelfNone;

    UILabel Fighting;
    UILabel SelectLab;

    GameObject BattleBtn;
    UISpriteAnimation BitAttack;

    StageConfig sCfg;
    EnemyAndTextConfig bossCfg;

    int mHeroId;
    /// <summary>
    /// Kept from the reply until the animation ends, so Tween_EnemyForward can tell a kill from a
    /// partial hit.
    /// </summary>
    GameServer_Player_Messages.PlayStageReply mReply;

    Coroutine bitCo;
    
    /// <summary>
    /// Damage of the last hit: the boss HP before the reply minus the HP left after it.
    /// </summary>
    ulong demage;
    string bossName;

    /// <summary>
    /// Counts finished callbacks of the two back-step tweens; the next step starts at 2.
    /// </summary>
    int NumBack;  //顿着
    /// <summary>
    /// Counts finished callbacks of the three forward-step tweens; the hit starts at 3.
    /// </summary>
    int NumForward;  //弹出

    /// <summary>
    /// The hero icon's starting position, captured in OnInit and restored after each lunge so
    /// repeated attacks don't drift.
    /// </summary>
    Vector3 InitPos;

    public UI_LevelBoss()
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

    public static UI_LevelBoss GetInstance()
    {
        return _instance;
    }

    public static UI_LevelBoss LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_LevelBoss>("Prefabs/UI/FuBenLevel/UI_LevelBoss.prefab", true);
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        BitAttack = FindChildComponent<UISpriteAnimation>("BitAttack");
        // The hit effect stays hidden until the forward step finishes.
        BitAttack.gameObject.SetActive(false);

        BattleBtn = FindChild("BattleBtn");

        Background = FindChildComponent<ShowNetImage>("Background");

        HPSlider = FindChildComponent<UISlider>("HPSlider");
        hpLab = FindChildComponent<UILabel>("hpLab");

        EnemyIcon = FindChildComponent<ShowNetImage>("EnemyIcon");
        eNameLab = FindChildComponent<UILabel>("eNameLab");
        EnemyTalkBg = FindChild("EnemyTalkBg");
        EnemyTalkLab = FindChildComponent<UILabel>("EnemyTalkLab");

        SelfIconScale = FindChildComponent<UIButtonScale>("SelfIcon");
        SelfIcon = FindChildComponent<ShowNetImage>("SelfIcon");
        InitPos = SelfIcon.gameObject.transform.localPosition;
        SelfNone = FindChild("SelfNone");

        Fighting = FindChildComponent<UILabel>("Fighting");
        SelectLab = FindChildComponent<UILabel>("SelectLab");

        InitUI();
    }

    //固定数据
    void InitUI()
	{
        // If the current stage has no config, the method returns early and leaves sCfg and bossCfg
        // unset.
        if (!TableManager.StageTable.dic.ContainsKey(PropStatic.propStage.curStage))
        {
            Debug.LogError("CurStage Error: " + PropStatic.propStage.curStage);
            return;
        }

        sCfg = TableManager.StageTable.dic[PropStatic.propStage.curStage];
        bossCfg = TableManager.EnemyTextTable.dic[sCfg.EnemyAtextId1];

        SelectLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_SelectHero, LangTable.TextGold);

        EnemyTalkBg.SetActive(true);
        EnemyTalkLab.text = TableManager.LangTable.ColorLang(bossCfg.EnemyText, LangTable.TextBai);
        // The taunt bubble is hidden after 2 seconds. The null check covers the window being
        // destroyed before the delay ends.
        Invoke(() => 
        {
            if (EnemyTalkBg != null)
            {
                EnemyTalkBg.SetActive(false);
            }
        }, 2f);
    }

    //每次刷新
    public void RefreshUI(int heroId)
    {
        if (!TableManager.StageTable.dic.ContainsKey(PropStatic.propStage.curStage))
        {
            Debug.LogError("CurStage Error: " + PropStatic.propStage.curStage);
            return;
        }

        EnemyIcon.StartCorTexture(bossCfg.EnemyModel);

        // The fraction of boss HP left, rounded to 4 places. The label shows it as a percent with
        // 2 places, for example 0.4567 becomes 45.67.
        float hppre = (float)Math.Round(PropStatic.propStage.enemyLeft / sCfg.BossHp, 4);
        HPSlider.value = hppre;
        hpLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_BossHP, LangTable.TextBai, Math.Round(hppre * 100, 2));
        eNameLab.text = TableManager.LangTable.ColorLang(bossCfg.EnemyName, LangTable.TextBai);

        // A heroId of 0 means auto-pick. Heroes are sorted by fighting power, highest first, and
        // the first one also found in AvailableHeros is chosen. If none matches, mHeroId becomes 0
        // and the empty slot is shown.
        if (heroId == 0)
        {
            List<KeyValuePair<int, HeroData>> list = new List<KeyValuePair<int, HeroData>>(PropStatic.propHero.heroDic);
            // Comparing s2 to s1 gives a descending order.
            list.Sort(new Comparison<KeyValuePair<int, HeroData>>((KeyValuePair<int, HeroData> s1, KeyValuePair<int, HeroData> s2) => { return s2.Value.GetFighting().CompareTo(s1.Value.GetFighting()); }));
            bool isFind = false;
            for (int i = 0; i < list.Count; i++)
            {
                for (int j = 0; j < PropStatic.propStage.AvailableHeros.Count; j++)
                {
                    int heros = PropStatic.propStage.AvailableHeros[j];
                    if (list[i].Value.HeroID == heros)
                    {
                        mHeroId = heros;
                        Fighting.text = TableManager.LangTable.ColorLang(LangKey.UILevel_Fighting, LangTable.TextHui, list[i].Value.GetFighting());
                        SelfNone.SetActive(false);
                        SelfIcon.gameObject.SetActive(true);
                        HeroConfig cfg = TableManager.HeroTable.GetHeroInfoOnId(heros);
                        SelfIcon.StartCorTexture(cfg.Icon2);
                        isFind = true;
                        // The inner break and the isFind check together stop both loops at the
                        // first match.
                        break;
                    }
                }
                if (isFind)
                {
                    break;
                }
            }
            if (!isFind)
            {
                mHeroId = 0;
                Fighting.text = string.Empty;
                SelfNone.SetActive(true);
                SelfIcon.gameObject.SetActive(false);
            }
        }
        else
        {
            // A given heroId is looked up directly in heroDic, so it must be a key there.
            mHeroId = heroId;
            HeroData data = PropStatic.propHero.heroDic[heroId];
            Fighting.text = TableManager.LangTable.ColorLang(LangKey.UILevel_Fighting, LangTable.TextHui, data.GetFighting());
            SelfNone.SetActive(false);
            SelfIcon.gameObject.SetActive(true);
            HeroConfig cfg = TableManager.HeroTable.GetHeroInfoOnId(heroId);
            SelfIcon.StartCorTexture(cfg.Icon2);
        }
    }

    public override void AttachEvent()
    {
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);

        AddChildMouseClickEvent("Close", OnBackBtn);
        AddChildMouseClickEvent("BattleBtn", OnBattleBtn);
        AddChildMouseClickEvent("SelfIcon", OnSelfIcon);
        AddChildMouseClickEvent("SelfNone", OnSelfIcon);
    }

    //回复
    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.Msg_PlayStageReply:
                {
                    GameServer_Player_Messages.PlayStageReply reply = (GameServer_Player_Messages.PlayStageReply)eventObj;
                    // On failure, the controls that OnBattleBtn disabled are turned back on so the
                    // player can try again, and no animation runs.
                    if (reply.RetCode != 0)
                    {
                        Debug.LogError("PlayStageReply ReCode: " + reply.RetCode);
                        BattleBtn.SetActive(true);
                        SelfIconScale.enabled = true;
                        return;
                    }

                    // Damage is taken before UpdateCurStageInfo, while enemyLeft still holds the
                    // HP before the hit. For example, 1000 before and 700 in the reply gives 300.
                    demage = PropStatic.propStage.enemyLeft - reply.EnemyLeft;
                    bossName = TableManager.LangTable.GetLang(bossCfg.EnemyName);
                    PropStatic.propHero.prisonData.PrisonerID = reply.Prisoner;

                    PropStatic.propStage.UpdateCurStageInfo(ref reply);
                    for (int i = 0; i < reply.ItemLength; i++)
                    {
                        GameServer_Player_Messages.ItemInfo item = reply.Item(i).Value;
                        PropStatic.propItem.AddItemCount(ref item);
                    }

                    // An EnemyLeft of 0 means the boss was beaten. The daily task, achievement and
                    // main task counters each go up by 1.
                    if (reply.EnemyLeft == 0)
                    {
                        PropStatic.propCollection.DailyTaskChanged((int)AchievementTable.ConditionType.DailyGuanQiaNum, 1);
                        AchievementTable.achievementRedNoti.AchievementChanged((int)AchievementTable.ConditionType.AchievementGuanQiaNum, 1);
                        MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)AchievementTable.ConditionType.AchievementGuanQiaNum, true, 1);
                    }
                    mReply = reply;
                    // The reply is stored so the end of the animation, reached through later tween
                    // callbacks, can still use it.
                    PlayAttackAnimation();
                }
                break;
        }
    }

    private void PlayAttackAnimation()
    {
        NumBack = 0;

        //顿一下
        Vector3 pos1 = SelfIcon.gameObject.transform.localPosition;
        float t = 0.6f;
        float sca = 0.65f;
        // Back step: over 0.6 s the icon moves 50 units down and shrinks to 0.65. Both tweens
        // report to Tween_BackResult.
        TweenPosition p1 = TweenPosition.Begin(SelfIcon.gameObject, t, new Vector3(pos1.x, pos1.y - 50, pos1.z));
        p1.SetOnFinished(Tween_BackResult);
        TweenScale s1 = TweenScale.Begin(SelfIcon.gameObject, t, new Vector3(sca, sca, 1));
        s1.SetOnFinished(Tween_BackResult);
    }

    private void Tween_BackResult()
    {
        NumBack++;
        // Runs each time a tween finishes; only the second call goes on, so the forward step
        // starts after both back tweens end.
        if(NumBack != 2)
        {
            return;
        }

        NumForward = 0;
        //移动过去
        Vector3 pos = SelfIcon.gameObject.transform.localPosition;
        float t = 0.3f;
        // Forward step: over 0.3 s the icon moves 410 units up toward the boss, fades to 0.4 alpha
        // and shrinks to 0.55. That gives three callbacks.
        TweenPosition p = TweenPosition.Begin(SelfIcon.gameObject, t, new Vector3(pos.x, pos.y + 410, pos.z));
        p.SetOnFinished(Tween_ForwardResult);
        TweenAlpha a = TweenAlpha.Begin(SelfIcon.gameObject, t, 0.4f);
        a.SetOnFinished(Tween_ForwardResult);
        float sca = 0.55f;
        TweenScale s = TweenScale.Begin(SelfIcon.gameObject, t, new Vector3(sca, sca, 1));
        s.SetOnFinished(Tween_ForwardResult);
    }

    private void Tween_ForwardResult()
    {
        NumForward++;
        // Only the third finished tween goes on.
        if (NumForward != 3)
        {
            return;
        }

        BitAttack.gameObject.SetActive(true);
        BitAttack.ResetToBeginning();
        // The coroutine runs on MainGame rather than on this window, and OnDestroy stops it
        // through bitCo.
        bitCo = MainGame.Singleton.StartCoroutine(CheckBit());

        // The icon snaps back to InitPos at scale 0.55 and instantly to alpha 0 (duration 0). It
        // stays invisible until Tween_EnemyForward sets alpha back to 1.
        SelfIcon.gameObject.transform.localPosition = InitPos;
        SelfIcon.gameObject.transform.localScale = new Vector3(0.55f, 0.55f, 1);
        TweenAlpha.Begin(SelfIcon.gameObject, 0, 0);

        Vector3 pos = EnemyIcon.gameObject.transform.localPosition;
        float t = 0.1f;
        // Boss recoil: 20 units up in 0.1 s, then Tween_EnemyBack moves it 20 down, back to its
        // start.
        TweenPosition p = TweenPosition.Begin(EnemyIcon.gameObject, t, new Vector3(pos.x, pos.y + 20, pos.z));
        p.SetOnFinished(Tween_EnemyBack);
    }

    /// <summary>
    /// Checks every frame until the sprite animation stops, then hides the effect and ends.
    /// </summary>
    private IEnumerator CheckBit()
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

    private void Tween_EnemyBack()
    {
        Vector3 pos = EnemyIcon.gameObject.transform.localPosition;
        float t = 0.1f;
        TweenPosition p = TweenPosition.Begin(EnemyIcon.gameObject, t, new Vector3(pos.x, pos.y - 20, pos.z));
        p.SetOnFinished(Tween_EnemyForward);
    }

    private void Tween_EnemyForward()
    {
        // Turning BattleBtn and the icon scale back on ends the busy state that OnBattleBtn
        // started.
        BattleBtn.SetActive(true);
        SelfIconScale.enabled = true;
        TweenAlpha.Begin(SelfIcon.gameObject, 0, 1);

        //刷新进度信息
        AG_TcpManager.Singleton.SendGetStage();

        // On a kill, the result window gets the full reply and the prisoner ID, and this window is
        // destroyed. Otherwise the result window shows the damage, and this window stays open for
        // the next attack.
        if (mReply.EnemyLeft == 0)
        {
            UI_LevelResult.LoadSelf().ShowWindow();
            UI_LevelResult.LoadSelf().ShowBossWinUI(ref mReply);
            UI_LevelResult.LoadSelf().Prisoner = (int)mReply.Prisoner;
            Cleanup();
        }
        else
        {
            UI_LevelResult.LoadSelf().ShowWindow();
            UI_LevelResult.LoadSelf().ShowBossCenterUI(bossName, demage);
        }
    }

    public void OnBattleBtn(object sender, EventArgs e)
    {
        // An mHeroId of 0 means no usable hero was found, so nothing is sent.
        if (mHeroId != 0)
        {
            AG_TcpManager.Singleton.SendPlayStage((uint)mHeroId);
            // Hiding BattleBtn blocks OnSelfIcon and OnBackBtn until a failed reply or the end of
            // the animation shows it again.
            BattleBtn.SetActive(false);
            SelfIconScale.enabled = false;
        }
    }

    public void OnSelfIcon(object sender, EventArgs e)
    {
        // Hero selection is refused while an attack is in progress.
        if(!BattleBtn.activeSelf)
        {
            return;
        }

        UI_LevelHeroSelect.LoadSelf().ShowWindow();
        UI_LevelHeroSelect.LoadSelf().RefreshUI();
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        if (!BattleBtn.activeSelf)
        {
            return;
        }

        // Switches the background music before the window is destroyed.
        SoundManage.Instance.PlayBGSound("Audio/guanqia.mp3");
        Cleanup();
    }

    public override void OnDestroy()
    {
        // Stops the hit-effect coroutine. It runs on MainGame, so it would keep polling after this
        // window is gone.
        if (bitCo != null)
        {
            MainGame.Singleton.StopCoroutine(bitCo);
            bitCo = null;
        }
        base.OnDestroy();
        _instance = null;
    }
}
