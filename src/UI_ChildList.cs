/*
 * Lists the player's children and trains them. The window shows a grid of child cells and a detail
 * panel for the selected child with its mother, name, level, four attributes, an experience bar,
 * vitality pips and a recovery countdown. RequestSend hides the window and asks for all children;
 * UpdateRefreshData then stores the list, picks the selected index and rebuilds the cells and the
 * panel through InitUI, UpdateEnergy and RefreshUI. Before a training request, OnUpLvBtn and
 * OnYellowBtn snapshot the current stats into OldBaby and oldBabys. TrainChildRefresh and
 * RefreshCellUI compare the new data with those snapshots to animate level-ups and attribute
 * gains. The single window is kept in the static _instance, which the nested ChildItem reads
 * directly, so cells only work while the window is loaded.
 */
using System;
using System.Collections;

using System.Collections.Generic;


using UnityEngine;





public class UI_ChildList : UIWindow

{

    /// <summary>
    /// The selected child, taken from babyList[childIndex] on every RefreshUI with a non-empty
    /// list; it stays null until then, which OnUpdate checks before reading it.
    /// </summary>
    public ChildrenData babyData;

    /// <summary>
    /// Index into babyList for the selected child; set by UpdateChildIndex and by clicks on a child
    /// cell.
    /// </summary>
    public int childIndex = 0;

    /// <summary>
    /// The one live window; set by LoadSelf, cleared by Cleanup and OnDestroy, and read by
    /// ChildItem and OldAnimationS.
    /// </summary>
    private static UI_ChildList _instance;

    public UILabel naviLab;

    private UILabel ruleLab;

    public UILabel motherName;//母亲名字

    public UILabel intimacyLab;//亲密度

    public UILabel titleDescLab;

    public UILabel nameLab;

    public UILabel levelLab;//宝宝等级

    public UILabel attributesLab;//属性总数

    public UILabel attackLab;//武力

    public UILabel intelLab;//智力

    public UILabel policyLab;//政治

    public UILabel charmLab;//魅力

    public GameObject AttAnimationObj;

    public UILabel upLevelLab;//升级标签

    public UISprite upLvBtnSp;

    public UIButton upLvBtn;

    public GameObject childShowObj;

    public UISlider upDemand;//经验条

    public UILabel upDemandLab;//经验值

    private ShowNetImage childIcon;

    private UILabel talkLab;


    public UILabel energyLab;


    public UILabel timeLab;//恢复时间文本

    public UIGrid energyGrid;//精力格子

    public GameObject huoli;

    public UIScrollView scrollView;

    public GameObject childItem;

    public UIGrid mGrid;

    public UIPanel btnPanel;

    public UILabel yellowLab, redLab;

    public UISprite yellow, red, btmSp;

    public UILabel bLeftLab, bRightLab;



    /// <summary>
    /// Handle of the CheckBit coroutine so OnDestroy can stop it while the level-up light is still
    /// playing.
    /// </summary>
    private Coroutine bitCo; //升级特效的协程

    private UISpriteAnimation BitAttack;

    /// <summary>
    /// Holds only cells bound to a real child (index 0 or more); empty-seat and add-seat cells are
    /// left out, so UpdateChildItems never refreshes them.
    /// </summary>
    public List<ChildItem> childCells = new List<ChildItem>();

    public List<ChildrenData> babyList = new List<ChildrenData>();

    /// <summary>
    /// Latches after the first call to PlayBabySound, so the voice clip plays at most once per
    /// window instance even when the list is refreshed.
    /// </summary>
    public bool isShow = false;

    /// <summary>
    /// Stats of the selected child captured just before a training request; TrainChildRefresh diffs
    /// the server's new data against it.
    /// </summary>
    public ChildrenData OldBaby = new ChildrenData();

    /// <summary>
    /// Delayed OldAnimationS calls still pending, kept so Cleanup can stop them before the window
    /// is destroyed.
    /// </summary>
    private List<Coroutine> corList = new List<Coroutine>();

    /// <summary>
    /// Set after the countdown-finished refetch is sent, so OnUpdate, which runs every frame, does
    /// not send it again each frame.
    /// </summary>
    private bool timeOP = false;

    /// <summary>
    /// Duration in real seconds of one experience-bar animation in UpHeroLv.
    /// </summary>
    private float reduceTime = 0.3F;
    /// <summary>
    /// Queue of "attribute +N" strings that OldAnimationS shows one at a time, removing each as it
    /// is shown.
    /// </summary>
    private List<string> aStrList = new List<string>();



    /// <summary>
    /// Stats of every child captured before a quick train; RefreshCellUI reads it to mark cells
    /// that levelled up, and TrainChildRefresh empties it afterwards.
    /// </summary>
    public List<ChildrenData> oldBabys = new List<ChildrenData>();

    public UI_ChildList()

    {

       this.WindowLayer = UIManager.LayerID.main;

    }


    /// <summary>
    /// Stops pending text animations, destroys the window and drops the static reference. The
    /// event-hint request is sent even when no window was open.
    /// </summary>
    public static void Cleanup()

    {

        if (_instance != null)

        {

            _instance.ClearCoroutine();

            _instance.Destroy(true, true);

            _instance = null;

        }
        AG_TcpManager.Singleton.SendGetEventHint();
    }



    /// <summary>
    /// Stops each non-null coroutine in corList through MainGame.Singleton, then empties the list
    /// so no stale handles remain.
    /// </summary>
    private void ClearCoroutine()

    {

        for (int i = 0; i < corList.Count; i++)

        {

            if (corList[i] != null)

            {

                MainGame.Singleton.StopCoroutine(corList[i]);

                corList[i] = null;


            }

        }

        corList.Clear();

    }



    public static UI_ChildList GetInstance()

    {

        return _instance;

    }


    /// <summary>
    /// Loads the prefab only when no window exists; later calls return the same instance.
    /// </summary>
    public static UI_ChildList LoadSelf()
    {

        if (_instance == null)
        {


            _instance = UIManager.Singleton.LoadUI<UI_ChildList>("Prefabs/UI/ZiSi/UI_ChildList.prefab", true, false);


        }


        return _instance;

    }


    /// <summary>
    /// Binds the widgets by child name and sets the static header and rule texts. The huoli and
    /// childItem objects are templates; they are hidden here so that only their instantiated copies
    /// appear in the grids.
    /// </summary>
    public override void OnInit()
    {

        this.BitAttack = this.FindChildComponent<UISpriteAnimation>("lightUp");

        // The level-up light stays hidden until TrainChildRefresh shows it and CheckBit hides it
        // again.
        this.BitAttack.gameObject.SetActive(false);

        ruleLab = this.FindChildComponent<UILabel>("ruleLab");
        this.childIcon = this.FindChildComponent<ShowNetImage>("childIcon");
        this.naviLab = this.FindChildComponent<UILabel>("naviLab");

        this.motherName = this.FindChildComponent<UILabel>("motherName");

        this.intimacyLab = this.FindChildComponent<UILabel>("intimacyLab");

        this.titleDescLab = this.FindChildComponent<UILabel>("titleDescLab");

        this.nameLab = this.FindChildComponent<UILabel>("nameLab");

        this.levelLab = this.FindChildComponent<UILabel>("levelLab");

        this.attributesLab = this.FindChildComponent<UILabel>("attributesLab");

        this.attackLab = this.FindChildComponent<UILabel>("attackLab");

        this.intelLab = this.FindChildComponent<UILabel>("intelLab");

        this.policyLab = this.FindChildComponent<UILabel>("policyLab");

        this.charmLab = this.FindChildComponent<UILabel>("charmLab");

        this.AttAnimationObj = this.FindChild("AttAnimationObj");

        this.upLevelLab = this.FindChildComponent<UILabel>("upLevelLab");

        this.upLvBtnSp = this.FindChildComponent<UISprite>("upLvBtn");

        this.upLvBtn = this.FindChildComponent<UIButton>("upLvBtn");

        this.upDemand = this.FindChildComponent<UISlider>("upDemand");

        this.upDemandLab = this.FindChildComponent<UILabel>("upDemandLab");

        this.energyLab = this.FindChildComponent<UILabel>("energyLab");

        this.timeLab = this.FindChildComponent<UILabel>("timeLab");

        this.talkLab= this.FindChildComponent<UILabel>("talkLab");

        this.energyGrid = this.FindChildComponent<UIGrid>("energyGrid");

       

        this.huoli = this.FindChild("huoli");
        huoli.SetActive(false);

        this.childShowObj = this.FindChild("childShowObj");

        this.scrollView = this.FindChildComponent<UIScrollView>("scrollView");

        this.childItem = this.FindChild("childItem");

        childItem.SetActive(false);

        this.mGrid = this.FindChildComponent<UIGrid>("mGrid");

        this.btnPanel = this.FindChildComponent<UIPanel>("btnPanel");

        this.yellowLab = this.FindChildComponent<UILabel>("yellowLab");
        this.redLab = this.FindChildComponent<UILabel>("redLab");

        this.yellow = this.FindChildComponent<UISprite>("yellow");
        this.red = this.FindChildComponent<UISprite>("red");


        this.btmSp = this.FindChildComponent<UISprite>("btmSp");

        this.bLeftLab = this.FindChildComponent<UILabel>("bLeftLab");
        this.bRightLab = this.FindChildComponent<UILabel>("bRightLab");

        naviLab.text = TableManager.LangTable.GetLang(LangKey.UIChild_MyChild);
        ruleLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_JiaoBiaoLabel, LangTable.TitleAn);
    }

    /// <summary>
    /// 光柱消失的协程
    /// </summary>
    /// <returns></returns>
    private IEnumerator CheckBit()
    {
        // Polls once per frame until the sprite animation stops playing, then hides it and ends;
        // TrainChildRefresh starts this coroutine and stores it in bitCo.
        while (true)
        {
            if (!this.BitAttack.isPlaying)
            {
                this.BitAttack.gameObject.SetActive(false);
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Stops the light-column coroutine first, because it touches BitAttack and would otherwise
    /// keep running after the window is gone.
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

    /// <summary>
    /// The window stays hidden until UpdateRefreshData receives a list and calls ShowWindow.
    /// </summary>
    public void RequestSend()//初次发送
    {
        HideWindow();
        AG_TcpManager.Singleton.SendGetPlayerAllBabyChild();
    }


    /// <summary>
    /// Order matters: childIndex must be chosen before PlayBabySound and InitUI, because both read
    /// babyList[childIndex].
    /// </summary>
    public void UpdateRefreshData(List<ChildrenData> babyList)
    {
        ShowWindow();

        this.babyList = babyList;

        UpdateChildIndex();

        PlayBabySound();

        InitUI();
    }
    /// <summary>
    /// Resets the selection and the scroll position, then picks a child to focus on and scrolls so
    /// that child is visible.
    /// </summary>
    public void UpdateChildIndex()//更新小孩位置
    {
        childIndex = 0;
        scrollView.ResetPosition();
        if (babyList.Count > 0)
        {

            int canTrain = babyList.FindIndex(children => children.TimesAvailable > 0);//活力大于0的孩子   

            int lvMax = babyList.FindIndex(children => children.Level == children.LevelLimit); //玩家对孩子的等级限制===孩子的满级状态；

            int badyName = babyList.FindIndex(children => children.Name == null); //还没有起名字的孩子

            // Priority is: first unnamed child, else first child at its level cap, else first
            // child with vitality left, else 0. Example: [A named with no vitality, B named at its
            // cap, C unnamed] gives index 2 (C), even though B also qualifies.
            childIndex = badyName >= 0 ? badyName : lvMax >= 0 ? lvMax : canTrain >= 0 ? canTrain : 0;


            // Indexes 0–4 fit without scrolling. For a higher index, the panel springs down
            // (index−4) rows at strength 8; for example, index 7 with a cell height of 150 moves
            // it to y = 450.
            if (childIndex > 4)//如果第一次打开显示的是五个以下就不调用
            {

                float hegith = mGrid.cellHeight;


                SpringPanel spring = SpringPanel.Begin(scrollView.gameObject, new Vector3(0, hegith * (childIndex - 4), 0), 8);
            }


        }
    }



    /// <summary>
    /// Plays one clip for the selected child. Below level 5 it uses the first path; from level 5 it
    /// uses one path for Sex 0 and another for any other Sex.
    /// </summary>
    public void PlayBabySound()
    {
        if (!isShow)
        {
            isShow = true;

            if (babyList.Count > 0)
            {
                ChildrenData child = babyList[childIndex];

                string path = "Audio/Other/yinger.mp3";

                if (child.Level >= 5)
                {
                    path = child.Sex == 0 ? "Audio/Other/xiaonanhai.mp3" : "Audio/Other/xiaonvhai.mp3";

                }
                SoundManage.Instance.PlaySound(path, false, 0, 0);
            }
        }
       
    }



    /// <summary>
    /// Rebuilds the cells first; UpdateEnergy then runs RefreshUI, which fills the panel and
    /// refreshes those new cells, and finally sets the experience bar.
    /// </summary>
    public void InitUI()
    {
        ChreatChildItems();

        this.UpdateEnergy();
    }

    public void RefreshUI()
    {
        // With four or fewer seats, the hint label is shown and the quick-action panel is hidden;
        // from five seats on, the panel replaces the label. Example: a limit of 4 shows the hint,
        // and a limit of 5 shows the buttons.
        this.bLeftLab.enabled= PropStatic.propGirl.ChildSeatLimit > 4 ? false : true;

        btnPanel.gameObject.SetActive(!this.bLeftLab.enabled);

        this.bLeftLab.text = TableManager.LangTable.GetLang(LangKey.UIChild_OpenFastTraining);


        string shuText = $"{babyList.Count}/{PropStatic.propGirl.ChildSeatLimit}";

        this.bRightLab.text = TableManager.LangTable.GetLang(LangKey.UIChild_CurrentSeat, shuText);

       

        // Exactly one of the two quick buttons is visible: quick training (yellow) when any child
        // has vitality left, quick recovery (red) when none has.
        int wei= babyList.FindIndex(chidData => chidData.TimesAvailable > 0);//寻找有活力的孩子

        bool value= wei > -1 ? true : false;//输出结果存储

        this.red.enabled = !value; //用来控制按钮上的 

        yellow.enabled = value;

        redLab.enabled = red.enabled;

        yellowLab.enabled = yellow.enabled;

        string twoshu = TableManager.LangTable.GetLang(LangKey.UIChild_QuickRecovery);//第二个按钮文本

        // The translated text holds a literal backslash-n; it is replaced with a real newline so
        // the button label wraps.
        redLab.text = twoshu.Replace("\\n", "\n");//翻译以后的换行替换

        string oneshu = TableManager.LangTable.GetLang(LangKey.UIChild_QuickTraining);//第一个按钮文本

        yellowLab.text = oneshu.Replace("\\n", "\n");//翻译以后的换行替换



        if (babyList.Count > 0)//有孩子显示孩子
        {
            childShowObj.SetActive(true);

            // babyData is re-read from childIndex on each call, so a cell click that changes
            // childIndex and then calls UpdateEnergy switches the panel to that child.
            babyData = babyList[childIndex];

            GirlData girldata = PropStatic.propGirl.girlDic[babyData.GirlID];

            GirlConfig config = TableManager.GirlTable.dic[(int)babyData.GirlID];

            this.motherName.text = TableManager.LangTable.GetLang(LangKey.UIChild_Mother).Replace("\\n","\n") + TableManager.LangTable.GetLang(config.Name);//母亲名字

            this.intimacyLab.text = TableManager.LangTable.GetLang(398, girldata.Intimacy);//亲密度

            this.titleDescLab.text = TableManager.LangTable.GetLang(LangKey.UIChild_IntimacyAttribute);//家系属性

            // "[u]" is NGUI underline markup on the name; a null name is replaced below with a
            // naming prompt.
            this.nameLab.text = "[u]" + babyData.Name;

            if (babyData.Name == null)//玩家没有传名字的话
            {
                this.nameLab.text = TableManager.LangTable.GetLang(LangKey.UIChild_Name);
            }
            // Starts from the config with key 1 and scans all configs for the one whose Lv equals
            // the child's LevelLimit and whose Sex minus 1 equals the child's Sex. Example: a
            // child with Sex 0 and LevelLimit 10 matches Lv 10, Sex 1. If no config matches, the
            // last one enumerated is used.
            ChildConfig childConfig = TableManager.ChildTable.childDic[1];
            foreach (int i in TableManager.ChildTable.childDic.Keys)
            {
                childConfig = TableManager.ChildTable.childDic[i];
                if (babyData.LevelLimit == childConfig.Lv && babyData.Sex == (childConfig.Sex - 1))
                {
                    break;
                }
            }


            // Children below level 5 use the BabyBust image; level 5 and above use ChildBust.
            if (babyData.Level < 5)
            {
                childIcon.StartCorTexture(childConfig.BabyBust);
            }
            else
            {
                childIcon.StartCorTexture(childConfig.ChildBust);
            }
            if (babyData.Level < 5)
            {
                talkLab.text = TableManager.LangTable.GetLang(9925);
            }
            else {
                // Older children get one random line per ChildID, cached in childTalkDic, so the
                // line stays the same across refreshes instead of changing each time.
                if (!PropStatic.propGirl.childTalkDic.ContainsKey(babyData.ChildID))
                {
                    // The integer Random.Range excludes its upper bound, so the key is 9926, 9927
                    // or 9928.
                    int jun= UnityEngine.Random.Range(9926, 9929);
                    PropStatic.propGirl.childTalkDic[babyData.ChildID] = TableManager.LangTable.GetLang(jun);
                }
                talkLab.text = PropStatic.propGirl.childTalkDic[babyData.ChildID];
            }

            string levelShu = $"{babyData.Level}/{babyData.LevelLimit}";

            string jm= TableManager.LangTable.GetLang(LangKey.UIHero_DengJi);

            this.levelLab.text = $"{jm} {levelShu}";//等级

            // Sum of the four ulong attributes shown as the total.
            ulong totalshu = babyData.Attack + babyData.Intelligence + babyData.Policy + babyData.Charm;

            string sm = TableManager.LangTable.GetLang(LangKey.UIHero_ShuXing);

            this.attributesLab.text =$"{sm} {totalshu}";//属性

            string wl = TableManager.LangTable.GetLang(LangKey.UIHero_WuLi);

            this.attackLab.text = $"{wl} {babyData.Attack}"; //武力

            string zl= TableManager.LangTable.GetLang(LangKey.UIHero_ZhiLi);

            this.intelLab.text = $"{zl} {babyData.Intelligence}"; //智力

            string zz = TableManager.LangTable.GetLang(LangKey.UIHero_ZhengZhi);

            this.policyLab.text = $"{zz} {babyData.Policy}"; //政治

            string ml = TableManager.LangTable.GetLang(LangKey.UIHero_MeiLi);

            this.charmLab.text =$"{ml} {babyData.Charm}"; //魅力

            string sj = TableManager.LangTable.GetLang(LangKey.UIHero_ShengJi);

            upLevelLab.text = sj;//按钮的升级文本

            string jl = TableManager.LangTable.GetLang(LangKey.UIChild_Vitality);

            this.energyLab.text = jl;



            // These button states follow the same cases as OnUpLvBtn. At the cap, the button asks
            // for a name if the child has none, otherwise it offers the exam. Below the cap, an
            // unnamed child must be named first; otherwise the button offers an upgrade when
            // vitality is left, or a restore when it is not.
            if (babyData.Level == babyData.LevelLimit)//孩子到满级了
            {

                this.upLvBtnSp.spriteName = "anniu_2";
                this.upLvBtn.normalSprite = "anniu_2";

                upLevelLab.effectColor = Color.HSVToRGB(0.003921569F, 0.2901961F, 0.9098039F);


                // Even at the cap, an unnamed child gets the naming prompt, because OnUpLvBtn
                // checks the name before the level.
                int shuws = babyData.Name == null ? LangKey.UIChildAlert_GiveTheName : LangKey.UIChild_Exam;

                upLevelLab.text = TableManager.LangTable.GetLang(shuws);


                upDemandLab.text = "Exp: Max";

            }
            else
            {
                // The name check comes before vitality, so an unnamed child shows the naming
                // prompt even when it could train.
                if (babyData.Name == null)//没命名不馆火力大小，强制命名
                {
                    this.upLvBtnSp.spriteName = "anniu_2";
                    this.upLvBtn.normalSprite = "anniu_2";

                    upLevelLab.effectColor = Color.HSVToRGB(0.003921569F, 0.2901961F, 0.9098039F);

                    upLevelLab.text = TableManager.LangTable.GetLang(LangKey.UIChildAlert_GiveTheName);
                }
                else if (babyData.TimesAvailable > 0)//活力足够
                {
                    this.upLvBtnSp.spriteName = "anniu_1";
                    this.upLvBtn.normalSprite = "anniu_1";

                    upLevelLab.text = TableManager.LangTable.GetLang(LangKey.UIHero_ShengJi);
                    upLevelLab.effectColor = Color.HSVToRGB(0.14509805F, 0.34509805F, 0.94509804F);
                }
                else            //活力不足
                {
                    this.upLvBtnSp.spriteName = "anniu_2";
                    this.upLvBtn.normalSprite = "anniu_2";

                    upLevelLab.effectColor = Color.HSVToRGB(0.003921569F, 0.2901961F, 0.9098039F);

                    upLevelLab.text = TableManager.LangTable.GetLang(LangKey.UIChild_Restore);

                }

                // Required experience for the current level comes from the level-up table; the
                // label reads, for example, "Exp:30/120".
                int needEXP = TableManager.ChildLvUpTable.ExpMaxOnLv(babyData.Level);

                upDemandLab.text = "Exp:" + babyData.Exp + "/" + needEXP;
            }


            // Rebuilds the vitality pips and moves the countdown label for the selected child.
            UpEnergyCell();

        }
        else//没孩子隐藏孩子显示



        {

            // With no children, the detail panel is hidden and the texts are blanked; babyData
            // keeps whatever it held before.
            childShowObj.SetActive(false);

          

            upDemand.value = 0;

            upDemandLab.text = string.Empty;
            motherName.text = string.Empty;
            intimacyLab.text = TableManager.LangTable.GetLang(LangKey.UIChild_WuZisi);
            titleDescLab.text = string.Empty;
            talkLab.text = string.Empty;

            
        }


        // Runs last so each cell's selection highlight compares against the babyData set just
        // above.
        UpdateChildItems();

    }

    /// <summary>
    /// RefreshUI runs first because it assigns babyData from childIndex; the bar fill below depends
    /// on that. An empty list returns right after it.
    /// </summary>
    public void UpdateEnergy()//刷新活力值，经验值
    {

        RefreshUI();

        if (babyList.Count == 0)
        {
            return;
        }

        // A child at its cap shows a full bar; otherwise the fill is Exp / required. Example: 30 /
        // 120 = 0.25.
        if (babyData.Level == babyData.LevelLimit)
        {
            upDemand.value = 1;
        }
        else
        {
            int needEXP = TableManager.ChildLvUpTable.ExpMaxOnLv(babyData.Level);

            // The double cast keeps the division fractional; integer division would yield 0 for
            // any partial level.
            double bo = ((double)babyData.Exp / needEXP) * 1.0f;

            upDemand.value = (float)bo;
        }

    }
    /// <summary>

    /// 升级条特效

    /// </summary>

    private IEnumerator UpHeroLv(float start, float end, UISlider slider, float left)

    {

        // Waits one frame before taking the start time, so the first frame's own duration is not
        // counted as progress.
        yield return null;

        // Real time is used, so the animation runs even when Time.timeScale is changed.
        float beginTime = Time.realtimeSinceStartup;

        // Normalised progress from 0 to 1 over reduceTime. Example: 0.15 s into a 0.3 s run gives
        // 0.5, so a slide from 0.8 to 1 shows 0.9.
        float diffTime = (Time.realtimeSinceStartup - beginTime) / reduceTime;

        while (diffTime <= 1)

        {

            slider.value = UnityEngine.Mathf.Lerp(start, end, diffTime);

            yield return null;

            diffTime = (Time.realtimeSinceStartup - beginTime) / reduceTime;

        }

        // The final value is left, not end, so a level-up can fill the bar to 1 and then drop to
        // the new level's fraction.
        slider.value = left;

    }

    /// <summary>
    /// Destroys the old pips and creates one per TimesLimited, filled for the first TimesAvailable.
    /// Example: with a limit of 5 and 2 available, there are two filled and three empty pips.
    /// </summary>
    public void UpEnergyCell()//更新体力

    {
        NGUITools.DestroyChildren(energyGrid.gameObject.transform);

        for (int i = 0; i < babyData.TimesLimited; i++)

        {

            if (babyData.TimesAvailable > i)

            {

                AddHuoLiItem(true);

            }

            else

            {

                AddHuoLiItem(false);

            }

        }

        energyGrid.Reposition();

        // The countdown sits after the last pip, 28 units per pip from x = −220; for example, 5
        // pips put it at −80.
        int wei = -220 + (babyData.TimesLimited * 28);

        timeLab.gameObject.transform.localPosition = new Vector3(wei, 0, 0);

    }


    /// <summary>
    /// Runs every frame and blanks the countdown unless the selected child is below its cap with no
    /// vitality left.
    /// </summary>
    public override void OnUpdate()

    {
        if (babyData == null)
        {
            return;
        }

        timeLab.text = string.Empty;

        if (babyData.Level < babyData.LevelLimit && babyData.TimesAvailable == 0)
        {
            string surplusTime = PropStatic.GetDiffTimeStr(babyData.AvailableTime);
            // An empty or null remaining-time string triggers one full refetch of the children,
            // guarded by timeOP.
            if (string.IsNullOrEmpty(surplusTime))
            {

                if (!timeOP)
                {
                   AG_TcpManager.Singleton.SendGetPlayerAllBabyChild();
                    timeOP = true;
                }
            }
            else {
                string shu = string.Format("({0})", surplusTime);
               timeLab.text = shu;
            }

            

        }

    }
    /// <summary>
    /// Clones the hidden pip template under the energy grid; HuoliItem activates the copy and shows
    /// or hides its filled icon.
    /// </summary>
    public void AddHuoLiItem(bool show)
    {

        GameObject obk = UnityEngine.Object.Instantiate(huoli);

        obk.transform.SetParent(energyGrid.gameObject.transform);

        HuoliItem Items = new HuoliItem();

        Items.InitTimesAvai(obk, show);

    }

    /// <summary>
    /// 培养孩子后刷新的孩子数据
    /// </summary>
    /// <param name="babyList"></param>
    public void TrainChildRefresh(List<ChildrenData> babyList)
    {


        // The new list replaces the old one. childIndex is kept, so babyList[childIndex] is
        // expected to be the same child, which the ChildID check below confirms before any bar
        // animation.
        this.babyList = babyList;
        //说明等级有上升并且增加的经验值是宝宝有上升,满级情况下的经验上升是不会被捕获的
        
        if (babyList.Count > 0)
        {
            babyData = babyList[childIndex];
            // A higher level than the snapshot plays the level-up sound and restarts the light
            // animation, which CheckBit hides when it finishes.
            if (babyData.Level > this.OldBaby.Level)
            {
                SoundManage.Instance.PlaySound("Audio/Other/shengji.mp3", false, 1, 0);

                BitAttack.gameObject.SetActive(true);
                BitAttack.ResetToBeginning();
                this.bitCo = MainGame.Singleton.StartCoroutine(this.CheckBit());
                
            }
        }

        // Animates the bar only when the snapshot belongs to the child now selected.
        if (babyData.ChildID == this.OldBaby.ChildID)
        {

           
           

                if (babyData.Level > this.OldBaby.Level)

                {

                    // Both bar positions are measured against the old level's requirement.
                    int OldMaxEXP = TableManager.ChildLvUpTable.ExpMaxOnLv(this.OldBaby.Level);//获取孩子旧等级满经验值

                    float beginTime = (float)this.OldBaby.Exp / OldMaxEXP;//旧数据的经验百分比

                    // Example: old level 3 at 80/100 starts at 0.8; after reaching level 4 with 20
                    // exp, the bar fills to 1 and then settles at 20/100 = 0.2. At the cap it
                    // settles at 1.
                    float left_slider_base = babyData.Level == babyData.LevelLimit ? 1.0F : ((float)babyData.Exp / OldMaxEXP); //训练孩子变更后预积累的经验。大于经验上限就是100%，否则就是当前经验/原始经验最大值

                    MainGame.Singleton.StartCoroutine(this.UpHeroLv(beginTime, 1, upDemand, left_slider_base)); //进度条逐渐开始充满动画


                    this.aStrList.Clear();

                    ulong lvshu = 0;//每个属性等级数

                    // Keys 9902 to 9905 label the four attributes in the order Attack,
                    // Intelligence, Policy, Charm. A gain is counted only when the new value is
                    // larger, so the ulong subtraction never wraps.
                    for (int i=0;i<4;i++)
                    {
                        int jk = 9902 + i;
                        if (i==0)
                        {
                            lvshu = babyData.Attack > this.OldBaby.Attack ? (babyData.Attack - this.OldBaby.Attack) : 0;
                        }
                        else if (i == 1)
                        {
                            lvshu = babyData.Intelligence > this.OldBaby.Intelligence ? (babyData.Intelligence - this.OldBaby.Intelligence) : 0;
                        }
                        else if (i == 2)
                        {
                            lvshu = babyData.Policy > this.OldBaby.Policy ? (babyData.Policy - this.OldBaby.Policy) : 0;
                        }
                        else if (i == 3)
                        {
                            lvshu= babyData.Charm > this.OldBaby.Charm ? (babyData.Charm - this.OldBaby.Charm) : 0;
                        }
                        if (lvshu>0)
                        {
                            string gfs= $"{TableManager.LangTable.GetLang(jk)} +{lvshu}";
                            this.aStrList.Add(gfs);
                        }
                    }

                    // Starts the chained display of the gains collected above.
                    OldAnimationS();

                }

                else

                {

                    // Without a level change, the bar slides from the old fraction to the new one
                    // and stays there. Example: with a requirement of 100, 40 → 70 slides from 0.4
                    // to 0.7.
                    int ml = TableManager.ChildLvUpTable.ExpMaxOnLv(this.OldBaby.Level);//获取孩子旧等级满经验值

                    float beginTime = (float)this.OldBaby.Exp / ml;  //进度条逐渐开始充满动画

                    float left_slider_base = (float)babyData.Exp / ml;

                    MainGame.Singleton.StartCoroutine(this.UpHeroLv(beginTime, left_slider_base, upDemand, left_slider_base));

                }

            
           

        }



        // RefreshUI does not set the slider in this case, so the running bar animation is not
        // overwritten. The cells it refreshes still see oldBabys, which is emptied only after this
        // call.
        RefreshUI();

        //刷新以后强行把旧孩子数据清空
        _instance.oldBabys.Clear();
    }

    /// <summary>
    /// Shows the first queued gain in yellow markup at AttAnimationObj, then passes itself to
    /// Invoke with 0.3 and records the handle in corList for Cleanup. Each call removes one entry,
    /// so three gains appear at about 0, 0.3 and 0.6 s and the chain stops when the queue is empty.
    /// </summary>
    public void OldAnimationS()
    {
        if (aStrList.Count >0)
        {
            string aft = $"[f8da4c]{aStrList[0]}";

            UI_ShowTextHUD.LoadSelf().InitShowText(aft, 1, AttAnimationObj);
            Coroutine jk= _instance.Invoke(OldAnimationS, 0.3F);

            _instance.corList.Add(jk);
            aStrList.RemoveAt(0);
        }

        
    }



    /// <summary>

    /// 创建孩子格子

    /// </summary>

    public void ChreatChildItems()//有效的孩子格子
    {
        ushort jk = PropStatic.propGirl.ChildSeatLimit;
        NGUITools.DestroyChildren(mGrid.gameObject.transform);

        childCells.Clear();
        // Builds ChildSeatLimit+1 cells from PropStatic.propGirl.childList. Example: a limit of 4
        // with 2 children gives filled, filled, empty, empty, add-seat.
        for (int i = 0; i < PropStatic.propGirl.ChildSeatLimit+1; i++)
        {

            // Type 0 cells keep their list index so RefreshCellUI can read that child later.
            if (i < PropStatic.propGirl.childList.Count)//生成孩子格子数据
            {
                AddChildItem(0, i);
            }

            else if (i == PropStatic.propGirl.ChildSeatLimit)//生成孩子格子+
            {
                // The extra last cell (i equal to the limit) is the add-seat button, marked with
                // index −2.
                AddChildItem(2, -2);

            }
            else //生成孩子空格子
            {
                AddChildItem(1, -1);
            }




          

        }



        // Repositions once after all cells exist, instead of once per cell.
        mGrid.Reposition();

    }

    /// <summary>
    /// Clones the hidden cell template and sets it up for its type; only cells with a real index
    /// are kept for later refreshes.
    /// </summary>
    public void AddChildItem(ushort itemType, int index)//生成item
    {

        GameObject obj = UnityEngine.Object.Instantiate(childItem);

        obj.transform.SetParent(mGrid.gameObject.transform);

        ChildItem cellData = new ChildItem();

        cellData.InitChildItem(obj, itemType, index);

        if (index >= 0)
        {
            childCells.Add(cellData);
        }
    }



    public void UpdateChildItems()//更新格子内容等
    {
        foreach (var item in childCells)
        {
            item.RefreshCellUI();
        }

    }


    /// <summary>

    /// 事件绑定

    /// </summary>

    public override void AttachEvent()

    {
        base.AttachEvent();

        // Buttons are bound by child name, so renaming these objects in the prefab disconnects
        // them.
        this.AddChildMouseClickEvent("backBtn", this.OnBackBtn);//返回

        this.AddChildMouseClickEvent("upLvBtn", this.OnUpLvBtn);//升级

        this.AddChildMouseClickEvent("yellow", this.OnYellowBtn);//小孩快速训练

        this.AddChildMouseClickEvent("red", this.OnRedBtn);//快速恢复

        this.AddChildMouseClickEvent("nameLab", this.OnChangeName);//修改姓名

        this.AddChildMouseClickEvent("ruleBtn", this.OnRuleBtn);


    }
    /// <summary>
    /// Opens the rule window with id 7.
    /// </summary>
    public void OnRuleBtn(object sender, EventArgs e)
    {
        UI_Rule.LoadSelf(7).ShowWindow();
    }

    /// <summary>
    /// Notifies the main window before destroying this one and sending the event-hint request
    /// through Cleanup.
    /// </summary>
    public void OnBackBtn(object sender, EventArgs e)

    {
        UI_NoticeBoot.TriggerNotice(UIMain.GetInstance());
        Cleanup();

    }


    /// <summary>
    /// Only named children can be renamed here; unnamed ones are named through the upgrade button.
    /// </summary>
    public void OnChangeName(object sender, EventArgs e)
    {
        if(babyData.Name!=null)
        {
            UI_ChildCNameAlert.LoadSelf(babyData).ShowWindow();
        }
        

    }

    /// <summary>
    /// Branch order decides the action: an unnamed child opens the naming dialog, a capped child
    /// requests the exam, a child with vitality trains, and otherwise recovery is offered after
    /// confirmation.
    /// </summary>
    public void OnUpLvBtn(object sender, EventArgs e)

    {

        if (babyData.Name == null)//午说明在一级时显示请起名字
        {
            UI_ChildCNameAlert.LoadSelf(babyData).ShowWindow();// 午说明在一级时显示请起名字
        }
        else if (babyData.Level == babyData.LevelLimit)//满级并且名字起了就进查看详情界面
        {
            // Visit 0 sends the exam request; any other value only shows a message.
            if (babyData.Visit == 0)
            {
                AG_TcpManager.Singleton.SendTestChild(babyData.ChildID);
            }
            else
            {
                UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(890), 1.5f);
            }


        }
        else if (babyData.TimesAvailable > 0)
        {
            //直接升级
            TaskAddNum.DailyChild = 1;
            MainTaskRedNoti.TrainChildNum = 1;
            // The snapshot must be taken before SendTrainChild, because TrainChildRefresh diffs
            // the server reply against it.
            OldBaby.ChildID = babyData.ChildID;
            OldBaby.Attack = babyData.Attack;
            OldBaby.Intelligence = babyData.Intelligence;
            OldBaby.Policy = babyData.Policy;
            OldBaby.Charm = babyData.Charm;
            OldBaby.Level = babyData.Level;
            OldBaby.Exp = babyData.Exp;


            // Single training clears TrainChildType; quick training sets it.
            PropStatic.propGirl.TrainChildType = false;
            AG_TcpManager.Singleton.SendTrainChild(babyData.ChildID);
        }
        else
        {
            //弹出操作恢复活力消耗1的确定取消框
            UIMessage.ShowTwo(45, TableManager.LangTable.GetLang(LangKey.UIChild_HuiFuTiLi2, "1"), TableManager.LangTable.GetLang(LangKey.UI_Confirm), TableManager.LangTable.GetLang(LangKey.UI_Cancel), (sss) =>
            {
                // A confirmed restore sends the selected ChildID; the prompt text carries the cost
                // "1".
                AG_TcpManager.Singleton.SendRecoveryChildOperation(babyData.ChildID);
                return true;
            }, (sss) =>
            {
                return true;
            });

        }

    }

    public void OnYellowBtn(object sender, EventArgs e)
    {


        // Both counters are reset and then rebuilt from every child still below its cap. Example:
        // two such children with 2 and 3 vitality give 5.
        TaskAddNum.DailyChild = 0;
        MainTaskRedNoti.TrainChildNum = 0;

        // Each child is copied into a new ChildrenData, not referenced, so later updates to
        // babyList cannot change the snapshot.
        oldBabys.Clear();//不管有没有升级清空数据

        foreach (var item in babyList)
        {
            ChildrenData cData = new ChildrenData();

            cData.ChildID = item.ChildID;
            cData.Attack = item.Attack;
            cData.Intelligence = item.Intelligence;
            cData.Policy = item.Policy;
            cData.Charm = item.Charm;
            cData.Level = item.Level;
            cData.Exp = item.Exp;

            oldBabys.Add(cData);

            if (item.LevelLimit > item.Level)//午有未满级的孩子做活力日常任务 没有做未满级孩子红点提示
            {
                TaskAddNum.DailyChild += item.TimesAvailable;
                MainTaskRedNoti.TrainChildNum += item.TimesAvailable;
            }
        }





        // Sends 0 instead of a ChildID, unlike the single-child call in OnUpLvBtn.
        AG_TcpManager.Singleton.SendTrainChild(0);

        // OldBaby is also filled from the selected child, so TrainChildRefresh can animate its bar
        // and attribute gains as in single training.
        PropStatic.propGirl.TrainChildType = true;
        //选中的标识孩子升级

        OldBaby.ChildID = babyData.ChildID;
        OldBaby.Attack = babyData.Attack;
        OldBaby.Intelligence = babyData.Intelligence;
        OldBaby.Policy = babyData.Policy;
        OldBaby.Charm = babyData.Charm;
        OldBaby.Level = babyData.Level;
        OldBaby.Exp = babyData.Exp;





    }
    public void OnRedBtn(object sender, EventArgs e)
    {

        // Counts children below their cap with no vitality; capped children are skipped. Example:
        // three children at 0 vitality, one of them capped, gives 2.
        int scishu = 0;

        foreach (var item in babyList)
        {
            if (item.TimesAvailable == 0 && item.Level < item.LevelLimit)
            {
                scishu += 1;
            }
        }

        if (scishu > 0)
        {
            //弹出操作恢复活力消耗1的确定取消框

            string gh = TableManager.LangTable.GetLang(LangKey.UIChild_HuiFuTiLi2, scishu);
            //唯一的那个 或 活力为0 乱选一个都可以
            UIMessage.ShowTwo(45, gh, TableManager.LangTable.GetLang(LangKey.UI_Confirm), TableManager.LangTable.GetLang(LangKey.UI_Cancel), (sss) =>
            {
                // A confirmed recovery sends 0 rather than a ChildID, covering every counted child
                // at once.
                AG_TcpManager.Singleton.SendRecoveryChildOperation(0);
                return true;
            }, (sss) =>
            {
                return true;
            });
        }
        else
        {

            // With nothing to recover, only a short message is shown.
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIChild_MeiKePeiYang), 1.5f);
        }
       
    }




    /// <summary>

    /// 活力值item

    /// </summary>

    public class HuoliItem

    {

        private UISprite huoliIcon;

        /// <summary>
        /// Resets the clone's transform under the grid and toggles only its huoliIcon sprite, so
        /// empty pips still show the rest of the item.
        /// </summary>
        public void InitTimesAvai(GameObject obj, bool show)

        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;

            obj.transform.localPosition = Vector3.zero;



            this.huoliIcon = UnityUtil.FindChild(obj.transform, "huoliIcon").GetComponent<UISprite>();

            this.huoliIcon.enabled = show;

        }

    }

    /// <summary>
    /// One grid cell. ItemType 0 shows a child, 1 an empty seat, 2 the add-seat button.
    /// </summary>
    public class ChildItem

    {

        public UISprite Childbg;

        public UISprite shadowSp;//选中特效

        public UILabel nameLab;

        public UILabel gradeLab;

        public UILabel vitalityLab;//活力

        public UISprite marrayTag;

        public UILabel marrayLab;



        public UISprite AddSeat;

        public UILabel seatLabel;

        public GameObject animationObj;

        public GameObject cellObj;

        public ushort ItemType;

        /// <summary>
        /// Index into PropStatic.propGirl.childList for type 0 cells; −1 for empty seats and −2 for
        /// the add-seat cell.
        /// </summary>
        public int IndexPath;


        /// <summary>
        /// Finds the parts, blanks the texts and hides the highlight. Type 1 shows an idle label
        /// and type 2 shows the add-seat icon with a click handler; type 0 content is filled later
        /// by RefreshCellUI.
        /// </summary>
        public void InitChildItem(GameObject obj, ushort itemType, int index)

        {
            obj.SetActive(true);

            obj.transform.localPosition = Vector3.zero;

            obj.transform.localScale = Vector3.one;

            this.animationObj = UnityUtil.FindChild(obj.transform, "animationObj").gameObject;

            this.Childbg = UnityUtil.FindChild(obj.transform, "Childbg").GetComponent<UISprite>();

            this.shadowSp = UnityUtil.FindChild(obj.transform, "shadowSp").GetComponent<UISprite>();

            this.nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();

            this.gradeLab = UnityUtil.FindChild(obj.transform, "gradeLab").GetComponent<UILabel>();


            this.marrayTag = UnityUtil.FindChild(obj.transform, "marrayTag").GetComponent<UISprite>();

            this.marrayLab = UnityUtil.FindChild(obj.transform, "marrayLab").GetComponent<UILabel>();

            this.AddSeat = UnityUtil.FindChild(obj.transform, "AddSeat").GetComponent<UISprite>();

            this.seatLabel = UnityUtil.FindChild(obj.transform, "seatLabel").GetComponent<UILabel>();

            this.vitalityLab = UnityUtil.FindChild(obj.transform, "vitalityLab").GetComponent<UILabel>();

            this.seatLabel.text = TableManager.LangTable.GetLang(956);


            ItemType = itemType;

            IndexPath = index;

            this.cellObj = obj;


            nameLab.text = string.Empty;

            gradeLab.text = string.Empty;

            vitalityLab.text = string.Empty;

            this.shadowSp.enabled = false;



            if (itemType == 1)

            {

                this.Childbg.enabled = true;

                this.AddSeat.enabled = false;

                this.seatLabel.enabled = false;

                this.shadowSp.enabled = false;


                gradeLab.text = TableManager.LangTable.ColorLang(LangKey.UIChild_Idle, LangTable.TextBai);

                this.nameLab.enabled = false;

                this.gradeLab.enabled = true;

                this.vitalityLab.enabled = false;
            }

            else if (itemType == 2)

            {



                this.Childbg.enabled = false;

                this.AddSeat.enabled = true;

                this.seatLabel.enabled = true;

                UIWindow.AddMouseClickEvent(obj, (object sender, EventArgs e) =>

                {
                    // A positive childAddCost opens a confirmation that quotes the cost and then
                    // requests a new seat; zero or less only shows message 600.
                    if (PropStatic.propGirl.childAddCost > 0)
                    {
                       string gft= TableManager.LangTable.GetLang(LangKey.UIChild_ExpansionSeat, PropStatic.propGirl.childAddCost);
                        UIMessage.ShowTwo(4, gft, TableManager.LangTable.GetLang(LangKey.UI_Confirm), TableManager.LangTable.GetLang(LangKey.UI_Cancel), (sss) =>
                        {
                            AG_TcpManager.Singleton.SendAddChildSeat();
                            return true;
                        }, (sss) =>
                        {
                            return true;
                        });
                    }
                    else
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(600), 1.5f);
                    }




                });

            }





        }

        /// <summary>
        /// Reads the child at IndexPath, marks a level-up against oldBabys, colours the texts and
        /// binds the click handler.
        /// </summary>
        public void RefreshCellUI()

        {
         

            ChildrenData data = PropStatic.propGirl.childList[this.IndexPath];

            if (UI_ChildList._instance.oldBabys.Count > 0)
            {
                foreach (var item in UI_ChildList._instance.oldBabys)
                {
                    Debug.Log(item.ChildID);
                    // A snapshot with the same ChildID and a lower level than now means this child
                    // levelled up in the last quick train, so a floating label appears over the
                    // cell.
                    if (item.ChildID == data.ChildID && item.Level < data.Level)
                    {

                        string aft = $"[f8da4c]{TableManager.LangTable.GetLang(45)}";

                        //直接把文本显示到panle上
                        UI_ShowTextHUD.LoadSelf().InitShowText(aft, 0.6F, animationObj);//已升级
                    }
                }
            }
           

            // Filled cells reuse the empty-seat layout, so every part hidden for other types is
            // switched back on here.
            this.Childbg.enabled = true;

            this.AddSeat.enabled = false;

            this.seatLabel.enabled = false;

            this.nameLab.enabled = true;

            this.gradeLab.enabled = true;

            this.vitalityLab.enabled = true;
                       
            // Highlights only the cell whose child matches the selected babyData.
            this.shadowSp.enabled = UI_ChildList._instance.babyData.ChildID == data.ChildID ? true : false;

            string levelSpace = $"{data.Level}/{data.LevelLimit}";//等级

            string vipSpace = $"{data.TimesAvailable}/{data.TimesLimited}";//活力


            // A child at its cap uses one colour and replaces the vitality count with text 210;
            // otherwise the colour depends on Sex 0 versus any other value. Example texts: level
            // "3/10", vitality "2/5".
            if (data.Level == data.LevelLimit)
            {
                nameLab.text = "[8ac52f]" + data.Name;

                gradeLab.text = "[8ac52f]" + TableManager.LangTable.GetLang(140, levelSpace);

                vitalityLab.text = "[8ac52f]" + TableManager.LangTable.GetLang(210);

            }
            else if (data.Sex == 0)
            {
                nameLab.text = "[5b9fbc]" + data.Name;

                gradeLab.text = "[5b9fbc]" + TableManager.LangTable.GetLang(140, levelSpace);

                vitalityLab.text = "[5b9fbc]" + TableManager.LangTable.GetLang(LangKey.UIChild_Vitality) + " " + vipSpace;

            }
            else
            {
                nameLab.text = "[ce473a]" + data.Name;

                gradeLab.text = "[ce473a]" + TableManager.LangTable.GetLang(140, levelSpace);

                vitalityLab.text = "[ce473a]" + TableManager.LangTable.GetLang(LangKey.UIChild_Vitality) + " " + vipSpace;

            }
               


            // An unnamed child shows the naming prompt in place of the empty, colour-prefixed
            // name.
            if (data.Name == null)
            {

                nameLab.text = TableManager.LangTable.GetLang(LangKey.UIChild_PleaseGiveName);

            }

            UIWindow.AddMouseClickEvent(cellObj, delegate (object sender, EventArgs e)
            {

                // Clicking the already selected cell does nothing; another cell sets childIndex
                // and calls UpdateEnergy, which re-reads babyData and refreshes the panel and all
                // cells.
                if (UI_ChildList._instance.childIndex != IndexPath)
                {

                    UI_ChildList._instance.childIndex = IndexPath;//赋值选中第几个
                    UI_ChildList._instance.UpdateEnergy(); //刷新
                }



            });

        }

    }





}
