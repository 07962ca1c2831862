/*
 * Keeps the client's copy of the player's heroes, exile seats and learning seats in step with
 * server replies. The constructor registers OnNetPropertyChanged for UI-type notifications, and
 * that handler sends a few reply types to the methods below; the other public methods are called
 * with a reply struct by ref. On a zero RetCode they copy the reply into heroDic, exiledDic or
 * learningDic, update items, user info and task or achievement counters, then refresh the windows
 * that are open; other codes show a message or write a log line. UpdateOneHero is the shared step
 * that rebuilds one cached hero from a server HeroInfo. Two static helpers turn an end time into
 * remaining time measured against PropStatic.serverTime.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Google.FlatBuffers;

/// <summary>
/// 英雄属性
/// </summary>
public class PropHero : IPropertyObject
{
    #region Variables
    /// <summary>
    /// 流放位置价格
    /// </summary>
    public ushort ExiledAddCost;
    /// <summary>
    /// 学院位置价格
    /// </summary>
    public ushort LearningAddCost;
    #endregion

    #region Constructor
    /// <summary>
    /// 构造函数
    /// </summary>
    public PropHero()
    {
        m_objectID = 5;
        // Registers this instance's handler for UI-type notifications. The handler gets every
        // event type sent to that receiver and ignores any type its switch does not list.
        PropertyNotifyManager.Singleton.RegisterReceiver((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);
    }
    #endregion

    #region Net Message Handler

    /// <summary>
    /// 网络消息处理函数
    /// </summary>
    /// <param name="objectID"></param>
    /// <param name="eventType"></param>
    /// <param name="obj"></param>
    /// <param name="eventObj"></param>
    void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, System.Object eventObj)
    {
        // Only five event types are handled. eventObj is unboxed to the reply type that matches
        // eventType, so an object of another type makes the cast throw.
        switch (eventType)
        {
            case NetworkConfig.PlayerUpgradeLevelReply:
                {
                    GameServer_Player_Messages.PlayerUpgradeLevelReply retMsg = (GameServer_Player_Messages.PlayerUpgradeLevelReply)eventObj;
                    // A RetCode of 0 is the only success path. Any other code leaves the cache and
                    // the windows unchanged and is only logged.
                    if (retMsg.RetCode == 0)
                    {
                        //成就统计数据
                        AchievementTable.achievementRedNoti.AchievementChanged(2, 1);
                        // Counters are bumped only on success, and before the user info is
                        // overwritten.
                        MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(2, true, 1);

                        // The new level and exp are written before any window below is refreshed,
                        // so every refreshed window reads the new values.
                        PropStatic.userInfo.Level = retMsg.Level;
                        PropStatic.userInfo.Exp = retMsg.Exp;

                        var lvMain = UI_PlayerLevelUpResult.LoadSelf();
                        // The hero that comes with this level is merged only inside the callback
                        // that the result window invokes. Until that callback runs, heroDic does
                        // not hold the hero. The lambda captures the reply struct.
                        lvMain.RefreshUI(() =>
                        {
                            // Hero is a nullable nested struct. Null means the level gave no hero,
                            // so no hero counter moves and no alert is shown.
                            if (retMsg.Hero != null)
                            {
                                // .Value copies the struct into a local so it can be passed by ref
                                // to UpdateOneHero.
                                var hero = retMsg.Hero.Value;

                                UpdateOneHero(ref hero);

                                //成就统计数据
                                AchievementTable.achievementRedNoti.AchievementChanged(4, 1);
                                MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(4, true, 1);

                                UI_HeroGetAlert showBox = UI_HeroGetAlert.LoadSelf();
                                showBox.ShowNewHero((int)hero.HeroID);
                            }
                        });

                        // The windows opened through LoadSelf are refreshed in every case.
                        // UI_LevelMain is looked up with GetInstance and refreshed only when that
                        // returns an instance.
                        UI_PlayerLevelUp.LoadSelf().RefreshUI();
                        UI_PlayerInfo.LoadSelf().RefreshUI();
                        UIMain.LoadSelf().RefreshUI();
                        if (UI_LevelMain.GetInstance() != null)
                        {
                            UI_LevelMain.GetInstance().RefreshUI();
                        }
                    }
                    else
                    {
                        Debug.Log("PlayerUpgradeLevelRepl.RetCode: " + retMsg.RetCode);
                    }
                    break;
                }
            case NetworkConfig.Msg_G_GetPlayerAllHeroReply: //从服务器获取的玩家的英雄数据
                {
                    GameServer_Player_Messages.GetPlayerAllHeroReply retMsg = (GameServer_Player_Messages.GetPlayerAllHeroReply)eventObj;

                    // Rebuilds heroDic from the complete list before any window refresh, so the
                    // windows never read a half-filled cache.
                    UpdateMyHeros(ref retMsg);

                    // Each window is refreshed only if GetInstance returns one, so the full-list
                    // reply can arrive while those windows are closed.
                    if (UI_HeroList.GetInstance() != null)
                    {
                        UI_HeroList.GetInstance().RefreshUI();
                    }

                    if (UIMain.GetInstance() != null)
                    {
                        UIMain.GetInstance().RefreshRed();
                    }

                    break;
                }
            case NetworkConfig.Msg_G_GetExiledHeroReply:
                {
                    GameServer_Player_Messages.GetExiledHeroReply retMsg = (GameServer_Player_Messages.GetExiledHeroReply)eventObj;

                    // The return code is dropped here. GetExiledHeroList clears exiledDic even
                    // when the code is non-zero.
                    GetExiledHeroList(ref retMsg);

                    break;
                }
            case NetworkConfig.SevenDaysFinishReply:
                {
                    OnSevenDaysFinishReply(eventObj);
                    break;
                }
            // This case matches a literal event number instead of a NetworkConfig constant.
            case 7170:
                {
                    OnFirstConsumeFinishReply(eventObj);
                    break;
                }
        }
    }

    /// <summary>
    /// Merges the optional hero through PropStatic.propHero rather than through this instance, then
    /// refreshes the main window. Unlike the other handlers, there is no null check, so
    /// UIMain.GetInstance() must return a window at this point.
    /// </summary>
    void OnSevenDaysFinishReply(System.Object eventObj)
    {
        GameServer_Player_Messages.SevenDaysFinishReply retMsg = (GameServer_Player_Messages.SevenDaysFinishReply)eventObj;
        if (retMsg.GotHero != null)
        {
            var hero = retMsg.GotHero.Value;
            PropStatic.propHero.UpdateOneHero(ref hero);
        }

        UIMain.GetInstance().RefreshUI();
    }

    /// <summary>
    /// Same steps as OnSevenDaysFinishReply, applied to the first-consume reply. It uses the same
    /// PropStatic.propHero path and has the same requirement that UIMain.GetInstance() is non-null.
    /// </summary>
    void OnFirstConsumeFinishReply(System.Object eventObj)
    {
        GameServer_Player_Messages.FirstConsumeFinishReply retMsg = (GameServer_Player_Messages.FirstConsumeFinishReply)eventObj;
        if (retMsg.GotHero != null)
        {
            var hero = retMsg.GotHero.Value;
            PropStatic.propHero.UpdateOneHero(ref hero);
        }

        UIMain.GetInstance().RefreshUI();
    }

    /// <summary>
    /// 刷新我的英雄信息
    /// </summary>
    public void UpdateMyHeros(ref GameServer_Player_Messages.GetPlayerAllHeroReply heros)
    {
        // Clearing first means heroes that are missing from the full list are dropped from the
        // cache. Every HeroData is then created anew, so references that other code kept to old
        // entries no longer follow updates.
        heroDic.Clear();
        for (int i = 0; i < heros.HerosLength; ++i)
        {
            // Each element is a nullable struct, and .Value throws if an entry is absent.
            var hero = heros.Heros(i).Value;
            UpdateOneHero(ref hero);
        }
    }

    /// <summary>
    /// 刷新流放选项卡状态
    /// </summary>
    public int InquireExiledCount()
    {
        // Counts heroes in PropStatic.propHero.heroDic whose Exiled value is above 0. ExileHero
        // sets Exiled to the exile time and RecallHero sets it to 0. An empty dictionary gives 0.
        // This counts heroes, while ExiledHeroCount counts occupied seats in exiledDic.
        int ret = 0;
        foreach (int key in PropStatic.propHero.heroDic.Keys)
        {
            HeroData data = PropStatic.propHero.heroDic[key];
            if (data.Exiled > 0)
            {
                ret++;
            }
        }

        return ret;
    }

    #region 英雄核心属性函数

    /// <summary>
    /// 更新一个英雄数据
    /// </summary>
    public HeroData UpdateOneHero(ref GameServer_Player_Messages.HeroInfo hero)
    {
        // Gets or creates the entry keyed by hero ID. An existing HeroData is updated in place, so
        // any code that holds that object sees the new values without looking it up again.
        HeroData info = null;
        if (!heroDic.TryGetValue((int)hero.HeroID, out info))
        {
            info = new HeroData();
            heroDic[(int)hero.HeroID] = info;
        }
        // Scalar fields are overwritten outright. ID fields are cast from the reply's unsigned
        // types to int, because heroDic and the tables use int keys.
        info.HeroID = (int)hero.HeroID;
        info.Level = hero.Level;
        info.Exp = hero.Exp;
        info.Power = hero.Power;
        info.Exiled = hero.Exiled;
        info.RankID = (int)hero.RankID;
        info.QuaExp = hero.QuaExp;
        info.SkillExp = hero.SkillExp;
        info.SkinID = (int)hero.SkinID;
        // Each stat array is handled the same way: the list is cleared, then each element is
        // appended and added to the total. For example, an Attack array of 10, 5 and 3 gives
        // Attacks {10, 5, 3} and Attack 18.
        int j = 0;
        // The total must be reset before the loop because the object may be reused. Without the
        // reset, each update would add onto the previous sum.
        info.Attack = 0;
        info.Attacks.Clear();
        for (j = 0; j < hero.AttackLength; ++j)
        {
            info.Attacks.Add(hero.Attack(j));
            info.Attack += hero.Attack(j);
        }
        info.Intelligence = 0;
        info.Intelligences.Clear();
        for (j = 0; j < hero.IntelligenceLength; ++j)
        {
            info.Intelligences.Add(hero.Intelligence(j));
            info.Intelligence += hero.Intelligence(j);
        }
        info.Policy = 0;
        info.Policys.Clear();
        for (j = 0; j < hero.PolicyLength; ++j)
        {
            info.Policys.Add(hero.Policy(j));
            info.Policy += hero.Policy(j);
        }
        info.Charm = 0;
        info.Charms.Clear();
        for (j = 0; j < hero.CharmLength; ++j)
        {
            info.Charms.Add(hero.Charm(j));
            info.Charm += hero.Charm(j);
        }

        // The sum of the four stat totals. For example, 18 + 12 + 7 + 9 gives totalProperty 46.
        info.totalProperty = info.Attack + info.Intelligence + info.Policy + info.Charm;

        // Halo, Skill and SkinList are cleared and refilled so they match the server arrays in
        // order and length, stored as ints.
        info.Halo.Clear();
        for (j = 0; j < hero.HaloLength; ++j)
        {
            info.Halo.Add((int)hero.Halo(j));
        }

        info.Skill.Clear();
        for (j = 0; j < hero.SkillLength; ++j)
        {
            info.Skill.Add((int)hero.Skill(j));
        }

        info.SkinList.Clear();
        for (j = 0; j < hero.SkinListLength; ++j)
        {
            info.SkinList.Add((int)hero.SkinList(j));
        }

        // QualityValue is the sum of all QuaValue entries and is rebuilt from 0 on each update.
        // For example, qualities worth 40 and 25 give 65.
        info.QualityValue = 0;
        info.Qualitys.Clear();
        for (int i = 0; i < hero.QualityLength; ++i)
        {
            QualityData qd = new QualityData();
            var q = hero.Quality(i).Value;
            qd.QuaID = (int)q.QuaID;
            qd.QuaLevel = q.QuaLevel;
            qd.QuaValue = (int)q.QuaValue;
            qd.QuaAddtion = q.QuaAddtion;
            info.Qualitys.Add(qd);
            info.QualityValue += qd.QuaValue;

            // The star count comes from the qualifications table only when it contains this QuaID.
            // Otherwise star keeps the value a new QualityData starts with.
            if (TableManager.QualificationsTabel.quaDic.ContainsKey(qd.QuaID))
            {
                QualificationsConfig config = TableManager.QualificationsTabel.quaDic[qd.QuaID];
                qd.star = config.Star;
            }
        }

        // Returns the instance stored in heroDic, not a copy, so a caller that edits it changes
        // the cache.
        return info;
    }

    #endregion

    #region 英雄功能函数

    #region 升级英雄等级

    /// <summary>
    /// 玩家升级英雄等级
    /// </summary>
    public uint UpgradeHeroLevel(ref GameServer_Player_Messages.UpgradeHeroLevelReply heros)
    {
        // On success the user info is updated first, then the level gain is measured, then the
        // hero is merged, and counters are reported last.
        if (heros.RetCode == 0)
        {
            var player = heros.Player.Value;
            PropStatic.UpdateUserInfo(ref player);
            var hero = heros.Hero.Value;
            // The gain must be computed before UpdateOneHero overwrites the cached level. For
            // example, an old level of 10 and a reply level of 13 give d = 3. The indexer throws
            // if the hero is not already cached.
            int d = hero.Level - heroDic[(int)hero.HeroID].Level;
            UpdateOneHero(ref hero);
            //神迹
            if (heros.Miracle == 1)
            {
                // Shows the miracle window with fixed arguments only when the reply sets Miracle
                // to 1.
                UI_ShenJi.LoadSelf().RefreshUI(2203, 2223);
            }

            if (UIMain.GetInstance() != null)
            {
                UIMain.GetInstance().RefreshUI();
            }

            // Passes the number of levels gained this call as the daily-task amount.
            PropStatic.propCollection.DailyTaskChanged(42, (ushort)d);

            // Looks up the current main-line task. The indexer throws if the table has no entry
            // for MainLineID.
            MainTaskConfig taskConfig = TableManager.MainTaskTable.taskDic[(int)PropStatic.propCollection.mainLineData.MainLineID];
            if (taskConfig.TaskType == 22)
            {
                // Task type 22 is reported only when the upgraded hero is the one named by Value1,
                // and it passes that hero's new level as the value.
                if (hero.HeroID == taskConfig.Value1)
                {
                    MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(22, false, hero.Level);
                }
            }
            else if (taskConfig.TaskType == 23)
            {
                // Task type 23 reports how many cached heroes are at or above level Value1. For
                // example, heroes at levels 5, 12 and 20 with Value1 = 10 give 2.
                int cnt = 0;
                foreach (int key in heroDic.Keys)
                {
                    HeroData hData = heroDic[key];
                    if (hData.Level >= taskConfig.Value1)
                    {
                        cnt += 1;
                    }
                }
                MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(23, false, (ulong)cnt);
            }
            
            // GetShiLi returns a string that is parsed to ulong. Parse throws if the string is not
            // a plain non-negative number.
            ulong street = ulong.Parse(PropStatic.userInfo.GetShiLi());
            AchievementTable.achievementRedNoti.AchievementChanged(3, street);
            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(3, false, street);
        }
        else if (heros.RetCode == 769)
        {
            // The log text gives the same code in hex: 0x301 is 769.
            Debug.Log("UpgradeHeroLevelReply:0x301");
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(709), 1.5f);
        }
        else
        {
            Debug.Log("UpgradeHeroLevelReplyError:" + heros.RetCode);
        }
        // The code is returned on every path, so the caller can act on failures that are only
        // logged here.
        return heros.RetCode;
    }

    #endregion

    #region 升级英雄品阶

    /// <summary>
    /// 英雄升品
    /// </summary>
    public uint UpgradeHeroRank(ref GameServer_Player_Messages.UpgradeHeroRankReply heros)
    {
        // Unlike the level reply, this one does not carry a full hero. Only RankID is replaced,
        // and QuaExp is increased by the reply amount instead of replaced. The hero must already
        // be cached or the indexer throws.
        if (heros.RetCode == 0)
        {
            int heroID = (int)heros.HeroID;
            HeroData info = heroDic[heroID];
            info.RankID = (int)heros.HeroRankID;
            info.QuaExp += heros.QuaExp;
            heroDic[heroID] = info;
    
            // Each returned item count is written with SetItemCount, so the reply's counts replace
            // the cached ones.
            for (int i = 0; i < heros.ItemLength; ++i)
            {
                var it = heros.Item(i).Value;
                PropStatic.propItem.SetItemCount(ref it);
            }
 
            MainTaskConfig taskConfig = TableManager.MainTaskTable.taskDic[(int)PropStatic.propCollection.mainLineData.MainLineID];
            // Task type 35 reports how many cached heroes have a RankID at or above Value1. This
            // is counted after the upgraded hero's rank has been written.
            if (taskConfig.TaskType == 35)
            {
                int cnt = 0;
                foreach (int key in heroDic.Keys)
                {
                    HeroData hData = heroDic[key];
                    if (hData.RankID >= taskConfig.Value1)
                    {
                        cnt += 1;
                    }
                }
                MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(35, false, (ulong)cnt);
            }
        }
        else if (heros.RetCode == 774)
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_ItemNone), 1.5f);
        }
        else
        {
            Debug.Log("UpgradeHeroRankReplyError:" + heros.RetCode);
        }
        return heros.RetCode;
    }

    #endregion

    #region 升级英雄技能

    /// <summary>
    /// 升级英雄技能
    /// </summary>
    public uint UpgradeHeroSkill(ref GameServer_Player_Messages.UpgradeHeroSkillReply heros)
    {
        // The reply carries the whole hero, so the cached entry is rebuilt through UpdateOneHero
        // before the main window refresh.
        if (heros.RetCode == 0)
        {
            int skillID = (int)heros.SkillID;
            var myHero = heros.Hero.Value;
            UpdateOneHero(ref myHero);
            if (UIMain.GetInstance() != null)
            {
                UIMain.GetInstance().RefreshUI();
            }

            // Adds one to task type 33 for each successful skill upgrade.
            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(33, true, 1);
        }
        else if (heros.RetCode == 772)
        {
            Debug.Log("UpgradeHeroSkillReply:0x304");
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(710), 1.5f);
        }
        else
        {
            Debug.Log("UpgradeHeroSkillReply:" + heros.RetCode);
        }
        return heros.RetCode;
    }

    #endregion

    #region 升级英雄资质

    /// <summary>
    /// 升级英雄资质
    /// </summary>
    public uint UpgradeHeroQua(ref GameServer_Player_Messages.UpgradeHeroQuaReply heros)
    {
        if (heros.RetCode == 0)
        {
            // Even when RetCode is 0, only a Result of 1 counts as an applied upgrade. Any other
            // Result still updates the optional item but skips the hero, the player and the
            // counters.
            if (heros.Result == 1)
            {
                int way = heros.Way;
                if (way == 1)
                {
                    // The daily task counts only upgrades made with Way equal to 1.
                    PropStatic.propCollection.DailyTaskChanged(43, 1);
                }

                int qid = (int)heros.QuaID;
                // The item is optional and is applied only when present. Hero and Player are read
                // with .Value and so must be present in a successful reply.
                if (heros.Item != null)
                {
                    var item = heros.Item.Value;
                    PropStatic.propItem.SetItemCount(ref item);
                }
                var myHero = heros.Hero.Value;
                UpdateOneHero(ref myHero);
                var player = heros.Player.Value;
                PropStatic.UpdateUserInfo(ref player);

                if (UIMain.GetInstance() != null)
                {
                    UIMain.GetInstance().RefreshUI();
                }

                ulong street = ulong.Parse(PropStatic.userInfo.GetShiLi());
                AchievementTable.achievementRedNoti.AchievementChanged(3, street);
                MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(3, false, street);
            }
            else
            {
                if (heros.Item != null)
                {
                    var item = heros.Item.Value;
                    PropStatic.propItem.SetItemCount(ref item);
                }
                // A Result other than 1 returns 1 instead of the RetCode of 0. This lets callers
                // tell this outcome apart from success.
                return 1;
            }
        }
        else if (heros.RetCode == 773)
        {
            Debug.Log("UpgradeHeroQuaReply:0x305");
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(711), 1.5f);
        }
        else if (heros.RetCode == 774)
        {
            Debug.Log("UpgradeHeroQuaReply:0x306");
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(712), 1.5f);
        }
        else if (heros.RetCode == 1280)
        {
            // Code 1280 opens a one-button message box instead of a short HUD.
            UIMessage.ShowOne(TableManager.LangTable.GetLang(713), TableManager.LangTable.GetLang(LangKey.UI_Confirm));
        }
        else
        {
            Debug.Log("UpgradeHeroQuaReply:" + heros.RetCode);
        }

        return heros.RetCode;
    }

    #endregion

    #region 升级英雄光环

    /// <summary>
    /// 玩家升级英雄光环
    /// </summary>
    public uint UpgradeHeroHalo(ref GameServer_Player_Messages.UpgradeHeroHaloReply heros)
    {
        // Success applies the optional item, the full hero and the player, then shows the halo
        // alert with the reply's HaloID and the hero ID.
        if (heros.RetCode == 0)
        {
            int skillID = (int)heros.HaloID;
            if (heros.Item != null)
            {
                var item = heros.Item.Value;
                PropStatic.propItem.SetItemCount(ref item);
            }
            var myHero = heros.Hero.Value;
            UpdateOneHero(ref myHero);
            var player = heros.Player.Value;
            PropStatic.UpdateUserInfo(ref player);

            // The alert is shown after UpdateOneHero, so it can read the new halo level from the
            // cache.
            UI_HeroHaloUpAlert.LoadSelf().ShowHaloAlert(skillID, (int)myHero.HeroID);
            if (UIMain.GetInstance() != null)
            {
                UIMain.GetInstance().RefreshUI();
            }

            // Reports the parsed GetShiLi value to type 3, the same way the level and quality
            // upgrades do.
            ulong street = ulong.Parse(PropStatic.userInfo.GetShiLi());
            AchievementTable.achievementRedNoti.AchievementChanged(3, street);
            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(3, false, street);
        }
        else if (heros.RetCode == 774)
        {
            Debug.Log("UpgradeHeroHaloReply:0x306");
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(712), 1.5f);
        }
        else if (heros.RetCode == 776)
        {
        }
        else if (heros.RetCode == 1280)
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(714), 1.5f);
        }
        else if (heros.RetCode == 1281)
        {
            // Code 776 above produces no message and no log line, but its code is still returned.
            // Code 1281 shows its own HUD text.
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(887), 1.5f);
        }
        else
        {
            Debug.Log("UpgradeHeroHaloReply:" + heros.RetCode);
        }

        return heros.RetCode;
    }

    #endregion

    #region 更改英雄皮肤

    /// <summary>
    /// 更改英雄皮肤
    /// </summary>
    /// <returns></returns>
    public uint ChangeHeroSkin(ref GameServer_Player_Messages.ChangeHeroSkinReply heros)
    {
        if (heros.RetCode == 0)
        {
            // Only SkinID changes. The hero must already be cached or the indexer throws.
            HeroData info = heroDic[(int)heros.HeroID];
            info.SkinID = (int)heros.SkinID;
            heroDic[(int)heros.HeroID] = info;
        }
        else
        {
            Debug.Log("ChangeHeroSkinReply:" + heros.RetCode);
        }

        return heros.RetCode;
    }

    #endregion

    #region 英雄流放/召回函数

    /// <summary>
    /// 获取流放英雄列表
    /// </summary>
    public uint GetExiledHeroList(ref GameServer_Player_Messages.GetExiledHeroReply heroData)
    {
        // The clear happens before the code check, so a failed reply leaves exiledDic empty
        // instead of stale.
        exiledDic.Clear();
        if (heroData.RetCode == 0)
        {
            for (int i = 0; i < heroData.ExileListLength; ++i)
            {
                var exHero = heroData.ExileList(i).Value;
                ExiledHeroData info = new ExiledHeroData();
                // Seats are keyed by ExileID, so a duplicate ID in one reply keeps the last
                // record.
                info.ExileID = (int)exHero.ExileID;
                info.HeroID = (int)exHero.HeroID; //0表示非流放状态
                info.ExileTime = exHero.ExileTime;
                exiledDic[info.ExileID] = info;
            }
            // The seat price is updated only on success.
            ExiledAddCost = heroData.AddCost;
        }
        else
        {
            Debug.Log("GetExiledHeroReply:" + heroData.RetCode);
        }

        return heroData.RetCode;
    }

    /// <summary>
    /// 英雄流放
    /// </summary>
    public uint ExileHero(ref GameServer_Player_Messages.ExileHeroReply heros)
    {
        if (heros.RetCode == 0)
        {
            // ExileInfo is read with .Value and must be present on success.
            var exHero = heros.ExileInfo.Value;
            //修改服务器玩家流放英雄表
            ExiledHeroData info = new ExiledHeroData();
            info.ExileID = (int)exHero.ExileID;
            info.HeroID = (int)exHero.HeroID;
            info.ExileTime = exHero.ExileTime;

            //缓存数据
            if (exiledDic.ContainsKey(info.ExileID))
                exiledDic[info.ExileID] = info;
            else
                exiledDic.Add(info.ExileID, info);

            //修改玩家英雄表流放时间
            if (heroDic.ContainsKey(info.HeroID))
            {
                // Marks the hero as exiled by storing the exile time in Exiled. InquireExiledCount
                // counts heroes by whether this value is above 0.
                HeroData hData = heroDic[info.HeroID];
                hData.Exiled = info.ExileTime;
            }

            // The success window is opened with the hero ID taken from the reply.
            UI_HeroExiledSuccess.LoadSelf(info.HeroID).ShowWindow();
        }
        else if (heros.RetCode == 260)
        {
            Debug.Log("英雄不存在");
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(715), 1.5f);
        }
        else if (heros.RetCode == 776)
        {
            // Code 776 shows language entry 974.
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(974), 1.5f);
        }
        else if (heros.RetCode == 776)
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(716), 1.5f);
        }
        else
        {
            Debug.Log("ExileHeroReply:" + heros.RetCode);
        }

        return heros.RetCode;
    }

    /// <summary>
    /// 玩家英雄召回
    /// </summary>
    public uint RecallHero(ref GameServer_Player_Messages.RecallHeroReply heros)
    {
        if (heros.RetCode == 0)
        {
            // The old balance has to be read before it is overwritten further down, because the
            // amount spent is the difference between the two.
            UInt64 oldDiamond = PropStatic.userInfo.Diamond;
            UInt64 newDiamond = heros.Diamond;
            // The check keeps the unsigned subtraction from wrapping. For example, an old balance
            // of 500 and a new one of 380 show 120. An unchanged or higher balance shows 0.
            if (oldDiamond > newDiamond)
            {
                UInt64 diamond = oldDiamond - newDiamond;
                UI_HeroExiledRecall.LoadSelf((int)heros.HeroID, diamond).ShowWindow();      
            }
            else
            {
                UI_HeroExiledRecall.LoadSelf((int)heros.HeroID, 0).ShowWindow();      
            }

            PropStatic.userInfo.Diamond = heros.Diamond;

            if (heroDic.ContainsKey((int)heros.HeroID))
            {
                HeroData info = heroDic[(int)heros.HeroID];
                // Exiled set to 0 is what InquireExiledCount treats as not exiled.
                info.Exiled = 0; //设置英雄为在位状态
                heroDic[(int)heros.HeroID] = info;
            }

            //将流放列表中该英雄的记录删除
            ExiledHeroData eInfo = new ExiledHeroData();
            eInfo.ExileID = (int)heros.ExileID;
            eInfo.HeroID = 0; //英雄为0表示位置空缺
            if (exiledDic.ContainsKey(eInfo.ExileID))
                exiledDic[eInfo.ExileID] = eInfo;
            else
                exiledDic.Add(eInfo.ExileID, eInfo);

            if (UIMain.GetInstance() != null)
            {
                UIMain.GetInstance().RefreshUI();
            }
        }
        else if (heros.RetCode == 775)
        {
            string btnText = TableManager.LangTable.GetLang(744);
            string confirmText = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
            string cancelText = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
            // Two-button prompt. Confirm opens the charge window, and both callbacks return true.
            UIMessage.ShowTwo(0, btnText, confirmText, cancelText, new Func<string, bool>((btText) =>
            {
                UI_Charge.LoadSelf().ShowWindow();
                return true;
            }), new Func<string, bool>((bnText) =>
            {
                return true;
            }));
        }
        else if (heros.RetCode == 260)
        {
            Debug.Log("英雄不存在");
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(715), 1.5f);
        }
        else
        {
            Debug.Log("RecallHeroReply:" + heros.RetCode);
        }

        return heros.RetCode;
    }

    /// <summary>
    /// 增加流放位置
    /// </summary>
    public uint AddHeroExileSeat(ref GameServer_Player_Messages.AddHeroExileSeatReply data)
    {
        if (data.RetCode == 0)
        {
            // A bought seat starts empty with HeroID 0 and is upserted by ExileID.
            ExiledHeroData eInfo = new ExiledHeroData();
            eInfo.ExileID = (int)data.ExileID;
            eInfo.HeroID = 0; //英雄为0表示位置空缺
            if (exiledDic.ContainsKey(eInfo.ExileID))
                exiledDic[eInfo.ExileID] = eInfo;
            else
                exiledDic.Add(eInfo.ExileID, eInfo);

            // The next seat price and the diamond balance are both replaced with the reply's
            // values.
            ExiledAddCost = data.AddCost;
            PropStatic.userInfo.Diamond = data.Diamond;

            if (UIMain.GetInstance() != null)
            {
                UIMain.GetInstance().RefreshUI();
            }
        }
        else if (data.RetCode == 775)
        {
            string btnText = TableManager.LangTable.GetLang(744);
            string confirmText = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
            string cancelText = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
            UIMessage.ShowTwo(0, btnText, confirmText, cancelText, new Func<string, bool>((btText) =>
            {
                UI_Charge.LoadSelf().ShowWindow();
                return true;
            }), new Func<string, bool>((bnText) =>
            {
                return true;
            }));
        }
        else if (data.RetCode == 1280)
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(718), 1.5f);
        }
        else
        {
            Debug.Log("AddHeroExileSeatReply:" + data.RetCode);
        }

        return data.RetCode;
    }

    /// <summary>
    /// Res: 获得当前流放的英雄数量
    /// </summary>
    /// <returns></returns>
    public int ExiledHeroCount()
    {
        // Counts seats that hold a hero, meaning HeroID above 0. For example, seats holding heroes
        // 7 and 9 plus one empty seat give 2. An empty dictionary gives 0.
        int count = 0;
        foreach (var exiledData in exiledDic.Values)
        {
            if (exiledData.HeroID > 0)
                count++;
        }

        return count;
    }
    #endregion

    #region 英雄学院函数

    //------------------------------------------------英雄学院---------------------------------------------------

    /// <summary>
    /// 英雄的学习
    /// </summary>
    public uint GetLearningHeroList(ref GameServer_Player_Messages.GetLearningHeroReply heroData)
    {

        // Same pattern as the exile list: cleared before the code check, then keyed by LearningID,
        // here a ulong.
        learningDic.Clear();
        if (heroData.RetCode == 0)
        {
            //服务器英雄学习列表
            for (int i = 0; i < heroData.LearningListLength; ++i)
            {
                var learHero = heroData.LearningList(i).Value;
                LearningHeroData info = new LearningHeroData();
                info.LearningID = learHero.LearningID;
                info.HeroID = (int)learHero.HeroID;  //英雄为0表示位置空缺
                info.LearningTime = learHero.LearningTime;
                learningDic[info.LearningID] = info;
            }

            // The learning seat price is updated only on success.
            LearningAddCost = heroData.AddCost;
        }
        else
        {
            Debug.Log("GetLearningHeroReply:" + heroData.RetCode);
        }

        return heroData.RetCode;
    }

    /// <summary>
    /// 开始英雄学习
    /// </summary>
    /// <returns>The hero leaning.</returns>
    public uint StartHeroLeaning(ref GameServer_Player_Messages.StartHeroLearningReply heros)
    {
        if (heros.RetCode == 0)
        {
            //修改服务器对应的英雄学院的记录
            var learHero = heros.LearningInfo.Value;
            // The seat must already be in learningDic from GetLearningHeroList or
            // AddHeroLearningSeat, or the indexer throws. The fields are changed on the fetched
            // record without writing it back.
            LearningHeroData info = learningDic[learHero.LearningID];
            info.HeroID = (int)learHero.HeroID;
            info.LearningTime = learHero.LearningTime;

            //每日任务统计数据
            PropStatic.propCollection.DailyTaskChanged(12, 1);

            //成就统计数据
            AchievementTable.achievementRedNoti.AchievementChanged(12, 1);
            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(12, true, 1);
        }
        else if (heros.RetCode == 260)
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(715), 1.5f);
        }
        else
        {
            Debug.Log("StartHeroLearningReply:" + heros.RetCode);
        }

        return heros.RetCode;
    }

    /// <summary>
    /// 英雄学院结束
    /// </summary>
    public void EndHeroLearing(ref GameServer_Player_Messages.EndHeroLearningReply heros)
    {
        // This method returns nothing, so callers cannot see the code.
        if (heros.RetCode == 0)
        {
            var hero = heros.Reply.Value;
            // Quality and skill exp are added to the cached hero only if it exists. A missing hero
            // still frees its seat below.
            if (heroDic.ContainsKey((int)hero.HeroID))
            {
                HeroData info = heroDic[(int)hero.HeroID];
                info.QuaExp += hero.QuaExp;
                info.SkillExp += hero.SkillExp;

                heroDic[(int)hero.HeroID] = info;

                //神迹
                if (hero.Miracle == 1)
                {
                    UI_ShenJi.LoadSelf().RefreshUI(2202, 2222);
                }
            }

            //刷新学院数据
            LearningHeroData learInfo = learningDic[hero.LearningID];
            learInfo.LearningID = hero.LearningID;
            learInfo.HeroID = 0;

            // Requires UI_CollegeView.GetInstance() to be non-null, because it is called with no
            // check.
            UI_CollegeView.GetInstance().EndLearning(hero);
        }
        else if (heros.RetCode == 260)
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(715), 1.5f);
        }
        else
        {
            Debug.Log("EndHeroLearningReply:" + heros.RetCode);
        }
    }

    /// <summary>
    /// 恢复士气
    /// </summary>
    /// <param name="data"></param>
    public uint RecoveryHeroAct(ref GameServer_Player_Messages.RecoveryHeroActReply data)
    {
        if (data.RetCode == 0)
        {
            // Item is read with .Value and must be present on success. AddItemCount is used here,
            // where the other handlers use SetItemCount.
            var item = data.Item.Value;
            PropStatic.propItem.AddItemCount(ref item);
        }

        return data.RetCode;
    }

    /// <summary>
    /// 全部英雄学院开始
    /// </summary>
    /// <param name="data"></param>
    public uint StartAllHeroLearningReply(ref GameServer_Player_Messages.StartAllHeroLearningReply data)
    {
        if (data.RetCode == 0)
        {
            // Each started seat must already be cached, or the indexer throws partway through and
            // the remaining seats are left unchanged.
            for (int i = 0; i < data.LearningInfoLength; ++i)
            {
                //修改服务器对应的英雄学院的记录
                var learHero = data.LearningInfo(i).Value;
                LearningHeroData info = learningDic[learHero.LearningID];
                info.HeroID = (int)learHero.HeroID;
                info.LearningTime = learHero.LearningTime;
            }

            //每日任务统计数据
            PropStatic.propCollection.DailyTaskChanged(12, (ushort)data.LearningInfoLength);
            //成就统计数据
            AchievementTable.achievementRedNoti.AchievementChanged(12, (ulong)data.LearningInfoLength);
            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(12, true, (ulong)data.LearningInfoLength);
        }
        else if (data.RetCode == 260)
        {
            Debug.Log("英雄不存在");
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(715), 1.5f);
        }
        else
        {
            Debug.Log("StartAllHeroLearningReply:" + data.RetCode);
        }

        return data.RetCode;
    }

    /// <summary>
    /// 全部英雄学院结束
    /// </summary>
    /// <param name="data"></param>
    public void EndAllHeroLearningReply(ref GameServer_Player_Messages.EndAllHeroLearningReply data)
    {
        if (data.RetCode == 0)
        {
            // Collects every ended entry, including heroes that are not cached, so the college
            // window gets the full list.
            List<GameServer_Player_Messages.HeroLearningEndInfo> infoList = new List<GameServer_Player_Messages.HeroLearningEndInfo>();
            for (int i = 0; i < data.ReplyLength; ++i)
            {
                var hero = data.Reply(i).Value;
                infoList.Add(hero);
                if (heroDic.ContainsKey((int)hero.HeroID))
                {
                    HeroData info = heroDic[(int)hero.HeroID];
                    info.QuaExp += hero.QuaExp;
                    info.SkillExp += hero.SkillExp;

                    heroDic[(int)hero.HeroID] = info;

                    //神迹
                    if (hero.Miracle == 1)
                    {
                        // The miracle window is loaded once for each entry that has Miracle set,
                        // so several such entries load it several times.
                        UI_ShenJi.LoadSelf().RefreshUI(2202, 2222);
                    }
                }
                LearningHeroData learInfo = learningDic[hero.LearningID];
                // Frees each seat. Its LearningID must be cached or the indexer throws.
                learInfo.HeroID = 0;
            }
            // The college window is called only when at least one entry came back. When it is
            // called, GetInstance must be non-null.
            if (infoList.Count > 0)
            {
                UI_CollegeView.GetInstance().EndAllLearning(infoList);
            }
        }
        else if (data.RetCode == 260)
        {
            Debug.Log("英雄不存在");
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(715), 1.5f);
        }
        else
        {
            Debug.Log("EndAllHeroLearningReply:" + data.RetCode);
        }
    }

    /// <summary>
    /// 增加英雄学院位置
    /// </summary>
    public uint AddHeroLearningSeat(ref GameServer_Player_Messages.AddHeroLearningSeatReply data)
    {
        if (data.RetCode == 0)
        {
            LearningHeroData eInfo = new LearningHeroData();
            eInfo.LearningID = data.LearningID;
            eInfo.HeroID = 0; //英雄为0表示位置空缺
            // The indexer assignment adds the seat or replaces it, and the seat starts empty with
            // HeroID 0.
            learningDic[eInfo.LearningID] = eInfo;

            LearningAddCost = data.AddCost;
            PropStatic.userInfo.Diamond = data.Diamond;

            if (UIMain.GetInstance() != null)
            {
                UIMain.GetInstance().RefreshUI();
            }
        }
        else if (data.RetCode == 775)
        {
            string btnText = TableManager.LangTable.GetLang(744);
            string confirmText = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
            string cancelText = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
            UIMessage.ShowTwo(0, btnText, confirmText, cancelText, new Func<string, bool>((btText) =>
            {
                UI_Charge.LoadSelf().ShowWindow();
                return true;
            }), new Func<string, bool>((bnText) =>
            {
                return true;
            }));
        }
        else if (data.RetCode == 1280)
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(718), 1.5f);
        }
        else
        {
            Debug.Log("AddHeroLearningSeatReply:" + data.RetCode);
        }

        return data.RetCode;
    }

    /// <summary>
    /// 获得当前学院的英雄数量
    /// </summary>
    /// <returns></returns>
    public int LearningHeroCount()
    {
        // Counts learning seats with a HeroID above 0. Empty seats and an empty dictionary
        // contribute nothing.
        int count = 0;
        foreach (var learningData in learningDic.Values)
        {
            if (learningData.HeroID > 0)
                count++;
        }

        return count;
    }

    #endregion

    #endregion

    #endregion

    #region 刷新界面静态函数

    /// <summary>
    /// 获取流放剩余时间字符串
    /// </summary>
    public static string GetLiuFangTimeStr(ulong endTime)
    {
        // Remaining seconds minus one. For example, an end time one second after serverTime gives
        // 0, which already returns an empty string.
        long timeLong = (long)(endTime - PropStatic.serverTime) - 1;
        if (timeLong > 0)
        {
            // Splits the seconds into days, hours, minutes and seconds. For example, 93784 gives
            // d=1, h=2, m=3, s=4, returned as "1day2h".
            int d = (int)Mathf.Floor(timeLong / 86400);
            int h = (int)Mathf.Floor((timeLong - d * 24 * 3600) / 3600);
            int m = (int)Mathf.Floor((timeLong - d * 24 * 3600 - h * 3600) / 60);
            int s = (int)Mathf.Floor(timeLong - d * 24 * 3600 - h * 3600 - m * 60);
            // At least one whole day left shows days and hours only. Less than a day shows
            // zero-padded hh:mm:ss, so 3725 gives "01:02:05".
            if (d > 0)
            {
                string str = string.Format("{0}day{1}h", d, h);
                return str;
            }
            else
            {
                h = d * 24 + h;
                string hstr = string.Empty;
                // Each part is padded to two digits: values up to 9 get a leading "0", and 0
                // becomes "00".
                if (h <= 0)
                {
                    hstr = "00";
                }
                else if (h <= 9)
                {
                    hstr = "0" + h.ToString();
                }
                else
                {
                    hstr = h.ToString();
                }

                string mstr = string.Empty;
                if (m <= 0)
                {
                    mstr = "00";
                }
                else if (m <= 9)
                {
                    mstr = "0" + m.ToString();
                }
                else
                {
                    mstr = m.ToString();
                }

                string sstr = string.Empty;
                if (s <= 0)
                {
                    sstr = "00";
                }
                else if (s <= 9)
                {
                    sstr = "0" + s.ToString();
                }
                else
                {
                    sstr = s.ToString();
                }

                return hstr + ":" + mstr + ":" + sstr;
            }
        }

        // An empty string is returned when no time is left.
        return string.Empty;
    }

    /// <summary>
    /// 刷新天数数据
    /// </summary>
    /// <param name="endTime">End time.</param>
    public static int GetDirrTimeDay(ulong endTime)
    {
        // Uses the same one-second offset as GetLiuFangTimeStr.
        long timeLong = (long)(endTime - PropStatic.serverTime) - 1;
        if (timeLong > 0)
        {
            int d = (int)Mathf.Floor(timeLong / 86400);
            // Any part of a day rounds up. For example, 90000 gives 1 whole day plus 3600 left
            // over, which returns 2. An end time 86401 seconds away gives exactly 86400, which
            // returns 1.
            if (timeLong % 86400 > 0)
            {
                d += 1;
            }

            return d;
        }

        return 0;
    }
    #endregion

    #region 静态变量
    /// <summary>
    /// Cached heroes keyed by hero ID. UpdateOneHero updates entries in place, and UpdateMyHeros
    /// replaces all of them.
    /// </summary>
    public Dictionary<int, HeroData> heroDic = new Dictionary<int, HeroData>();
    /// <summary>
    /// Exile seats keyed by ExileID. A HeroID of 0 marks an empty seat.
    /// </summary>
    public Dictionary<int, ExiledHeroData> exiledDic = new Dictionary<int, ExiledHeroData>();
    /// <summary>
    /// Learning seats keyed by the server's ulong LearningID. A HeroID of 0 marks an empty seat.
    /// </summary>
    public Dictionary<ulong, LearningHeroData> learningDic = new Dictionary<ulong, LearningHeroData>();
    public PrisonData prisonData = new PrisonData();

    public static bool updatePrison = true;

    #endregion
 }
