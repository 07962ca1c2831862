/*
 * Shows the six skills configured for one girl, each with its current and next-level effect, its
 * experience cost and an upgrade button, and sends upgrade requests. InitUI runs once per window
 * with the girl's data. It builds one SkillItem per Skill and Open pair in the girl config, binds
 * each to the child ItemN and to the matching skill data by id, then calls RefreshUI. Upgrade
 * replies arrive through the notification registered in AttachEvent. On success the shared girl
 * data is updated, and both this window and the girl view are redrawn. CheckSkillRedpoint is
 * static, so other code can use the same cost rule without the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameServer_Player_Messages;

public class UI_GirlSkillAlert : UIWindow
{
    private static UI_GirlSkillAlert _instance;

    public UILabel titleLabel;

    public UILabel expLab;

    private UIScrollView scrollView;

    private UIGrid mGrid;

    /// <summary>
    /// Filled by InitUI with six entries in config order; entry i is tied to the child named
    /// Item(i+1).
    /// </summary>
    public List<SkillItem> itemObjs = new List<SkillItem>();

    /// <summary>
    /// Binds one configured skill id to its unlock value, the girl's skill data, the skill config
    /// and the widgets of its row.
    /// </summary>
    public class SkillItem
    {
        /// <summary>
        /// skillId comes from the girl config; openVal is the unlock value shown while the skill is
        /// at level 0.
        /// </summary>
        public int skillId, openVal;
        public GirlSkillData data;
        public GirlSkillConfig cfg;
        public UILabel itemTitleLab;
        public UILabel currentValueLab;
        public UILabel UpValueLab;
        public UILabel UpExpLab;
        public GameObject upgradeBtn;
        public UILabel upgradeLab;
    }

    public UI_GirlSkillAlert()
    {
        this.WindowLayer = UIManager.LayerID.level2;
    }

    public static void Cleanup()
    {
        if (null != _instance)
        {
            _instance.Destroy(true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_GirlSkillAlert GetInstance()
    {
        return _instance;
    }

    public static UI_GirlSkillAlert LoadSelf()
    {
        if (null == _instance)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlSkillAlert>("Prefabs/UI/HongYan/UI_GirlSkillAlert.prefab", true, false);
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        expLab = FindChildComponent<UILabel>("expLab");
        scrollView = FindChildComponent<UIScrollView>("scrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
    }

    public void InitUI(GirlData girlData)
    {
        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_HongYanJiNeng, LangTable.TitleLiang);

        GirlConfig mGirlCfg=null;
        // mGirlCfg is used right after this, so the girl id must be in the girl table.
        TableManager.GirlTable.dic.TryGetValue((int)girlData.GirlID,out mGirlCfg);

        SkillItem sItem = new SkillItem();
        sItem.skillId =mGirlCfg.Skill1;
        sItem.openVal = mGirlCfg.Open1;
        itemObjs.Add(sItem);
        sItem = new SkillItem();
        sItem.skillId = mGirlCfg.Skill2;
        sItem.openVal = mGirlCfg.Open2;
        itemObjs.Add(sItem);
        sItem = new SkillItem();
        sItem.skillId = mGirlCfg.Skill3;
        sItem.openVal = mGirlCfg.Open3;
        itemObjs.Add(sItem);
        sItem = new SkillItem();
        sItem.skillId = mGirlCfg.Skill4;
        sItem.openVal = mGirlCfg.Open4;
        itemObjs.Add(sItem);
        sItem = new SkillItem();
        sItem.skillId = mGirlCfg.Skill5;
        sItem.openVal = mGirlCfg.Open5;
        itemObjs.Add(sItem);
        sItem = new SkillItem();
        sItem.skillId = mGirlCfg.Skill6;
        sItem.openVal = mGirlCfg.Open6;
        itemObjs.Add(sItem);

        for (int i = 0; i < itemObjs.Count; i++)
        {
            SkillItem skillItem = itemObjs[i];

            GameObject go = FindChild("Item" + (i + 1));

            // Finds the girl's skill data with the same id. The config lookup after the loop reads
            // data.SkillID, so each configured skill must be present in girlData.skills.
            for (int j = 0; j < girlData.skills.Count; j++)
            {
                if (skillItem.skillId == girlData.skills[j].SkillID)
                {
                    skillItem.data = girlData.skills[j];
                    break;
                }
            }

            skillItem.cfg = TableManager.GirlSkillTable.dic[(int)skillItem.data.SkillID];
            skillItem.itemTitleLab = FindChild(go.transform, "itemTitleLab").GetComponent<UILabel>();
            skillItem.currentValueLab = FindChild(go.transform, "currentValueLab").GetComponent<UILabel>();
            skillItem.UpValueLab = FindChild(go.transform, "UpValueLab").GetComponent<UILabel>();
            skillItem.UpExpLab = FindChild(go.transform, "UpExpLab").GetComponent<UILabel>();
            skillItem.upgradeBtn = FindChild(go.transform, "upgradeBtn").gameObject;
            skillItem.upgradeLab = FindChild(go.transform, "upgradeLab").GetComponent<UILabel>();
            skillItem.upgradeLab.text = TableManager.LangTable.ColorLang(LangKey.UI_Upgrade, LangTable.BtnHei);

            // The handler captures skillItem, mGirlCfg and the girlData given to InitUI. It reads
            // SkillExp and the level from those objects at click time, so it sees later changes
            // only if those same objects are changed.
            UIWindow.AddMouseClickEvent(skillItem.upgradeBtn, delegate (object sender, EventArgs e)
            {
                // Example: a skill at level 3 costs GetExp(SkillType, 3). With SkillExp 500 and a
                // cost of 600, prompt 898 is shown and no request is sent.
                ulong tmpExp = (ulong)TableManager.GirlSkillExpTable.GetExp(skillItem.cfg.SkillType, (int)skillItem.data.SkillLevel);

                if (girlData.SkillExp < tmpExp)
                {
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(898), 1.5f);
                    return;
                }

                AG_TcpManager.Singleton.SendUpgradeGirlSkill((uint)mGirlCfg.ID, (uint)skillItem.skillId);
            });
        }

        // Fills every row's text once before the first layout; replies call RefreshUI again later.
        RefreshUI(girlData);

        mGrid.Reposition();
        // Resets the scroll position to fit the content after the grid has been laid out.
        scrollView.RestrictWithinBounds(true);
    }


    /// <summary>
    /// 显示红点
    /// </summary>
    public static bool CheckSkillRedpoint(GirlData girlData)
    {
        GirlConfig mGirlCfg;
        TableManager.GirlTable.dic.TryGetValue((int)girlData.GirlID, out mGirlCfg);
        for (int i = 0; i < girlData.skills.Count; i++)
        {
            GirlSkillData data = girlData.skills[i];

            // Direct index, so every skill id in the girl data must exist in the skill table.
            GirlSkillConfig sCfg = TableManager.GirlSkillTable.dic[(int)data.SkillID];

            // Level 0 counts as locked, and a level at or above LvMax has nothing left to upgrade;
            // neither can light the red point.
            if (data.SkillLevel == 0 || data.SkillLevel >= sCfg.LvMax)
            {
                continue;
            }

            ulong tmpExp = (ulong)TableManager.GirlSkillExpTable.GetExp(sCfg.SkillType, (int)data.SkillLevel);

            if (girlData.SkillExp >= tmpExp)
            {
                return true;
            }
        }

        return false;
    }

    public void RefreshUI(GirlData girlData)
    {
        // The experience line is rebuilt on every refresh from the data passed in, not from the
        // data given to InitUI.
        string expValue = LangTable.Green + girlData.SkillExp + LangTable.E;
        expLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_HongYanJingYan, LangTable.TextBai) + expValue;

        for (int i = 0; i < itemObjs.Count; i++)
        {
            // The one-based number shown before the skill name, matching the ItemN child.
            int id = i + 1;
            SkillItem skillItem = itemObjs[i];
            for (int j = 0; j < girlData.skills.Count; j++)
            {
                if (skillItem.skillId == girlData.skills[j].SkillID)
                {
                    GirlSkillData data = girlData.skills[j];

                    // Uses the config bound in InitUI rather than a new lookup, so it always
                    // matches the skill id bound there.
                    GirlSkillConfig scfg = skillItem.cfg;

                    if (data.SkillLevel>0)
                    {
                        skillItem.itemTitleLab.text = LangTable.TextGold + id + ". " + TableManager.LangTable.GetLang(scfg.SkillName) + "(LV." + data.SkillLevel + ")" + LangTable.E;


                        string Value1 = string.Empty;
                        // ValueType 0 shows level × Growup as a plain number. Any other ValueType
                        // shows that product divided by 100 as a percent with one decimal. For
                        // example, level 3 with Growup 50 gives 150, or 1.5%.
                        if (scfg.ValueType == 0)
                        {
                            Value1 = (data.SkillLevel * scfg.Growup).ToString();
                        }
                        else
                        {
                            Value1 = Math.Round((data.SkillLevel * scfg.Growup / 100f), 1) + "%";
                        }

                        string str = LangTable.TextBai + TableManager.LangTable.GetLang(54) + TableManager.LangTable.GetLang(scfg.SkillDes, Value1) + LangTable.E;
                        skillItem.currentValueLab.text = str;
                        // At or above LvMax the next-level line is blanked, the cost reads MAX and
                        // the upgrade button is hidden.
                        if (data.SkillLevel >= scfg.LvMax)
                        {
                            skillItem.UpValueLab.text = string.Empty;
                            skillItem.UpExpLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_HongYanSkillUp, LangTable.Green, "MAX");//提升 MAX
                            skillItem.upgradeBtn.SetActive(false);
                        }
                        else
                        {
                            string Value2 = string.Empty;
                            if (scfg.ValueType == 0)
                            {
                                // The next-level value uses SkillLevel + 1 in the same formula;
                                // level 3 with Growup 50 gives 200, or 2%.
                                Value2 = ((data.SkillLevel + 1) * scfg.Growup).ToString();
                            }
                            else
                            {
                                Value2 = Math.Round(((data.SkillLevel + 1) * scfg.Growup / 100f), 1) + "%";
                            }

                            str = LangTable.TextBai + TableManager.LangTable.GetLang(55) + TableManager.LangTable.GetLang(scfg.SkillDes, Value2) + LangTable.E;
                            skillItem.UpValueLab.text = str;

                            // This is the same GetExp cost that the button handler and
                            // CheckSkillRedpoint compare SkillExp against.
                            int ExpValue = TableManager.GirlSkillExpTable.GetExp(scfg.SkillType, (int)data.SkillLevel);
                            skillItem.UpExpLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_HongYanSkillUp, LangTable.Green, ExpValue);
                            skillItem.upgradeBtn.SetActive(true);
                        }
                    }
                    else
                    {
                        // Level 0 is shown as locked: the title is gray with LV.1, the effect is
                        // the level-1 value, the cost line shows openVal and the button is hidden.
                        skillItem.itemTitleLab.text =  LangTable.TextAn + id + ". " + TableManager.LangTable.GetLang(scfg.SkillName) + "(LV.1)"+LangTable.E;
                        skillItem.itemTitleLab.color = Color.gray;
                        string Value1 = string.Empty;
                        if (scfg.ValueType == 0)
                        {
                            Value1 =scfg.Growup.ToString();
                        }
                        else
                        {
                            Value1 =  Math.Round((  scfg.Growup / 100f), 1) + "%";
                        }

                        string str = LangTable.TextAn + TableManager.LangTable.GetLang(745) + TableManager.LangTable.GetLang(scfg.SkillDes, Value1) + LangTable.E;
                        skillItem.currentValueLab.text = str;
                        skillItem.UpValueLab.text = string.Empty;
                        skillItem.UpExpLab.text = LangTable.TextAn+ TableManager.LangTable.GetLang(LangKey.UIHongYan_JieSuoSkill)+skillItem.openVal+LangTable.E;
                        skillItem.upgradeBtn.SetActive(false);
                    }

                    // Stops at the first skill data with a matching id.
                    break;
                }
            }
        }
        // Laid out again because hiding or showing buttons and blanking lines can change the rows.
        mGrid.Reposition();
        scrollView.RestrictWithinBounds(true);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        // Upgrade replies reach OnPropertyNetChanged through this registration; only
        // UpgradeGirlSkillReply is handled there.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }

    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.UpgradeGirlSkillReply:
                {
                    UpgradeGirlSkillReply reply = (GameServer_Player_Messages.UpgradeGirlSkillReply)eventObj;
                    if (reply.RetCode == (uint)ErrorCode.Success)
                    {
                        uint skillId = reply.SkillID;

                        // The girl in the reply is cast without a null check, so a success reply
                        // is expected to carry it.
                        GirlInfo girlInfo = (GirlInfo)reply.Girl;

                        // The returned shared girl data, not the object given to InitUI, drives
                        // this window's refresh below.
                        GirlData tmpData = PropStatic.propGirl.UpdateGirlData(ref girlInfo);

                        if (reply.Hero != null)
                        {
                            var heroInfo = (HeroInfo)reply.Hero;
                            PropStatic.propHero.UpdateOneHero(ref heroInfo);
                        }

                        if (reply.Player != null)
                        {
                            var playerInfo = (PlayerInfo)reply.Player;
                            PropStatic.UpdateUserInfo(ref playerInfo);

                            // The text returned by GetShiLi is parsed as ulong, which throws on
                            // non-numeric text. The result feeds achievement and main task
                            // progress under key 3.
                            ulong score = ulong.Parse(PropStatic.userInfo.GetShiLi());
                            AchievementTable.achievementRedNoti.AchievementChanged(3, score);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(3, false, score);
                        }

                        // Expects the girl view window to exist, since its instance is used
                        // without a check.
                        UI_GirlView.GetInstance().RefreshBySkill();
                        RefreshUI(tmpData);
                        // Main task key 34 advances by one for each successful upgrade.
                        MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(34, true, 1);
                        UIMain.GetInstance().RefreshUI();

                        HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(735));
                    }
                    else
                    {
                        // A failed reply changes no data and only logs the return code.
                        Debug.Log("RetCode: " + reply.RetCode);
                    }
                }
                break;
        }
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
