/*
 * Shows one hero's detail window: portrait, stats, level-up controls, and a tabbed bottom area
 * with quality, skill, optional halo and skin lists. LoadSelf creates the single window once,
 * stores the HeroData, rebuilds the tabs through AddBottomView and fills everything through
 * RefreshUI, which ends in UpdateBottomView. The nested view and item classes read the shared
 * static _instance for the current hero and for text lookup, so heroData must be set before they
 * run. Buttons send upgrade or skin requests through AG_TcpManager. Replies arrive in
 * OnPropertyNetChanged, which applies them to PropStatic.propHero, reloads heroData from heroDic
 * and refreshes the window.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ProtoBuf;
using GameServer_Player_Messages;
/// <summary>
/// Single-instance window held in _instance. LoadSelf creates it, Cleanup or OnDestroy removes it,
/// and its constructor places it on the main layer.
/// </summary>
public class UI_HeroView : UIWindow
{
    /// <summary>
    /// Current hero. LoadSelf replaces it, and so does each successful reply in
    /// OnPropertyNetChanged, with the entry from PropStatic.propHero.heroDic. Every nested item
    /// reads it through _instance.
    /// </summary>
    public HeroData heroData;
    /// <summary>
    /// Table row for heroData.HeroID, set in RefreshUI. OnResLoaded and OnupShowBtn read it, so
    /// RefreshUI must have run first.
    /// </summary>
    public HeroConfig heroConfig;
    /// <summary>
    /// Chooses both the cost text (GetExpOnLv10 versus GetExpOnLv) and the target level sent by
    /// OnUpLvBtn (Level + 10 versus Level + 1).
    /// </summary>
    public bool upLv10 = false;                // 是否10连升级
    /// <summary>
    /// Level captured when a level-up request is sent. The reply compares the new level against it
    /// to decide whether to play the BitAttack effect.
    /// </summary>
    public int OldHeroLv;
    /// <summary>
    /// The one live window, set by LoadSelf and cleared by Cleanup and OnDestroy. Nested classes
    /// dereference it without null checks, so they only work while the window exists.
    /// </summary>
    private static UI_HeroView _instance;
    public UILabel naviLab;                    // 看板头衔
    private UILabel ruleLab;

    /// <summary>
    /// Background texture, loaded by StartCorTexture from heroConfig.HeroBg in RefreshUI.
    /// </summary>
    public ShowNetImage heroBg;
    public UILabel moneyLab;
    public UISprite hero;                      // 武将图
    public UILabel heroName;                   // 武将名字
    public UILabel upLevelLab;                 // 升级或升绝
    public UILabel upLevel10Lab;               // 10连升级
    public UISprite rankRed;
    public UIButton upLvBtn;
    public UISprite duigou;                    // 10连升级状态
    public UILabel upDemandLab;                // 升级消耗文字
    public UILabel detailLab;                  // 武将简介
    public UILabel levelLab;                   // 等级
    public UILabel specialtyLab;               // 特长
    public UILabel attributesLab;              // 总属性值
    public UILabel attackLab;                  // 武力
    public UILabel intelLab;                   // 智力
    public UILabel policyLab;                  // 政治
    public UILabel charmLab;                   // 魅力

    public UIGrid btnGrid;
    public GameObject toggleItem;
    /// <summary>
    /// Tab objects in creation order. AddBottomView clears and refills it, and OnValueChange walks
    /// it to recolor labels.
    /// </summary>
    public List<GameObject> toggleList = new List<GameObject>();

    /// <summary>
    /// Builds the quality list inside QualityContainer by cloning a hidden qualiItem template once
    /// per entry of heroData.Qualitys.
    /// </summary>
    public class QualityView
    {
        public UILabel titleLab;
        public UIScrollView ScrollView;
        public UIGrid QGrid;
        public GameObject qualiItem;
        /// <summary>
        /// Resets the container's transform and caches its child widgets. It then hides the
        /// template so only clones show, and fills the list.
        /// </summary>
        public void InitQualityView(GameObject viewObj, HeroData heroData)
        {
            viewObj.SetActive(true);
            viewObj.transform.localScale = Vector3.one;
            viewObj.transform.localPosition = Vector3.zero;

            titleLab = UnityUtil.FindChild(viewObj.transform, "titleLab").GetComponent<UILabel>();
            ScrollView = UnityUtil.FindChild(viewObj.transform, "ScrollView").GetComponent<UIScrollView>();
            QGrid = UnityUtil.FindChild(viewObj.transform, "QGrid").GetComponent<UIGrid>();

            qualiItem = UnityUtil.FindChild(viewObj.transform, "qualiItem").gameObject;
            qualiItem.SetActive(false);
            UpdateQuality(heroData);
        }
        /// <summary>
        /// Rebuilds from scratch: clears QGrid, adds one item per quality index, then lays the grid
        /// out. The items read _instance.heroData rather than this parameter, so both must refer to
        /// the same hero.
        /// </summary>
        public void UpdateQuality(HeroData heroData)
        {
            titleLab.text = _instance.Language(LangKey.UIHero_ZongHeZiZhi) + heroData.QualityValue;
            List<QualityData> qualitys = heroData.Qualitys;
            NGUITools.DestroyChildren(QGrid.gameObject.transform);
            for (int i = 0; i < qualitys.Count; i++)
            {
                AddQualityItem(i);
            }
            // Reposition lays out the fresh clones; ResetPosition then returns the scroll view to
            // the start of the list.
            QGrid.Reposition();
            ScrollView.ResetPosition();
        }
        public void AddQualityItem(int Quaindex)
        {
            // The clone is parented to QGrid before InitQualiItem, so the scale and position reset
            // done there are relative to the grid.
            GameObject quaItem = GameObject.Instantiate(qualiItem);
            quaItem.transform.SetParent(QGrid.gameObject.transform);
            QualityItem item = new QualityItem();
            item.InitQualiItem(quaItem, Quaindex);
        }
    }
    /// <summary>
    /// Fills one cloned quality row: icon, name with level, value text, star row and red dot.
    /// Tapping it opens the upgrade alert.
    /// </summary>
    public class QualityItem
    {
        private UISprite bookIcon;
        private UILabel bookName;
        private UILabel qualiLab;
        private UIGrid starGrid;
        private UISprite quaItemRed;
        private GameObject star;
        public void InitQualiItem(GameObject obj, int Quaindex)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            quaItemRed = UnityUtil.FindChild(obj.transform, "quaItemRed").GetComponent<UISprite>();
            bookIcon = UnityUtil.FindChild(obj.transform, "bookIcon").GetComponent<UISprite>();
            bookName = UnityUtil.FindChild(obj.transform, "bookName").GetComponent<UILabel>();
            qualiLab = UnityUtil.FindChild(obj.transform, "qualiLab").GetComponent<UILabel>();
            starGrid = UnityUtil.FindChild(obj.transform, "starGrid").GetComponent<UIGrid>();
            star = UnityUtil.FindChild(obj.transform, "star").gameObject;
            star.SetActive(false);

            // Quaindex indexes _instance.heroData.Qualitys. The entry's QuaID selects the
            // qualifications row, whose QuaType and Star then select the level-up row.
            QualityData qua = _instance.heroData.Qualitys[Quaindex];
            QualificationsConfig quacofnig = TableManager.QualificationsTabel.quaDic[qua.QuaID];
            QuaLvUpConfig lvUpQua = TableManager.QuaLvUpTable.QuaLvUpForQuaType(quacofnig.QuaType, quacofnig.Star);
            // The red dot shows when the hero's QuaExp reaches that level-up row's BookExp. For
            // example, QuaExp 120 against BookExp 100 shows it; QuaExp 80 hides it.
            quaItemRed.enabled = _instance.heroData.QuaExp >= (ulong)lvUpQua.BookExp ? true : false;

            bookIcon.spriteName = quacofnig.Icon;
            // The displayed level adds QuaAddtion to QuaLevel, so 3 and 2 show as Lv.5.
            int quaLv = qua.QuaLevel + qua.QuaAddtion;
            bookName.text = TableManager.LangTable.GetLang(quacofnig.Name) + " Lv." + quaLv;
            // NGUI inline color tags give the type name and the value two different colors.
            qualiLab.text = "[b0b7bd]" + TableManager.QualificationsTabel.QuaStrForQuaType(quacofnig.QuaType) + ": [fea93e]" + qua.QuaValue;

            // Clears old stars, then clones the hidden star template Star times; a row with Star 3
            // gets three clones.
            NGUITools.DestroyChildren(starGrid.transform);
            for (int i = 0; i < quacofnig.Star; i++)
            {
                GameObject star = GameObject.Instantiate(this.star);
                star.transform.SetParent(starGrid.gameObject.transform);
                star.SetActive(true);
                star.transform.localPosition = Vector3.zero;
                star.transform.localScale = Vector3.one;
            }
            starGrid.Reposition();

            // Tapping opens UI_HeroQuaUpAlert for this index. When UI_NoticeBoot.CurStepType is 1,
            // the alert is also passed to TriggerNotice.
            AddMouseClickEvent(obj, delegate (System.Object sender, EventArgs e)
            {
                Debug.Log("点击资质cell.....");
                UI_HeroQuaUpAlert.LoadSelf(Quaindex, _instance.heroData).ShowWindow();
                if (UI_NoticeBoot.CurStepType == 1)
                {
                    UI_NoticeBoot.TriggerNotice(UI_HeroQuaUpAlert.GetInstance());
                }
            });
        }
    }

    /// <summary>
    /// Builds the skill list in SkillContainer, with one SkillItem per id in heroData.Skill.
    /// </summary>
    public class SkillView
    {
        public UILabel titleLab;
        public UIScrollView ScrollView;
        public UIGrid SGrid;
        public GameObject skillItem;
        /// <summary>
        /// Caches widgets, hides the skillItem template and fills the list. Unlike the quality
        /// view, it does not reset the container's transform or activate it.
        /// </summary>
        public void InitSkillView(GameObject viewObj, HeroData heroData)
        {
            titleLab = UnityUtil.FindChild(viewObj.transform, "titleLab").GetComponent<UILabel>();
            ScrollView = UnityUtil.FindChild(viewObj.transform, "ScrollView").GetComponent<UIScrollView>();
            SGrid = UnityUtil.FindChild(viewObj.transform, "SGrid").GetComponent<UIGrid>();
            skillItem = UnityUtil.FindChild(viewObj.transform, "skillItem").gameObject;
            skillItem.SetActive(false);
            UpdateSkill(heroData);
        }

        /// 更新显示
        public void UpdateSkill(HeroData heroData)
        {
            // The title shows the hero's SkillExp after the localized prefix.
            titleLab.text = _instance.Language(LangKey.UIHero_JiNengJingYan) + heroData.SkillExp;
            List<int> skills = heroData.Skill;
            NGUITools.DestroyChildren(SGrid.gameObject.transform);
            for (int i = 0; i < skills.Count; i++)
            {
                // Each id is looked up in skillDic directly. Unlike the halo view, there is no
                // ContainsKey check here.
                AddSkillItem(TableManager.SkillTable.skillDic[skills[i]]);
            }
            SGrid.Reposition();
        }
        /// <summary>
        /// Clones the template under SGrid. InitSkillItem must run before UpdateSkillItem, because
        /// the update writes to the widgets that the init caches.
        /// </summary>
        public void AddSkillItem(SkillConfig skill)
        {
            GameObject item = GameObject.Instantiate(skillItem);
            item.transform.SetParent(SGrid.gameObject.transform);
            SkillItem sitem = new SkillItem();
            sitem.InitSkillItem(item);
            sitem.UpdateSkillItem(skill);
        }
    }
    /// <summary>
    /// Row used for both skills and halos. InitSkillItem caches the row widgets, then
    /// UpdateSkillItem or UpdateHaloItem fills them and wires the upgrade button.
    /// </summary>
    public class SkillItem
    {
        private UISprite skillIcon;
        private UILabel nameLab;
        private UILabel currentLab;
        private UILabel upEffectLab;
        private UILabel depletionLab;
        private GameObject upBtn;
        private UILabel upBtnLab;
        private UIButton upbutton;


        /// <summary>
        /// Activates and resets the clone, caches its labels and the upBtn object, and sets the
        /// default button caption, which UpdateHaloItem may later replace with Max.
        /// </summary>
        public void InitSkillItem(GameObject obj)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            skillIcon = UnityUtil.FindChild(obj.transform, "skillIcon").GetComponent<UISprite>();
            nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();
            currentLab = UnityUtil.FindChild(obj.transform, "currentLab").GetComponent<UILabel>();
            upEffectLab = UnityUtil.FindChild(obj.transform, "upEffectLab").GetComponent<UILabel>();
            depletionLab = UnityUtil.FindChild(obj.transform, "depletionLab").GetComponent<UILabel>();
            upBtn = UnityUtil.FindChild(obj.transform, "upBtn").gameObject;
            upbutton = UnityUtil.FindChild(obj.transform, "upBtn").GetComponent<UIButton>();
            upBtnLab = UnityUtil.FindChild(obj.transform, "upBtnLab").GetComponent<UILabel>();

            upBtnLab.text = _instance.Language(LangKey.UIHero_ShengJi);
        }

        /// <summary>
        /// Sets name and icon. Only the two Enumeration types handled below get level-tagged names
        /// and current/next effect texts; other types leave currentLab and upEffectLab as they
        /// already are.
        /// </summary>
        public void UpdateSkillItem(SkillConfig skill)
        {
            nameLab.text = TableManager.LangTable.GetLang(skill.Name);
            skillIcon.spriteName = skill.Icon;

            if (skill.Enumeration == (int)UI_GetSkinAttrAlert.SkillType.Crit)    // 暴击率技能
            {
                nameLab.text = "[ddbd4c]" + TableManager.LangTable.GetLang(skill.Name) + "Lv." + skill.Lv;
                // Value is divided by 100 and rounded to two places: 1250 gives 12.5, shown as
                // 12.5% followed by the UIHero_BaoJiGaiLv text.
                double curZZYF = skill.Value / 100.0d;
                currentLab.text = "[b0b7bd]" + _instance.Language(LangKey.UIHero_DangQianXiaoGuo) + " [8ac430]"
                    + decimal.Round(decimal.Parse(curZZYF.ToString()), 2) + "%" + _instance.Language(LangKey.UIHero_BaoJiGaiLv);
                // The next level's row is looked up by NextId and formatted the same way for the
                // upgrade-effect line.
                SkillConfig nextskill = TableManager.SkillTable.GetSkillOnId(skill.NextId);
                double upZZYF = nextskill.Value / 100.0d;
                upEffectLab.text = "[b0b7bd]" + _instance.Language(LangKey.UIHero_UpXiaoGuo) + " [8ac430]"
                  + decimal.Round(decimal.Parse(upZZYF.ToString()), 2) + "%" + _instance.Language(LangKey.UIHero_BaoJiGaiLv);
            }
            else if (skill.Enumeration == (int)UI_GetSkinAttrAlert.SkillType.Hurt)  // 暴击伤害技能
            {
                nameLab.text = "[ddbd4c]" + TableManager.LangTable.GetLang(skill.Name) + "Lv." + skill.Lv;
                // Same formatting as the crit branch, with the UIHero_BaoJiShangHai suffix
                // instead.
                double curZZYF = skill.Value / 100.0d;
                currentLab.text = "[b0b7bd]" + _instance.Language(LangKey.UIHero_DangQianXiaoGuo)
                    + " [8ac430]" + decimal.Round(decimal.Parse(curZZYF.ToString()), 2) + "%" + _instance.Language(LangKey.UIHero_BaoJiShangHai);
                SkillConfig nextskill = TableManager.SkillTable.GetSkillOnId(skill.NextId);
                double upZZYF = nextskill.Value / 100.0d;
                upEffectLab.text = "[b0b7bd]" + _instance.Language(LangKey.UIHero_UpXiaoGuo)
                    + " [8ac430]" + decimal.Round(decimal.Parse(upZZYF.ToString()), 2) + "%" + _instance.Language(LangKey.UIHero_BaoJiShangHai);
            }

            // The cost line is written for every skill type: Consume followed by the
            // UIHero_JiNengJingYan text.
            depletionLab.text = "[b0b7bd]" + _instance.Language(LangKey.UIHero_UpXiaoHao) + " [8ac430]" + skill.Consume + _instance.Language(LangKey.UIHero_JiNengJingYan);

            // Sends the skill upgrade for the current hero. The result arrives as
            // Msg_G_UpgradeHeroSkillReply, and on success RefreshUI rebuilds this list.
            AddMouseClickEvent(upBtn, delegate (System.Object sender, EventArgs e)
            {
                Debug.Log("点击技能升级.....");
                AG_TcpManager.Singleton.SendUpgradeHeroSkill((uint)_instance.heroData.HeroID, (uint)skill.ID);
            });
        }

        /// <summary>
        /// Fills a SkillItem row from a HaloConfig: current effect, next-level effect, level-up
        /// condition, button caption and click handler. UnlockCondition, NextLv and LvUpCondition
        /// decide which texts appear.
        /// </summary>
        public void UpdateHaloItem(HaloConfig halo)
        {
            string icon = halo.HaloIcon;
            skillIcon.spriteName = halo.HaloIcon;
            nameLab.text = "[ddbd4c]" + TableManager.LangTable.GetLang(halo.Name) + ": Lv." + halo.Lv;
            // UnlockCondition 1 ties this halo to the hero's first two halos. It is shown as
            // active, with its button, only when both have NextLv 0; otherwise the unlock
            // description replaces the effect and the button is hidden. This reads Halo[0] and
            // Halo[1], so the hero needs at least two halos.
            if (halo.UnlockCondition == 1)
            {
                HaloConfig state1 = TableManager.HaloTable.haloDic[_instance.heroData.Halo[0]];
                HaloConfig state2 = TableManager.HaloTable.haloDic[_instance.heroData.Halo[1]];
                if (state1.NextLv == 0 && state2.NextLv == 0)
                {
                    if (halo.AttrValue1 > 0)
                    {
                        // A positive AttrValue1 is divided by 100 and printed with a percent sign
                        // after the description; otherwise only the description shows.
                        currentLab.text = "[b0b7bd]" + _instance.Language(LangKey.UIHero_DangQianXiaoGuo) + "[8ac430]" +
                            TableManager.LangTable.GetLang(halo.Describe) + string.Format("{0}%", halo.AttrValue1 / 100);
                    }
                    else
                    {
                        currentLab.text = "[b0b7bd]" + _instance.Language(LangKey.UIHero_DangQianXiaoGuo) + "[8ac430]"
                           + TableManager.LangTable.GetLang(halo.Describe);
                    }
                    upBtn.SetActive(true);
                }
                else
                {
                    currentLab.text = "[b0b7bd]" + TableManager.LangTable.GetLang(738) + "：[8ac430]" + TableManager.LangTable.GetLang(halo.UnlockDes);
                    upBtn.SetActive(false);
                }
            }
            else
            {
                // Without UnlockCondition 1, the effect text is built the same way and the button
                // is always shown.
                if (halo.AttrValue1 > 0)
                {
                    currentLab.text = string.Format("[b0b7bd]{0}[8ac430]{1}{2}%", _instance.Language(LangKey.UIHero_DangQianXiaoGuo),
                        TableManager.LangTable.GetLang(halo.Describe), halo.AttrValue1 / 100);
                }
                else
                {
                    currentLab.text = string.Format("[b0b7bd]{0}[8ac430]{1}", _instance.Language(LangKey.UIHero_DangQianXiaoGuo),
                        TableManager.LangTable.GetLang(halo.Describe));
                }
                upBtn.SetActive(true);
            }


            // NextLv 0 marks the top level. No next row is read, the effect and condition lines
            // get fixed texts, and the button caption becomes Max.
            if (halo.NextLv != 0)
            {
                HaloConfig nexthalo = TableManager.HaloTable.GetHaloOnId(halo.NextLv);

                string upEffectLabStr = string.Format("[b0b7bd]{0}[8ac430]{1}{2}%", _instance.Language(LangKey.UIHero_UpXiaoGuo), TableManager.LangTable.GetLang(nexthalo.Describe), nexthalo.AttrValue1 / 100);
                upEffectLab.text = upEffectLabStr;
                // LvUpCondition 2 compares the owned count of item Value3 with the Value4
                // required. Both numbers go into the LvUpDes text, color-tagged green when enough
                // and red when short; for example, 3 owned of 5 needed is red.
                if (halo.LvUpCondition == 2)
                {
                    int itemCount = PropStatic.propItem.MyItemCountForId(halo.Value3);
                    if (itemCount >= halo.Value4)
                    {
                        depletionLab.text = "[b0b7bd]" + _instance.Language(LangKey.UIHero_UpTiaoJian) + "[8ac430]" + TableManager.LangTable.GetLang(halo.LvUpDes, itemCount, halo.Value4);
                    }
                    else
                    {
                        depletionLab.text = "[b0b7bd]" + _instance.Language(LangKey.UIHero_UpTiaoJian) + "[ce473a]" + TableManager.LangTable.GetLang(halo.LvUpDes, itemCount, halo.Value4);
                    }
                }
                else
                {
                    int lvUpDes = halo.LvUpDes;
                    // Any other condition shows only the LvUpDes text.
                    depletionLab.text = "[b0b7bd]" + _instance.Language(LangKey.UIHero_UpTiaoJian) + "[8ac430]" + _instance.Language(halo.LvUpDes);
                }
            }
            else
            {
                upEffectLab.text = "[b0b7bd]" + _instance.Language(LangKey.UIHero_UpXiaoGuo) + "[8ac430]" + _instance.Language(77004);
                depletionLab.text = "[b0b7bd]" + _instance.Language(LangKey.UIHero_UpTiaoJian) + "[8ac430]" + _instance.Language(halo.LvUpDes);
            }
            if (halo.NextLv == 0)
            {
                upBtnLab.text = "Max";
            }
            else
            {
                upBtnLab.text = _instance.Language(LangKey.UIHero_ShengJi);
            }
            // The click sends the halo upgrade with the halo ID narrowed to ushort. The reply
            // either refreshes through RefreshUI or, for result 776, shows a HUD.
            AddMouseClickEvent(upBtn, delegate (System.Object sender, EventArgs e)
            {
                AG_TcpManager.Singleton.SendUpgradeHeroHalo((uint)_instance.heroData.HeroID, (ushort)halo.ID);
            });
        }
    }

    /// <summary>
    /// Builds the halo list in HaloContainer and keeps the created rows in haloItems.
    /// </summary>
    public class HaloView
    {
        public UIScrollView ScrollView;
        public UIGrid HGrid;
        public GameObject haloItem;
        public void InitHaloView(GameObject viewObj, List<int> halos)
        {
            ScrollView = UnityUtil.FindChild(viewObj.transform, "ScrollView").GetComponent<UIScrollView>();
            HGrid = UnityUtil.FindChild(viewObj.transform, "HGrid").GetComponent<UIGrid>();

            haloItem = UnityUtil.FindChild(viewObj.transform, "haloItem").gameObject;
            haloItem.SetActive(false);

            UpdateHalo(halos);
        }
        public List<SkillItem> haloItems = new List<SkillItem>();
        /// <summary>
        /// Destroys old rows and empties haloItems, then adds a row for each halo id found in
        /// haloDic. Ids missing from the table are skipped without any message.
        /// </summary>
        public void UpdateHalo(List<int> halos)
        {
            NGUITools.DestroyChildren(HGrid.gameObject.transform);
            haloItems.Clear();
            for (int i = 0; i < halos.Count; i++)
            {
                if (TableManager.HaloTable.haloDic.ContainsKey(halos[i]))
                {
                    AddHaloItem(TableManager.HaloTable.haloDic[halos[i]]);
                }
            }
            HGrid.Reposition();
            ScrollView.ResetPosition();
        }
        /// <summary>
        /// Halo rows reuse SkillItem: InitSkillItem, then UpdateHaloItem. The row is recorded in
        /// haloItems.
        /// </summary>
        public void AddHaloItem(HaloConfig halo)
        {
            GameObject item = GameObject.Instantiate(haloItem);
            item.transform.SetParent(HGrid.gameObject.transform);
            SkillItem sitem = new SkillItem();
            sitem.InitSkillItem(item);
            sitem.UpdateHaloItem(halo);
            haloItems.Add(sitem);
        }
    }

    /// <summary>
    /// Duration, in real seconds, of the level bar animation in UpHeroLv.
    /// </summary>
    private float reduceTime = 0.3f;

    public GameObject QualityContainer;
    public QualityView qualityView;

    public UI_HeroView.SkillView skillView;
    public GameObject SkillContainer;

    public UI_HeroView.HaloView haloView;
    public GameObject HaloContainer;

    public UI_HeroView.SkinView skinView;
    public GameObject SkinContainer;

    /// <summary>
    /// Skin list in SkinContainer. Items only record a selection in the static switchSkinId; the
    /// use button sends that choice.
    /// </summary>
    public class SkinView
    {
        public UILabel titleLab;
        public UIScrollView ScrollView;
        public UIGrid skinGrid;
        public GameObject skinItem;
        public UILabel skinDetailLab;
        public GameObject useButton;
        public UILabel useLabel;
        /// <summary>
        /// Caches widgets and writes the owned/total title (SkinList.Count over the table's skins
        /// for this hero; 2 owned of 5 gives 2/5) and the static texts. It then builds the list and
        /// wires the use button.
        /// </summary>
        public void InitSkinView(GameObject viewObj)
        {
            titleLab = UnityUtil.FindChild(viewObj.transform, "titleLab").GetComponent<UILabel>();
            ScrollView = UnityUtil.FindChild(viewObj.transform, "ScrollView").GetComponent<UIScrollView>();
            skinGrid = UnityUtil.FindChild(viewObj.transform, "skinGrid").GetComponent<UIGrid>();
            skinItem = UnityUtil.FindChild(viewObj.transform, "skinItem").gameObject;
            skinItem.SetActive(false);
            skinDetailLab = UnityUtil.FindChild(viewObj.transform, "skinDetailLab").GetComponent<UILabel>();

            useButton = UnityUtil.FindChild(viewObj.transform, "useButton").gameObject;

            useLabel = UnityUtil.FindChild(viewObj.transform, "useLabel").GetComponent<UILabel>();

            List<int> skins = TableManager.HeroTable.GetSkinListOnHeroId(_instance.heroData.HeroID);
            string skinString = string.Format("{0}/{1}", _instance.heroData.SkinList.Count, skins.Count);
            titleLab.text = _instance.Language(LangKey.UIHero_PiFuShu) + skinString;
            skinDetailLab.text = _instance.Language(LangKey.UIHero_SkinDesc);
            useLabel.text = _instance.Language(LangKey.UIHero_Use);
            UpdateSkin();

            AddMouseClickEvent(useButton, delegate (System.Object sender, EventArgs e)
            {
                Debug.Log("换皮.....");
                // Nothing is sent while switchSkinId is negative. UpdateSkin sets it to -1, and
                // padding or unowned slots keep that value; slot 0 sends skin 0.
                if (switchSkinId >= 0)
                {
                    AG_TcpManager.Singleton.SendChangeHeroSkin((uint)_instance.heroData.HeroID, (ushort)switchSkinId);
                }
            });
        }
        /// <summary>
        /// Rebuilds the item row and clears any earlier selection.
        /// </summary>
        private void UpdateSkin()
        {
            // Item layout is one -1 slot, one 0 slot, the table's skins, then one -1 slot, making
            // skins.Count + 3 items in total. For example, 2 table skins give indices 0..4, and
            // indices 2 and 3 read skins[0] and skins[1].
            NGUITools.DestroyChildren(skinGrid.gameObject.transform);
            // Reset before building, so a choice made before the rebuild is not sent by the use
            // button.
            switchSkinId = -1;
            List<int> skins = TableManager.HeroTable.GetSkinListOnHeroId(_instance.heroData.HeroID);
            int addItemCount = skins.Count + 3;
            for (int i = 0; i < addItemCount; i++)
            {
                if (i == 0 || i == addItemCount - 1)
                {
                    AddSkinItem(-1);
                }
                else if (i == 1)
                {
                    AddSkinItem(0);
                }
                else
                {
                    // The table's skins in order; SkinItem marks those the hero does not own.
                    AddSkinItem(skins[i - 2]);
                }
            }
            skinGrid.Reposition();
            ScrollView.ResetPosition();
        }
        /// <summary>
        /// Clones the hidden template under skinGrid and lets SkinItem decide what the slot
        /// selects.
        /// </summary>
        public void AddSkinItem(int skinID)
        {
            GameObject item = GameObject.Instantiate(skinItem);
            item.transform.SetParent(skinGrid.gameObject.transform);
            SkinItem itemObj = new SkinItem();

            itemObj.InitSkinItem(item, skinID);
        }
    }

    /// <summary>
    /// One skin slot. It computes the id a tap selects and stores that id in switchSkinId.
    /// </summary>
    public class SkinItem
    {
        private UISprite skinIcon;
        private UILabel nameLab;
        public void InitSkinItem(GameObject obj, int skinID)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            skinIcon = UnityUtil.FindChild(obj.transform, "skinIcon").GetComponent<UISprite>();
            nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();

            // The item's own choice: -1 for a padding slot or a skin not owned. Tapping the item
            // makes it the skin the use button sends.
            int pickId = -1;
            // -1 stays -1 and 0 stays 0. Any other id selects itself only if it appears in the
            // hero's SkinList: with SkinList {3, 7}, id 7 picks 7 and id 5 picks -1.
            if (skinID == -1)
            {
                pickId = -1;
            }
            else if (skinID == 0)
            {
                pickId = 0;
            }
            else if (_instance.heroData.SkinList.Count > 0)
            {
                bool isHaveItem = false;
                foreach (var item in _instance.heroData.SkinList)
                {
                    if (item == skinID)
                    {
                        isHaveItem = true;
                        pickId = item;
                    }
                }
                if (!isHaveItem)
                {
                    pickId = -1;
                }
            }
            else
            {
                pickId = -1;
            }

            skinIcon.spriteName = string.Empty;
            nameLab.text = "--";
            // The handler captures this slot's pickId, so each slot keeps its own choice.
            AddMouseClickEvent(obj, delegate (System.Object sender, EventArgs e)
            {
                switchSkinId = pickId;
            });
        }
    }

    /// <summary>
    /// Selected skin shared by SkinView and SkinItem; -1 means there is nothing to send. Because it
    /// is static, it is not cleared when the window is destroyed.
    /// </summary>
    public static int switchSkinId;

    /// <summary>
    /// Destroys the window and drops the reference so the next LoadSelf builds a new one. Does
    /// nothing when no window exists.
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }
    public static UI_HeroView GetInstance()
    {
        return _instance;
    }
    /// <summary>
    /// Loads the prefab only when no window exists, and runs the notice trigger only on that first
    /// load. On every call, heroData is set before AddBottomView and RefreshUI, which read it
    /// through _instance.
    /// </summary>
    public static UI_HeroView LoadSelf(HeroData heroData)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_HeroView>("Prefabs/UI/UI_HeroView.prefab", true, false);
            UI_NoticeBoot.TriggerNotice(_instance);
        }
        _instance.heroData = heroData;
        _instance.AddBottomView(heroData);
        _instance.RefreshUI();
        return _instance;
    }

    /// <summary>
    /// Exp bar. RefreshUI sets it when no animation runs, and UpHeroLv sets it while animating.
    /// </summary>
    private UISlider upDemand;
    private GameObject heroObj;
    public UI_HeroView()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// Handle of the CheckBit coroutine, started on MainGame so OnDestroy can stop it.
    /// </summary>
    private Coroutine bitCo;
    private UISpriteAnimation BitAttack;
    /// <summary>
    /// Caches widgets and creates the four view helpers. It hides the level-up effect, the tab
    /// template and the skin container, and sets the check mark from upLv10. AddBottomView depends
    /// on btnGrid, toggleItem and the containers cached here.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
        BitAttack = FindChildComponent<UISpriteAnimation>("lightUp");
        upLevel10Lab = FindChildComponent<UILabel>("upLevel10Lab");
        BitAttack.gameObject.SetActive(false);

        heroObj = FindChild("hero");
        ruleLab = FindChildComponent<UILabel>("ruleLab");
        naviLab = FindChildComponent<UILabel>("naviLab");
        hero = FindChildComponent<UISprite>("hero");
        heroBg = FindChildComponent<ShowNetImage>("heroBg");
        moneyLab = FindChildComponent<UILabel>("moneyLab");
        heroName = FindChildComponent<UILabel>("heroName");
        upLevelLab = FindChildComponent<UILabel>("upLevelLab");
        rankRed = FindChildComponent<UISprite>("rankRed");
        rankRed.enabled = false;
        upLvBtn = FindChildComponent<UIButton>("upLvBtn");
        duigou = FindChildComponent<UISprite>("duigou");
        duigou.enabled = upLv10;
        upDemandLab = FindChildComponent<UILabel>("upDemandLab");
        upDemand = FindChildComponent<UISlider>("upDemand");
        detailLab = FindChildComponent<UILabel>("detailLab");
        levelLab = FindChildComponent<UILabel>("levelLab");
        specialtyLab = FindChildComponent<UILabel>("specialtyLab");
        attributesLab = FindChildComponent<UILabel>("attributesLab");
        attackLab = FindChildComponent<UILabel>("attackLab");
        intelLab = FindChildComponent<UILabel>("intelLab");
        policyLab = FindChildComponent<UILabel>("policyLab");
        charmLab = FindChildComponent<UILabel>("charmLab");
        btnGrid = FindChildComponent<UIGrid>("btnGrid");

        toggleItem = FindChild("Toggle1");
        toggleItem.SetActive(false);

        qualityView = new QualityView();
        QualityContainer = FindChild("QualityContainer");
        skillView = new SkillView();
        SkillContainer = FindChild("SkillContainer");
        haloView = new HaloView();
        HaloContainer = FindChild("HaloContainer");
        skinView = new SkinView();
        SkinContainer = FindChild("SkinContainer");
        SkinContainer.SetActive(false);

        upLevel10Lab.text = TableManager.LangTable.GetLang(961);
    }

    /// <summary>
    /// Callback of the async hero load. It clones the loaded prefab under heroObj, copying x/y
    /// scale and position with z fixed at 1 and 0, hides the loaded object and plays
    /// heroConfig.Music1. Does nothing if heroObj or the loaded object is missing.
    /// </summary>
    private void OnResLoaded(UnityEngine.Object res)
    {
        GameObject obj = res as GameObject;
        if (heroObj != null && obj != null)
        {
            GameObject go = (GameObject)GameObject.Instantiate(obj);
            go.transform.SetParent(heroObj.transform);
            go.SetActive(true);
            go.transform.localScale = new Vector3(obj.transform.localScale.x, obj.transform.localScale.y, 1f);
            go.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, 0f);
            obj.SetActive(false);
            SoundManage.Instance.PlaySound(heroConfig.Music1, false, 0, 0);
        }
    }

    /// <summary>
    /// Rewrites every top-area text from heroData and the tables, then refreshes the tab lists
    /// through UpdateBottomView.
    /// </summary>
    public void RefreshUI()
    {
        naviLab.text = TableManager.LangTable.GetLang(LangKey.UIHero_MenKePeiYang);
        ruleLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_JiaoBiaoLabel, LangTable.TitleAn);

        heroConfig = TableManager.HeroTable.GetHeroInfoOnId(heroData.HeroID);
        // The hero model is loaded only while heroObj has exactly two children. Once OnResLoaded
        // adds the clone the count is three, so later refreshes do not load it again.
        if (heroObj.transform.childCount == 2)
        {
            MainGame.Singleton.StartCoroutine(ResourceManager.Instance.LoadResourceAsync(heroConfig.Icon1, null, OnResLoaded, true, 0f));
        }
        heroBg.StartCorTexture(heroConfig.HeroBg);
        RankConfig rankconfig = TableManager.RankTabel.GetRankOnRankId(heroData.RankID);
        // A hero with a skin set clears the base portrait sprite.
        if (_instance.heroData.SkinID > 0)
        {
            hero.spriteName = string.Empty;
        }
        moneyLab.text = PropStatic.userInfo.Money.ToString();
        heroName.text = TableManager.LangTable.GetLang(heroConfig.Name);
        // At the rank's HeroMaxLv, the label and the button sprite switch to their ShengJue
        // variants; OnUpLvBtn makes the same check.
        upLevelLab.text = heroData.Level >= rankconfig.HeroMaxLv ? Language(LangKey.UIHero_ShengJue) : Language(LangKey.UIHero_ShengJi);
        rankRed.enabled = heroData.ShowRankRed();
        // The cost is the table exp for ten levels or one level minus current Exp; for example,
        // 500 needed with 120 held shows 380.
        if (upLv10)
        {
            ulong needMoney = TableManager.HeroExpTable.GetExpOnLv10(heroData.Level) - heroData.Exp;
            upDemandLab.text = Language(LangKey.UIHero_UpLvNeedMoney) + needMoney;
        }
        else
        {
            ulong needMoney = TableManager.HeroExpTable.GetExpOnLv(heroData.Level) - heroData.Exp;
            upDemandLab.text = Language(LangKey.UIHero_UpLvNeedMoney) + needMoney;
        }
        // While the UpHeroLv animation runs (isUpLv), the slider is left to it. Otherwise it shows
        // Exp over the level's requirement, so 50 of 200 gives 0.25.
        if (!isUpLv)
        {
            ulong exp = TableManager.HeroExpTable.GetExpOnLv(heroData.Level);
            double data = (double)heroData.Exp / (double)exp;
            upDemand.value = (float)data;
        }
        levelLab.text = Language(LangKey.UIHero_DengJi) + "  " + heroData.Level;
        specialtyLab.text = Language(LangKey.UIHero_TeChang) + "  " + Language(heroConfig.Type);
        attributesLab.text = Language(LangKey.UIHero_ShuXing) + "  " + heroData.totalProperty;
        attackLab.text = Language(LangKey.UIHero_WuLi) + "  " + heroData.Attack;
        intelLab.text = Language(LangKey.UIHero_ZhiLi) + "  " + heroData.Intelligence;
        policyLab.text = Language(LangKey.UIHero_ZhengZhi) + "  " + heroData.Policy;
        charmLab.text = Language(LangKey.UIHero_MeiLi) + "  " + heroData.Charm;
        upLvBtn.normalSprite = heroData.Level >= rankconfig.HeroMaxLv ? "anniu_2" : "anniu_1";
        UpdateBottomView(heroData);
    }
    /// <summary>
    /// Shortcut for a LangTable lookup, also used by the nested classes through _instance.
    /// </summary>
    public string Language(int key)
    {
        return TableManager.LangTable.GetLang(key);
    }

    /// <summary>
    /// Red dots of tabs 1, 2 and 3, assigned in AddToggle.
    /// </summary>
    private UISprite quaRed;
    private UISprite skillRed;
    private UISprite haloRed;
    /// <summary>
    /// Rebuilds the tab buttons and initialises all panels. Tabs are 1 quality, 2 skill, 3 halo and
    /// 4 skin; with halos the order is 1, 2, 3, 4, without them 1, 2, 4. The halo panel is hidden
    /// first and only activated and filled when the hero has halos.
    /// </summary>
    public void AddBottomView(HeroData heroData)
    {
        NGUITools.DestroyChildren(btnGrid.gameObject.transform);
        HaloContainer.SetActive(false);
        toggleList.Clear();
        // 添加
        int toggleCount = heroData.Halo.Count > 0 ? 3 : 2;
        for (int i = 0; i < toggleCount; i++)
        {
            if (toggleCount == 3 && i == 2)
            {
                AddToggle(3);
            }
            else
            {
                AddToggle(i + 1);
            }
        }
        AddToggle(4);
        btnGrid.Reposition();

        // 添加资质
        qualityView.InitQualityView(QualityContainer, heroData);
        skillView.InitSkillView(SkillContainer, heroData);
        skinView.InitSkinView(SkinContainer);//皮肤界面

        // 添加光环
        if (toggleCount == 3)
        {
            HaloContainer.SetActive(true);
            haloView.InitHaloView(HaloContainer, heroData.Halo);
        }
    }
    /// <summary>
    /// Refreshes list contents without recreating tabs, using the same halo test as AddBottomView,
    /// then sets the quality and skill red dots. quaRed and skillRed come from AddToggle, so
    /// AddBottomView must have run first. The halo dot is not touched here.
    /// </summary>
    public void UpdateBottomView(HeroData heroData)
    {
        int toggleCount = heroData.Halo.Count > 0 ? 3 : 2;
        qualityView.UpdateQuality(heroData);
        skillView.UpdateSkill(heroData);
        if (toggleCount == 3)
        {
            haloView.UpdateHalo(heroData.Halo);
        }
        quaRed.enabled = heroData.ShowQuaRed();
        skillRed.enabled = heroData.ShowSkillRed();
    }

    /// <summary>
    /// Clones the tab template and keeps its red dot by index. It names the tab by index for
    /// OnValueChange and links the matching container through UIToggledObjects, so selecting the
    /// tab shows that panel. Only tab 1 starts active.
    /// </summary>
    private void AddToggle(int indexName)
    {
        GameObject toggle = GameObject.Instantiate(toggleItem);
        toggle.transform.SetParent(btnGrid.gameObject.transform);
        toggle.SetActive(true);
        toggle.transform.localScale = Vector3.one;
        toggle.transform.localPosition = Vector3.zero;

        UILabel lab = UnityUtil.FindChild(toggle.transform, "togLab1").GetComponent<UILabel>();
        UIToggle tog = toggle.GetComponent<UIToggle>();
        UISprite red = UnityUtil.FindChild(toggle.transform, "togRed").GetComponent<UISprite>();
        if (indexName == 1)
        {
            quaRed = red;
        }
        else if (indexName == 2)
        {
            skillRed = red;
        }
        else if (indexName == 3)
        {
            haloRed = red;
            haloRed.enabled = false;
        }

        // All tabs share group 2, so selecting one deselects the others, and OnValueChange finds
        // the active tab by this group.
        tog.group = 2;

        UIToggledObjects toggleObj = toggle.GetComponent<UIToggledObjects>();
        // This name string is the key OnValueChange compares.
        tog.name = indexName.ToString();
        tog.onChange.Add(new EventDelegate(OnValueChange));
        switch (indexName)
        {
            case 1:
                toggleObj.activate.Add(QualityContainer);
                lab.text = Language(LangKey.UIHero_ZiZhi);
                tog.startsActive = true;
                break;
            case 2:
                toggleObj.activate.Add(SkillContainer);
                lab.text = Language(LangKey.UIHero_JiNeng);
                tog.startsActive = false;
                break;
            case 3:
                toggleObj.activate.Add(HaloContainer);
                lab.text = Language(LangKey.UIHero_GuangHuan);
                tog.startsActive = false;
                break;
            case 4:
                toggleObj.activate.Add(SkinContainer);
                lab.text = Language(LangKey.UIHero_PiFu);
                tog.startsActive = false;
                break;
            default:
                break;
        }
        toggleList.Add(toggle);
    }


    /// <summary>
    /// Recolors every tab label: the active tab of group 2 gets the first color and all others get
    /// the second. Does nothing if no tab is active.
    /// </summary>
    public void OnValueChange()
    {
        UIToggle tog = UIToggle.GetActiveToggle(2);
        if (tog != null)
        {
            for (int i = 0; i < toggleList.Count; i++)
            {
                GameObject obj = toggleList[i];
                UIToggle toggle = obj.GetComponent<UIToggle>();
                UILabel lab = UnityUtil.FindChild(obj.transform, "togLab1").GetComponent<UILabel>();
                if (toggle.name == tog.name)
                {
                    Color color;
                    ColorUtility.TryParseHtmlString("#151b24", out color);
                    lab.color = color;
                }
                else
                {
                    Color color;
                    ColorUtility.TryParseHtmlString("#9c9062", out color);
                    lab.color = color;
                }
            }
        }
    }

    /// <summary>
    /// Subscribes to UI property notifications, which deliver the server replies to
    /// OnPropertyNetChanged, and binds the five buttons by child name.
    /// </summary>
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, new PropertyNotifyManager.OnPropertyChanged(OnPropertyNetChanged));
        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("upLvBtn", OnUpLvBtn);
        AddChildMouseClickEvent("upLv10Btn", OnupLv10Btn);
        AddChildMouseClickEvent("showBtn", OnupShowBtn);
        AddChildMouseClickEvent("ruleBtn", OnRuleBtn);
    }

    /// <summary>
    /// Animates the slider from start to end over reduceTime real seconds, then sets it to left and
    /// clears isUpLv so RefreshUI drives the bar again. It waits one frame first, and
    /// realtimeSinceStartup keeps the timing independent of time scale. Start 0 and end 0.25 fill a
    /// quarter of the bar in 0.3 s.
    /// </summary>
    private IEnumerator UpHeroLv(float start, float end, UISlider slider, float left)
    {
        yield return null;
        float beginTime = Time.realtimeSinceStartup;
        float diffTime = (Time.realtimeSinceStartup - beginTime) / reduceTime;
        while (diffTime <= 1)
        {
            slider.value = Mathf.Lerp(start, end, diffTime);
            yield return null;
            diffTime = (Time.realtimeSinceStartup - beginTime) / reduceTime;
        }
        slider.value = left;
        isUpLv = false;
    }
    /// <summary>
    /// Polls each frame until the level-up sprite animation stops, then hides it.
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

    /// <summary>
    /// Stops sounds, re-enables the hero list's scrolling if that list exists, and destroys this
    /// window.
    /// </summary>
    public void OnBackBtn(System.Object sender, EventArgs e)
    {
        SoundManage.Instance.EndSound();
        if (UI_HeroList.GetInstance() != null)
        {
            UI_HeroList.GetInstance().ScrollView.enabled = true;
        }
        UI_HeroView.Cleanup();
    }
    /// <summary>
    /// At the rank's level cap, it opens the rank-up alert while Rank is below 6, and otherwise
    /// shows a HUD with text 737. Below the cap it records OldHeroLv, disables the button until the
    /// reply, and requests Level + 10 or Level + 1 as a ushort; level 23 asks for 33 or 24.
    /// </summary>
    public void OnUpLvBtn(System.Object sender, EventArgs e)
    {
        RankConfig rank = TableManager.RankTabel.GetRankOnRankId(heroData.RankID);
        if (heroData.Level >= rank.HeroMaxLv)
        {
            if (rank.Rank < 6)
            {
                UI_HeroRankUpAlert.LoadSelf(heroData).ShowWindow();
            }
            else
            {
                UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(737), 1.5f, true);
            }
        }
        else
        {
            OldHeroLv = heroData.Level;
            upLvBtn.isEnabled = false;
            if (upLv10)
            {
                AG_TcpManager.Singleton.SendUpgradeHeroLevel((uint)heroData.HeroID, (ushort)(heroData.Level + 10));
            }
            else
            {
                AG_TcpManager.Singleton.SendUpgradeHeroLevel((uint)heroData.HeroID, (ushort)(heroData.Level + 1));
            }
        }
    }
    /// <summary>
    /// Flips 10-level mode, the check mark and the cost text, using the same cost formula as
    /// RefreshUI.
    /// </summary>
    public void OnupLv10Btn(System.Object sender, EventArgs e)
    {
        upLv10 = !upLv10;
        duigou.enabled = upLv10;
        if (upLv10)
        {
            ulong needMoney = TableManager.HeroExpTable.GetExpOnLv10(heroData.Level) - heroData.Exp;
            upDemandLab.text = Language(LangKey.UIHero_UpLvNeedMoney) + needMoney;
        }
        else
        {
            ulong needMoney = TableManager.HeroExpTable.GetExpOnLv(heroData.Level) - heroData.Exp;
            upDemandLab.text = Language(LangKey.UIHero_UpLvNeedMoney) + needMoney;
        }
    }
    /// <summary>
    /// Opens the attribute alert with the current hero and its config row.
    /// </summary>
    public void OnupShowBtn(System.Object sender, EventArgs e)
    {
        UI_HeroAttributeAlert.LoadSelf(heroData, heroConfig);
    }
    public void OnRuleBtn(System.Object sender, EventArgs e)
    {
        UI_Rule.LoadSelf((int)UI_Rule.RuleType.Hero).ShowWindow();
    }
    public void OnValueChange(System.Object sender, EventArgs e)
    {
        UIToggle tog = UIToggle.GetActiveToggle(2);
    }
    /// <summary>
    /// True from a successful level reply until UpHeroLv ends; RefreshUI does not set the bar
    /// meanwhile.
    /// </summary>
    private bool isUpLv = false;
    /// <summary>
    /// Handles replies to this window's requests. Each case first applies the reply through
    /// PropStatic.propHero. On success it reloads heroData from heroDic by the current HeroID,
    /// refreshes, and asks an open hero list to refresh that hero's cell.
    /// </summary>
    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            //请求升级英雄等级返回（SCUpgradeHeroLevelReply）
            case NetworkConfig.Msg_G_UpgradeHeroLevelReply:
                {
                    var reply = (UpgradeHeroLevelReply)eventObj;
                    // Result 0 is success; the button is re-enabled afterwards for any result.
                    uint result = PropStatic.propHero.UpgradeHeroLevel(ref reply);

                    if (result == 0)
                    {
                        int heroID = heroData.HeroID;
                        heroData = PropStatic.propHero.heroDic[heroID];
                        isUpLv = true;
                        // Fraction of the new level's exp, taken before the animation starts; Exp
                        // 30 of 120 gives 0.25.
                        float heroexp = (float)heroData.Exp / (float)TableManager.HeroExpTable.GetExpOnLv(heroData.Level);
                        // The effect plays only if the level actually rose above the level saved
                        // when the request was sent.
                        if (heroData.Level > OldHeroLv)
                        {
                            BitAttack.gameObject.SetActive(true);
                            BitAttack.ResetToBeginning();
                            bitCo = MainGame.Singleton.StartCoroutine(CheckBit());
                        }
                        SoundManage.Instance.PlaySound("Audio/Other/shengji.mp3", false, (int)SoundType.effect, 0);
                        // With Exp 0 after levelling, the bar fills completely and UpHeroLv then
                        // sets it to heroexp, which is 0 here. Otherwise the bar fills from 0 to
                        // heroexp.
                        if (heroData.Exp == 0)
                        {
                            MainGame.Singleton.StartCoroutine(UpHeroLv(0f, 1.0f, upDemand, heroexp));
                        }
                        else
                        {
                            MainGame.Singleton.StartCoroutine(UpHeroLv(0f, heroexp, upDemand, heroexp));
                        }
                        // RefreshUI runs while isUpLv is true, so it leaves the slider to the
                        // coroutine.
                        RefreshUI();
                        if (UI_HeroList.GetInstance() != null)
                        {
                            UI_HeroList.GetInstance().RefreshHeroCell(heroID);
                        }
                    }
                    upLvBtn.isEnabled = true;
                }
                break;
            //请求升级英雄品阶返回（SCUpgradeHeroRankReply）
            case NetworkConfig.Msg_G_UpgradeHeroRankReply:
                {
                    var reply = (UpgradeHeroRankReply)eventObj;
                    // The old rank is read before the reply is applied, so the success window
                    // receives the rank from before the upgrade.
                    int rankID = heroData.RankID;
                    uint result = PropStatic.propHero.UpgradeHeroRank(ref reply);
                    if (result == 0)
                    {
                        int heroID = heroData.HeroID;
                        HeroData data = PropStatic.propHero.heroDic[heroID];
                        heroData = data;
                        RefreshUI();
                        // The rank-up alert is closed before the success window opens.
                        UI_HeroRankUpAlert.Cleanup();
                        UI_HeroRankSuccess.LoadSelf(rankID, heroData, (int)reply.QuaExp).ShowWindow();
                        if (UI_HeroList.GetInstance() != null)
                        {
                            UI_HeroList.GetInstance().RefreshHeroCell(heroID);
                        }
                    }
                }
                break;
            //请求升级英雄技能返回（SCUpgradeHeroSkillReply）
            case NetworkConfig.Msg_G_UpgradeHeroSkillReply:
                {
                    var reply = (UpgradeHeroSkillReply)eventObj;
                    uint result = PropStatic.propHero.UpgradeHeroSkill(ref reply);
                    if (result == 0)
                    {
                        int heroID = heroData.HeroID;
                        heroData = PropStatic.propHero.heroDic[heroID];
                        RefreshUI();
                        if (UI_HeroList.GetInstance() != null)
                        {
                            UI_HeroList.GetInstance().RefreshHeroCell(heroData.HeroID);
                        }
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(735), 1.0f);
                    }
                }
                break;
            //请求升级英雄资质返回（SCUpgradeHeroQuaReply）
            case NetworkConfig.Msg_G_UpgradeHeroQuaReply:
                {
                    var reply = (UpgradeHeroQuaReply)eventObj;
                    uint result = PropStatic.propHero.UpgradeHeroQua(ref reply);
                    // Results 0 and 1 are both handled. reply.Result then picks the HUD text and
                    // whether the quality alert gets RefreshSuccess false or true; the level-up
                    // sound plays only in the true case.
                    if (result <= 1)
                    {
                        if (reply.Result == 0)
                        {
                            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(734), 1.5f, true);
                        }
                        else
                        {
                            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(735), 1.0f, true);
                        }

                        int heroID = heroData.HeroID;
                        _instance.heroData = PropStatic.propHero.heroDic[heroID];
                        _instance.RefreshUI();
                        if (UI_HeroQuaUpAlert.GetInstance() != null)
                        {
                            if (reply.Result == 0)
                            {
                                UI_HeroQuaUpAlert.GetInstance().RefreshSuccess(false, heroData);
                            }
                            else
                            {
                                UI_HeroQuaUpAlert.GetInstance().RefreshSuccess(true, heroData);
                                SoundManage.Instance.PlaySound("Audio/Other/shengji.mp3", false, 0, 0);    //升级音效
                            }
                        }
                        if (UI_HeroList.GetInstance() != null)
                        {
                            UI_HeroList.GetInstance().RefreshHeroCell(heroData.HeroID);
                        }
                    }
                }
                break;
            //请求升级英雄光环返回（SCUpgradeHeroHaloReply）
            case NetworkConfig.Msg_G_UpgradeHeroHaloReply:
                {
                    var reply = (UpgradeHeroHaloReply)eventObj;
                    uint result = PropStatic.propHero.UpgradeHeroHalo(ref reply);
                    if (result == 0)
                    {
                        int heroID = heroData.HeroID;
                        heroData = PropStatic.propHero.heroDic[heroID];
                        RefreshUI();
                        if (UI_HeroList.GetInstance() != null)
                        {
                            UI_HeroList.GetInstance().RefreshHeroCell(heroData.HeroID);
                        }
                    }
                    else if (result == 776)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(736), 1.5f, true);
                    }
                }
                break;
            // A successful skin change reloads heroData and calls RefreshUI, which refreshes the
            // quality, skill and halo lists but not the skin list.
            case NetworkConfig.Msg_G_ChangeHeroSkinReply:
                {
                    var cReply = (ChangeHeroSkinReply)eventObj;
                    uint cResult = PropStatic.propHero.ChangeHeroSkin(ref cReply);
                    if (cResult == 0)
                    {
                        int heroID = heroData.HeroID;
                        heroData = PropStatic.propHero.heroDic[heroID];
                        RefreshUI();
                    }
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Stops the effect coroutine, which runs on MainGame and would keep running after the window
    /// is gone. It then clears _instance so LoadSelf creates a new window.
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
