/*
 * Runs the college window, where heroes are placed in learning seats. RequestData hides the window
 * and asks the server for the seat list. The reply reaches OnPropertyNetChanged, which calls
 * InitUI. InitUI runs RefreshUI, which fills the labels and has UpdateHeroDic build the sorted
 * seat list myList. It then runs CreatCollegeGrid, which turns myList into one HeroItemObj per
 * seat, so that order must hold. OnUpdate redraws the seats about once per second. Each seat
 * handles its own clicks and its two-step reward text, whose coroutines are tracked in corList so
 * Cleanup can stop them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_CollegeView : UIWindow
{
    /// <summary>
    /// The one live window. LoadSelf sets it, and Cleanup and OnDestroy clear it; HeroItemObj reads
    /// heroDic and corList through it.
    /// </summary>
    private static UI_CollegeView _instance;

    public UISprite navigation;
    public UILabel naviLab;
    public UISprite background;
    public UISprite backBtn;
    public UILabel seatNumLab;
    public UISprite addSeatBtn;
    public UISprite QuickLearning;
    public UILabel QuickLearningLab;

    public TweenPosition textObjTween;

    public UITexture texture;

    public UIGrid m_grid;
    public GameObject textureObj;

    public UITexture texture1;

    /// <summary>
    /// Heroes offered for empty seats. UpdateHeroDic rebuilds it from the non-exiled heroes, minus
    /// those already seated, and it is passed to the seat picker and to the quick-learning alert.
    /// </summary>
    public Dictionary<int, HeroData> heroDic = new Dictionary<int, HeroData>();

    public UI_CollegeView()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// Stops the pending reward coroutines before destroying the window, because queued ShowReward
    /// calls dereference _instance, which is set to null here. The main background sound is
    /// restored even when no window was open.
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.ClearCoroutine();

            _instance.Destroy(true, true);
            _instance = null;
        }
        UIMain.GetInstance().PlayMainBgSound();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Also clears the static reference when the window is destroyed by a path other than
        // Cleanup, so that LoadSelf builds a new one.
        _instance = null;
    }

    /// <summary>
    /// 获取学院单实例
    /// </summary>
    public static UI_CollegeView GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Stops each non-null tracked coroutine through MainGame.Singleton and then empties the list.
    /// ShowReward also calls it when a reward sequence finishes.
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

    /// <summary>
    /// 打开学院
    /// </summary>
    public static UI_CollegeView LoadSelf()
    {
        // The prefab is loaded only once; later calls return the existing window.
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_CollegeView>("Prefabs/UI/UI_CollegeView.prefab", true);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        navigation = FindChildComponent<UISprite>("navigation");
        naviLab = FindChildComponent<UILabel>("naviLab");
        background = FindChildComponent<UISprite>("background");
        seatNumLab = FindChildComponent<UILabel>("seatNumLab");
        texture = FindChildComponent<UITexture>("texture");
        m_grid = FindChildComponent<UIGrid>("m_grid");
        textureObj = FindChild("textureObj");
        // The tween sits on the same textureObj node that dragging moves. It stays disabled until
        // AddSeatRefresh plays it.
        textObjTween = FindChildComponent<TweenPosition>("textureObj");
        textObjTween.enabled = false;
        texture1 = FindChildComponent<UITexture>("texture1");
        QuickLearning = FindChildComponent<UISprite>("QuickLearning");
        QuickLearningLab = FindChildComponent<UILabel>("QuickLearningLab");
        heroItem = FindChild("heroItem");
        // heroItem is a hidden template that AddHeroItem clones once for each seat.
        heroItem.SetActive(false);
        naviLab.text = TableManager.LangTable.GetLang(LangKey.UI_College_1);
        // Fixed height and offset for the second background texture. Its height also enters the
        // scroll limit used in OnChangJing and AddSeatRefresh.
        texture1.height = 1650;
        texture1.gameObject.transform.localPosition = new Vector3(0, -1393, 0);
    }

    public override void OnShowWindow()
    {
        SoundManage.Instance.PlayBGSound("Audio/xueyuan.mp3");
        base.OnShowWindow();
    }

    /// <summary>
    /// Real-time stamp of the last periodic seat refresh, compared against in OnUpdate.
    /// </summary>
    private float lastTime = TimeWrap.realtimeSinceStartup;
    public override void OnUpdate()
    {
        base.OnUpdate();

        // Throttles seat redraws to about once per second instead of every frame. For example,
        // with lastTime 10.0 and the clock at 11.2, passTime is 1.2, so the seats refresh and
        // lastTime becomes 11.2.
        float passTime = TimeWrap.realtimeSinceStartup - lastTime;
        if (passTime > 1.0f)
        {
            lastTime = TimeWrap.realtimeSinceStartup;
            RefreshSeatUI();
        }
    }

    /// <summary>
    /// 请求数据，加入学院
    /// </summary>
    public void RequestData()
    {
        // The window stays hidden until the Msg_G_GetLearningHeroReply reply leads to InitUI,
        // which shows it again.
        HideWindow();
        AG_TcpManager.Singleton.SendGetLearningHero();
    }

    public void InitUI()
    {
        // RefreshUI must run before CreatCollegeGrid, because the UpdateHeroDic call inside it
        // builds the myList the grid iterates.
        ShowWindow();
        RefreshUI();
        CreatCollegeGrid();
    }

    public void RefreshUI()
    {
        // Every key in learningDic is a seat, free or occupied; LearningHeroCount gives the
        // occupied ones.
        int AllSeatNum = PropStatic.propHero.learningDic.Keys.Count;
        int HeroNum = PropStatic.propHero.LearningHeroCount();

        string str = TableManager.LangTable.GetLang(LangKey.UI_College_18, HeroNum, AllSeatNum);
        seatNumLab.text = str;

        // The quick-learning button and its label show only when there are five or more seats.
        QuickLearning.enabled = AllSeatNum < 5 ? false : true;
        QuickLearningLab.enabled = AllSeatNum < 5 ? false : true;

        // Picks the quick-learning label. With free seats it shows UI_College_28, unless some
        // occupied seat has reached its LearningTime, in which case it shows UI_College_29. With
        // every seat full it shows UI_College_29. For example, 5 seats holding 3 heroes with one
        // finished gives UI_College_29. With no seats the label keeps its previous text.
        if (HeroNum < AllSeatNum)
        {
            QuickLearningLab.text = TableManager.LangTable.GetLang(LangKey.UI_College_28).Replace("\\n", "\n");

            foreach (var item in PropStatic.propHero.learningDic.Keys)
            {
                LearningHeroData learningData = PropStatic.propHero.learningDic[item];
                if (PropStatic.serverTime >= learningData.LearningTime && learningData.HeroID != 0)
                {
                    QuickLearningLab.text = TableManager.LangTable.GetLang(LangKey.UI_College_29).Replace("\\n", "\n");
                }
            }
        }
        else if(HeroNum == AllSeatNum && HeroNum > 0)
        {
            QuickLearningLab.text = QuickLearningLab.text = TableManager.LangTable.GetLang(LangKey.UI_College_29).Replace("\\n", "\n");
        }

        // Runs last so that heroDic matches the seat state just read.
        UpdateHeroDic();
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("addSeatBtn", OnaddSeatBtn);
        AddChildMouseClickEvent("QuickLearning", OnQuickLearning);
        // Dragging either background texture, or any seat item (see AddHeroItem), scrolls
        // textureObj.
        AddChildMouseDragEvent("texture", OnChangJing);
        AddChildMouseDragEvent("texture1", OnChangJing);
    }

    /// <summary>
    /// Moves textureObj vertically by the drag delta and clamps y to 0 at the bottom and to
    /// texture.height + texture1.height - 1136 at the top. For example, texture.height 1000 with
    /// texture1 at 1650 gives a limit of 1514, so y 1500 plus a delta of 50 becomes 1514.
    /// </summary>
    public void OnChangJing(object sender, EventArgs e, Vector2 delta)
    {
        Vector3 pos = textureObj.gameObject.transform.localPosition;
        float y = pos.y + delta.y;

        if (y < 0)
        {
            y = 0;
        }
        if (y > texture.height + texture1.height - 1136)
        {
            y = texture.height + texture1.height - 1136;
        }
        textureObj.transform.localPosition = new Vector3(pos.x, y, pos.z);
    }

    /// <summary>
    /// Dispatches server replies by event type. Each case casts eventObj to the matching reply and
    /// lets PropStatic.propHero apply it; most cases redraw only on Success. The two end replies
    /// are applied to the data here without any redraw.
    /// </summary>
    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.Msg_G_GetLearningHeroReply:
                GameServer_Player_Messages.GetLearningHeroReply getLearningHeroReply = (GameServer_Player_Messages.GetLearningHeroReply)eventObj;
                uint errGetLearnHeroCode = PropStatic.propHero.GetLearningHeroList(ref getLearningHeroReply);
                if (errGetLearnHeroCode == (uint)ErrorCode.Success)
                {
                    // First load: shows the window and builds the grid.
                    InitUI();
                }
                break;
            case NetworkConfig.Msg_G_StartHeroLearningReply:
                GameServer_Player_Messages.StartHeroLearningReply startHeroLearningReply = (GameServer_Player_Messages.StartHeroLearningReply)eventObj;
                uint errStartLearnHeroCode = PropStatic.propHero.StartHeroLeaning(ref startHeroLearningReply);
                if (errStartLearnHeroCode == (uint)ErrorCode.Success)
                {
                    RefreshUI();
                    RefreshSeatUI();
                    // Closes the hero picker that an empty-seat click opened.
                    UI_HeroExiledAlert.Cleanup();
                }
                break;
            case NetworkConfig.Msg_G_EndHeroLearningReply:
                GameServer_Player_Messages.EndHeroLearningReply endHeroLearningReply = (GameServer_Player_Messages.EndHeroLearningReply)eventObj;
                PropStatic.propHero.EndHeroLearing(ref endHeroLearningReply);
                break;
            case NetworkConfig.Msg_G_StartAllHeroLearningReply:
                GameServer_Player_Messages.StartAllHeroLearningReply startAllHeroLearningReply = (GameServer_Player_Messages.StartAllHeroLearningReply)eventObj;
                uint errStartAllCode = PropStatic.propHero.StartAllHeroLearningReply(ref startAllHeroLearningReply);
                if (errStartAllCode == (uint)ErrorCode.Success)
                {
                    RefreshUI();
                    RefreshSeatUI();
                }
                break;
            case NetworkConfig.Msg_G_EndAllHeroLearningReply:
                GameServer_Player_Messages.EndAllHeroLearningReply endAllHeroLearningReply = (GameServer_Player_Messages.EndAllHeroLearningReply)eventObj;
                PropStatic.propHero.EndAllHeroLearningReply(ref endAllHeroLearningReply);
                break;
            case NetworkConfig.Msg_G_AddHeroLearningSeatReply:
                GameServer_Player_Messages.AddHeroLearningSeatReply addHeroLearningSeatReply = (GameServer_Player_Messages.AddHeroLearningSeatReply)eventObj;
                uint errAddHeroLearningSeatCode = PropStatic.propHero.AddHeroLearningSeat(ref addHeroLearningSeatReply);
                if (errAddHeroLearningSeatCode == (uint)ErrorCode.Success)
                {
                    // A new seat rebuilds the whole grid so that it appears, and AddSeatRefresh
                    // then scrolls toward it.
                    InitUI();
                    AddSeatRefresh();
                }
                // Task progress is reported whatever the error code was.
                MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)MainTaskCond.AddHeroLearningSeat, true, 1);
                break;
        }
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// A positive LearningAddCost opens a confirm dialog showing that cost. Confirming sends the
    /// request, whose reply arrives as Msg_G_AddHeroLearningSeatReply. Otherwise a UI_College_30
    /// HUD message is shown for 1.5 seconds.
    /// </summary>
    public void OnaddSeatBtn(object sender, EventArgs e)
    {
        if (PropStatic.propHero.LearningAddCost > 0)
        {
            string str = TableManager.LangTable.GetLang(LangKey.UI_College_19, PropStatic.propHero.LearningAddCost);
            string strEnter = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
            string strCancel = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
            UIMessage.ShowTwo(UIMessageType.AddSeatType, str, strEnter, strCancel, (sss) =>
            {
                AG_TcpManager.Singleton.SendAddHeroLearningSeat();
                return true;
            }, (sss) =>
            {
                return true;
            });
        }
        else
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_College_30), 1.5f, true);
        }
    }

    /// <summary>
    /// Quick learning either collects finished seats or fills the empty ones. If any occupied seat
    /// has reached its LearningTime, or every seat is full, it sends end-all when at least one seat
    /// has finished and shows UI_College_32 otherwise. In every other case it opens
    /// UI_HeroQuickAlert with the free seat IDs.
    /// </summary>
    public void OnQuickLearning(object sender, EventArgs e)
    {
        int AllSeatNum = PropStatic.propHero.learningDic.Keys.Count;
        int HeroNum = PropStatic.propHero.LearningHeroCount();

        bool BackHeroLearning = false;
        int endNum = 0;
        // endNum counts the occupied seats whose LearningTime has passed. For example, 5 seats
        // with 2 finished give endNum 2 and set BackHeroLearning.
        if (HeroNum <= AllSeatNum)
        {
            foreach (var item in PropStatic.propHero.learningDic.Keys)
            {
                LearningHeroData learningData = PropStatic.propHero.learningDic[item];
                if (PropStatic.serverTime >= learningData.LearningTime && learningData.HeroID != 0)
                {
                    BackHeroLearning = true;
                    endNum++;
                }
            }
        }
        // A full college skips the start-all alert even when nothing has finished, and that case
        // falls through to the HUD message.
        if(HeroNum > 0 && HeroNum == AllSeatNum)
        {
            BackHeroLearning = true;
        }
        if (!BackHeroLearning)
        {
            // Learning IDs of the seats with HeroID 0, which are the ones to fill.
            List<ulong> seatIDList = new List<ulong>();

            foreach (var item in PropStatic.propHero.learningDic.Keys)
            {
                LearningHeroData learningData = PropStatic.propHero.learningDic[item];
                if (learningData.HeroID == 0)
                {
                    seatIDList.Add(learningData.LearningID);
                }
            }

            UI_HeroQuickAlert.LoadSelf().ShowAlert(PropStatic.propHero.learningDic.Count, seatIDList, heroDic, (sendHero) =>
            {
                // An empty selection sends nothing.
                if (sendHero.Count > 0)
                {
                    AG_TcpManager.Singleton.SendStartAllHeroLearning(sendHero);
                }
            });
        }
        else
        {
            if(endNum > 0)
            {
                AG_TcpManager.Singleton.SendEndAllHeroLearning();
            }
            else
            {
                UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_College_32), 1.5f, true);
            }
        }
    }

    /// <summary>
    /// Scrolls so that added seats are visible once there are more than four. The target y is half
    /// the seats beyond four, rounded up, times 400, clamped to the same limit as dragging. For
    /// example, 7 seats leave 3 extra, which is odd, so num is 3/2 + 1 = 2 and the target y is 800.
    /// </summary>
    public void AddSeatRefresh()
    {
        if (seatList.Count > 4)
        {
            int num = 0;
            if ((seatList.Count - 4) % 2 == 1)
            {
                num = (seatList.Count - 4) / 2 + 1;
            }
            else
            {
                num = (seatList.Count - 4) / 2;
            }
            // The tween starts from the current scroll position.
            textObjTween.from = textureObj.transform.localPosition;

            float tempNum = num * 400;

            if(tempNum > texture.height + texture1.height - 1136)
            {
                tempNum = texture.height + texture1.height - 1136;
            }
            
            textObjTween.to = new Vector3(0, tempNum);
            textObjTween.PlayForward();
            textObjTween.ResetToBeginning();
        }
    }

    /// <summary>
    /// Refreshes the labels, then starts the reward text on the seat whose LearningID matches the
    /// finished one.
    /// </summary>
    public void EndLearning(GameServer_Player_Messages.HeroLearningEndInfo heroLearningEndInfo)
    {
        RefreshUI();

        foreach (var item in seatList)
        {
            if (item.learningData.LearningID == heroLearningEndInfo.LearningID)
            {
                item.EndLearningSeatUI(heroLearningEndInfo);
            }
        }
    }

    /// <summary>
    /// Works like EndLearning for several seats at once: every seat that has a matching LearningID
    /// in the list shows its reward.
    /// </summary>
    public void EndAllLearning(List<GameServer_Player_Messages.HeroLearningEndInfo> heroLearningEndInfoList)
    {
        RefreshUI();

        foreach (var item in seatList)
        {
            foreach (var eItem in heroLearningEndInfoList)
            {
                if (item.learningData.LearningID == eItem.LearningID)
                {
                    item.EndLearningSeatUI(eItem);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds heroDic from the heroes whose Exiled is 0, then removes every hero already sitting
    /// in a seat. It also stores myList, the seats sorted by ascending LearningID, which fixes the
    /// grid order in CreatCollegeGrid.
    /// </summary>
    public void UpdateHeroDic()
    {
        heroDic.Clear();
        foreach (int item in PropStatic.propHero.heroDic.Keys)
        {
            HeroData heroData = PropStatic.propHero.heroDic[item];
            if (heroData.Exiled == 0)
            {
                heroDic.Add(item, heroData);
            }
        }

        myList = new System.Collections.Generic.List<KeyValuePair<ulong, LearningHeroData>>(PropStatic.propHero.learningDic);
        myList.Sort(delegate (KeyValuePair<ulong, LearningHeroData> s1, KeyValuePair<ulong, LearningHeroData> s2)
        {
            return s1.Value.LearningID.CompareTo(s2.Value.LearningID);
        });

        for (int i = 0; i < myList.Count; i++)
        {
            // The ContainsKey check skips seated heroes that are not in heroDic, such as exiled
            // ones.
            if (heroDic.ContainsKey(PropStatic.propHero.learningDic[myList[i].Key].HeroID))
            {
                heroDic.Remove(PropStatic.propHero.learningDic[myList[i].Key].HeroID);
            }
        }
    }


    /// <summary>
    /// Seats sorted by LearningID; UpdateHeroDic sets it and CreatCollegeGrid reads it.
    /// </summary>
    List<KeyValuePair<ulong, LearningHeroData>> myList;
    /// <summary>
    /// Pending ShowReward coroutines, kept so that ClearCoroutine can stop them.
    /// </summary>
    List<Coroutine> corList = new List<Coroutine>();
    /// <summary>
    /// Per-seat view. It binds one cloned item to a LearningHeroData, reacts to clicks on it and
    /// runs the two-step reward text when learning ends.
    /// </summary>
    public class HeroItemObj
    {
        public UISprite backIcon;
        public UISprite pad;
        public ShowNetImage itemIcon;
        GameObject itemObj;
        public UILabel timeLab;
        public LearningHeroData learningData;

        GameServer_Player_Messages.HeroLearningEndInfo LearningEndInfo;
        /// <summary>
        /// Reward step counter: 2 shows the first line, 1 the second, and 0 ends the sequence.
        /// </summary>
        int rewardCount = 2;
        /// <summary>
        /// 初始化item
        /// </summary>
        public void InitItem(GameObject obj, LearningHeroData learningheroData)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            pad = UnityUtil.FindChild(obj.transform, "pad").GetComponent<UISprite>();
            backIcon = UnityUtil.FindChild(obj.transform, "backIcon").GetComponent<UISprite>();
            itemIcon = UnityUtil.FindChild(obj.transform, "itemIcon").GetComponent<ShowNetImage>();
            timeLab = UnityUtil.FindChild(obj.transform, "timeLab").GetComponent<UILabel>();
            learningData = learningheroData;
            itemObj = obj;
            // A click on an empty seat opens the hero picker with the window's available heroes. A
            // click on an occupied seat whose LearningTime has passed asks the server to end it. A
            // seat still learning ignores the click.
            AddMouseClickEvent(itemObj,(debugObj,debugArgs)=> 
            {
                if (learningData.HeroID == 0)
                {
                    UI_HeroExiledAlert.LoadSelf(HeroChooseAlertType.college, (int)learningData.LearningID, UI_CollegeView._instance.heroDic)
                        .ShowWindow();
                }
                else if (PropStatic.serverTime >= learningData.LearningTime)
                {
                    AG_TcpManager.Singleton.SendEndHeroLearning((uint)learningData.LearningID, (uint)learningData.HeroID);
                }
            });
            RefreshSeatUI();
        }

        /// <summary>
        /// Restarts the reward sequence from step 2.
        /// </summary>
        public void EndLearningSeatUI(GameServer_Player_Messages.HeroLearningEndInfo heroLearningEndInfo)
        {
            LearningEndInfo = heroLearningEndInfo;
            rewardCount = 2;
            ShowReward();
        }

        /// <summary>
        /// Called once directly, then re-invoked a second later each time. For example, counter 2
        /// shows UI_College_13 with QuaExp and becomes 1. A second later it shows UI_College_14
        /// with SkillExp and becomes 0. A second after that it stops the coroutines and redraws the
        /// seat.
        /// </summary>
        public void ShowReward()
        {
            if (rewardCount > 0)
            {
                if (rewardCount == 2)
                {
                    string tempStr = $"{TableManager.LangTable.GetLang(LangKey.UI_College_13)} +{LearningEndInfo.QuaExp}";
                    UI_ShowTextHUD.LoadSelf().InitShowText(tempStr, 2.0f, itemObj);
                }
                else if (rewardCount == 1)
                {
                    string tempStr = $"{TableManager.LangTable.GetLang(LangKey.UI_College_14)} +{LearningEndInfo.SkillExp}";
                    UI_ShowTextHUD.LoadSelf().InitShowText(tempStr, 2.0f, itemObj);
                }
                // The new coroutine is tracked so that ClearCoroutine and Cleanup can stop it.
                Coroutine tempCor = UI_CollegeView._instance.Invoke(ShowReward, 1.0f);
                UI_CollegeView._instance.corList.Add(tempCor);
            }
            else
            {
                rewardCount = 2;
                // This stops every tracked coroutine, including those of other seats.
                UI_CollegeView._instance.ClearCoroutine();
                RefreshSeatUI();
            }
            rewardCount--;
        }

        /// <summary>
        /// A seat has three states. An empty seat (HeroID 0) clears and hides the icon and shows
        /// UI_College_31. A finished seat (serverTime at or past LearningTime) shows the hero icon
        /// and UI_College_20. A seat still learning shows the icon and UI_College_17 with the
        /// remaining time.
        /// </summary>
        public void RefreshSeatUI()
        {
            if (learningData.HeroID == 0)
            {
                itemIcon.StartCorTexture(string.Empty);
                itemIcon.gameObject.SetActive(false);
                pad.gameObject.SetActive(false);
                timeLab.text = TableManager.LangTable.GetLang(LangKey.UI_College_31);
            }
            else
            {
                if (PropStatic.serverTime >= learningData.LearningTime)
                {
                    // The HeroID must exist in TableManager.HeroTable.heroDic, or the indexer
                    // throws.
                    HeroConfig heroConfig = TableManager.HeroTable.heroDic[learningData.HeroID];
                    itemIcon.StartCorTexture(heroConfig.Icon2);
                    itemIcon.gameObject.SetActive(true);
                    pad.gameObject.SetActive(true);
                    ulong passTime = learningData.LearningTime - PropStatic.serverTime;
                    timeLab.text = TableManager.LangTable.GetLang(LangKey.UI_College_20);
                }
                else
                {
                    //update icon
                    HeroConfig heroConfig = TableManager.HeroTable.heroDic[learningData.HeroID];
                    itemIcon.StartCorTexture(heroConfig.Icon2);
                    itemIcon.gameObject.SetActive(true);
                    pad.gameObject.SetActive(true);
                    //结束时间
                    timeLab.text = TableManager.LangTable.GetLang(LangKey.UI_College_17, PropStatic.GetDiffTimeStr(learningData.LearningTime));
                }
            }
        }
    }

    public List<HeroItemObj> heroItemObjs = new List<HeroItemObj>();
    /// <summary>
    /// One HeroItemObj per seat, in grid order. CreatCollegeGrid rebuilds it, and the refresh and
    /// end-learning methods walk it.
    /// </summary>
    public List<HeroItemObj> seatList = new List<HeroItemObj>();

    public GameObject heroItem;
    /// <summary>
    /// Destroys the existing seat items and creates one per entry of myList, so myList must be
    /// current. Reposition then lays out the new children.
    /// </summary>
    public void CreatCollegeGrid()
    {
        NGUITools.DestroyChildren(m_grid.gameObject.transform);

        seatList.Clear();

        for (int i = 0; i < myList.Count; i++)
        {
            AddHeroItem(PropStatic.propHero.learningDic[myList[i].Key]);
        }
        m_grid.Reposition();
    }

    private void AddHeroItem(LearningHeroData heroData)
    {
        // Clones the hidden heroItem template; InitItem activates the clone and resets its
        // transform.
        GameObject itemObj = UnityEngine.Object.Instantiate(heroItem) as GameObject;
        itemObj.transform.SetParent(m_grid.gameObject.transform);
        HeroItemObj heroItemObj = new HeroItemObj();
        heroItemObj.InitItem(itemObj, heroData);
        // Dragging a seat scrolls the view the same way dragging the backgrounds does.
        AddMouseDragEvent(itemObj, OnChangJing);
        seatList.Add(heroItemObj);
    }

    /// <summary>
    /// Called from OnUpdate and after the start replies; it does nothing when there are no seats.
    /// </summary>
    private void RefreshSeatUI()
    {
        if (seatList.Count > 0)
        {
            foreach (var item in seatList)
            {
                item.RefreshSeatUI();
            }
        }
    }
}
