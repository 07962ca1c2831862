/*
 * Shows the exile-seat screen: a single window that lists each exiled-hero seat as a cloned item
 * in a grid, laid over a tall background that can be dragged up and down. RequestData shows the
 * window and asks the server for the exile list. Server replies arrive through
 * OnPropertyNetChanged, which lets PropStatic.propHero apply them and, when the result is zero,
 * calls RefreshUI to rebuild the seat label and grid. Each rebuild also refills heroDic with owned
 * heroes that are in no seat, and an empty seat's click hands that list to the choose alert.
 * OnUpdate refreshes the timer text of every item about once a second, and buying a seat scrolls
 * the background with a tween.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class UI_HeroExiledView : UIWindow
{
    /// <summary>
    /// The single live window. LoadSelf sets it, and Cleanup or OnDestroy clears it, so the next
    /// LoadSelf loads the prefab again.
    /// </summary>
    private static UI_HeroExiledView _instance;
    /// <summary>
    /// 俳个背景
    /// </summary>
    public UISprite navigation;
    public UISprite background;
    public UISprite backBtn;
    public UISprite naviSp;
    /// <summary>
    /// 放逐席位
    /// </summary>
    public UILabel seatNumLab;
    public UISprite addSeatBtn;
    public TweenPosition textObjTween;
    /// <summary>
    /// 背景1
    /// </summary>
    public GameObject textureObj;
    public UITexture texture;
    public UITexture texture1;
    public UIGrid m_grid;
    public GameObject heroItem;
    private UILabel ruleLab;
    /// <summary>
    /// 规则
    /// </summary>
    private UILabel ruleTitleLab1;
    private UILabel ruleDescLab1;
    private UILabel ruleTitleLab2;
    private UILabel ruleDescLab2;
    private UILabel ruleTitleLab3;
    private UILabel ruleDescLab3;
    private UILabel ruleTitleLab4;
    private UILabel ruleDescLab4;
    /// <summary>
    /// Owned heroes that are in no exile seat. UpdateExiledGird rebuilds it, and an empty seat's
    /// click hands it to the exile alert as the pick list.
    /// </summary>
    public Dictionary<int, HeroData> heroDic = new Dictionary<int, HeroData>();
    /// <summary>
    /// Time of the last timer refresh. OnUpdate compares the current time against it to limit how
    /// often RefreshSeatItemUI runs.
    /// </summary>
    float lastTime = TimeWrap.realtimeSinceStartup;
    /// <summary>
    /// Wrappers for the items now in the grid. The list is cleared together with the grid children
    /// on each rebuild, so the per-second refresh only touches items that still exist.
    /// </summary>
    public List<HeroItemObj> heroItemList = new List<HeroItemObj>();
    public UI_HeroExiledView()
    {
        WindowLayer = UIManager.LayerID.main;
    }
    ///<summary> 清理自己 </summary>  
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }
    public static UI_HeroExiledView GetInstance()
    {
        return _instance;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Clearing the field here as well covers destruction that does not go through Cleanup, so
        // GetInstance returns null once the window has been destroyed.
        _instance = null;
    }
    public static UI_HeroExiledView LoadSelf()
    {
        if (_instance == null)
        {
            ///<remarks>加载后除非场景销毁否则不会清理。设计成单例形式，用到的时候用instance调用。需要每次加载时调用Show和Hide</remarks> 
            _instance = UIManager.Singleton.LoadUI<UI_HeroExiledView>("Prefabs/UI/UI_HeroExiledView.prefab", true, false);
        }
        return _instance;
    }
    public override void OnInit()
    {
        base.OnInit();
        navigation = FindChildComponent<UISprite>("navigation");
        ruleLab = FindChildComponent<UILabel>("ruleLab");
        naviSp = FindChildComponent<UISprite>("naviSp");
        background = FindChildComponent<UISprite>("background");
        seatNumLab = FindChildComponent<UILabel>("seatNumLab");
        m_grid = FindChildComponent<UIGrid>("m_grid");
        heroItem = FindChild("heroItem");
        // The template item stays hidden. AddHeroItem clones it, and InitItem activates each
        // clone.
        heroItem.SetActive(false);

        ruleLab = FindChildComponent<UILabel>("ruleLab");
        ruleTitleLab1 = FindChildComponent<UILabel>("ruleTitleLab1");
        ruleDescLab1 = FindChildComponent<UILabel>("ruleDescLab1");
        ruleTitleLab2 = FindChildComponent<UILabel>("ruleTitleLab2");
        ruleDescLab2 = FindChildComponent<UILabel>("ruleDescLab2");
        ruleTitleLab3 = FindChildComponent<UILabel>("ruleTitleLab3");
        ruleDescLab3 = FindChildComponent<UILabel>("ruleDescLab3");
        ruleTitleLab4 = FindChildComponent<UILabel>("ruleTitleLab4");
        ruleDescLab4 = FindChildComponent<UILabel>("ruleDescLab4");
        textObjTween = FindChildComponent<TweenPosition>("textureObj");
        // The tween stays disabled until AddSeatRefresh sets its endpoints and plays it, so it
        // never moves the background by itself at start.
        textObjTween.enabled = false;
        textureObj = FindChild("textureObj");
        texture1 = FindChildComponent<UITexture>("texture1");
        texture = FindChildComponent<UITexture>("texture");
        ruleLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_JiaoBiaoLabel, LangTable.TitleAn);
        // Starts the lower background at height 1800 with its centre at -(640 + 828) = -1468.
        // UpdateExiledGird resizes and moves it once there are more than 11 seats.
        texture1.height = 1800;
        texture1.gameObject.transform.localPosition = new Vector3(0, -(640 + 828), 0);
        ruleLab.text = TableManager.LangTable.GetLang(83);
        ruleTitleLab1.text = TableManager.LangTable.GetLang(9110);
        ruleDescLab1.text = TableManager.LangTable.GetLang(9111);
        ruleTitleLab2.text = TableManager.LangTable.GetLang(9112);
        string str = TableManager.LangTable.GetLang(9113);
        // The language text holds line breaks as a backslash followed by n. Replacing them turns
        // them into real line breaks in the label.
        ruleDescLab2.text = str.Replace("\\n", "\n");
        ruleTitleLab3.text = TableManager.LangTable.GetLang(9114);
        ruleDescLab3.text = TableManager.LangTable.GetLang(9115);
        ruleTitleLab4.text = TableManager.LangTable.GetLang(9116);
        ruleDescLab4.text = TableManager.LangTable.GetLang(9117);
    }
    public override void OnShowWindow()
    {
        // Switches the background music to the exile track. OnBackBtn switches back to the main
        // music.
        SoundManage.Instance.PlayBGSound("Audio/liufang.mp3");
        base.OnShowWindow();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // Once more than one second has passed since lastTime, resets lastTime and refreshes every
        // item's time text. For example, with lastTime at 10.0, frames at 10.6 and 11.0 do nothing
        // and a frame at 11.2 refreshes.
        float deltaTime = TimeWrap.realtimeSinceStartup - lastTime;
        if (deltaTime > 1)
        {
            lastTime = TimeWrap.realtimeSinceStartup;
            RefreshSeatItemUI();
        }
    }
    /// <summary>
    /// 请求数据
    /// </summary>
    public void RequestData()
    {
        // Shows the window before sending the request, so the RefreshUI triggered by the reply
        // updates a visible window. The reply comes back through OnPropertyNetChanged.
        ShowWindow();
        AG_TcpManager.Singleton.SendGetExiledHero();
    }
    /// <summary>
    /// 刷新UI
    /// </summary>
    public void RefreshUI()
    {
        // The seat count is the number of exile entries, empty ones included. The hero count comes
        // from ExiledHeroCount, and both numbers are inserted into the label text, hero count
        // first.
        int hasSeatNum = PropStatic.propHero.exiledDic.Keys.Count;
        int heroNum = PropStatic.propHero.ExiledHeroCount();
        string tip = TableManager.LangTable.GetLang(591, heroNum, hasSeatNum);
        seatNumLab.text = tip;
        UpdateExiledGird();
    }
    public override void AttachEvent()
    {
        base.AttachEvent();
        // Subscribes to property notifications so that the server replies handled in
        // OnPropertyNetChanged reach this window.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("ruleBtn", OnBackBtn);
        AddChildMouseClickEvent("addSeatBtn", OnaddSeatBtn);
        // Both background textures scroll the same container. AddHeroItem gives each seat item the
        // same drag handler.
        AddChildMouseDragEvent("texture", OnChangJing);
        AddChildMouseDragEvent("texture1", OnChangJing);
    }
    //场景切换
    public void OnChangJing(object sender, EventArgs e, Vector2 delta)
    {
        // Moves the background container up or down by the drag delta, clamped between 0 and
        // texture.height + texture1.height - 1136 + 255. For example, heights 1000 and 1800 give a
        // maximum of 1919, so at y 1900 a drag of +50 stops at 1919.
        var localPos = textureObj.gameObject.transform.localPosition;
        float positionY = localPos.y + delta.y;
        if (positionY < 0)
        {
            positionY = 0;
        }
        if (positionY > (texture.height + texture1.height - 1136) + 255)
        {
            positionY = (texture.height + texture1.height - 1136) + 255;
        }
        textureObj.transform.localPosition = new Vector3(localPos.x, positionY, localPos.z);
    }
    ///<summary>数据改变 </summary>
    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        // Each case casts eventObj to its reply type and lets propHero apply it. The window
        // refreshes only when the returned code is 0; any other code leaves the screen as it is.
        switch (eventType)
        {
            //获取放逐列表返回
            case NetworkConfig.Msg_G_GetExiledHeroReply:
                GameServer_Player_Messages.GetExiledHeroReply getRData = (GameServer_Player_Messages.GetExiledHeroReply)eventObj;
                var getRRet = PropStatic.propHero.GetExiledHeroList(ref getRData);
                if (getRRet == 0)
                {
                    RefreshUI();
                }
                break;
            //放逐英雄返回
            case NetworkConfig.Msg_G_ExileHeroReply:
                GameServer_Player_Messages.ExileHeroReply eRData = (GameServer_Player_Messages.ExileHeroReply)eventObj;
                var eRet = PropStatic.propHero.ExileHero(ref eRData);
                if (eRet == 0)
                {
                    RefreshUI();
                    // After a successful exile, closes the alert in which the hero was chosen.
                    UI_HeroExiledAlert.Cleanup();
                }
                break;
            //召回英雄返回
            case NetworkConfig.Msg_G_RecallHeroReply:
                GameServer_Player_Messages.RecallHeroReply recallRData = (GameServer_Player_Messages.RecallHeroReply)eventObj;
                var recallRet = PropStatic.propHero.RecallHero(ref recallRData);
                if (recallRet == 0)
                {
                    RefreshUI();
                }
                break;
            //增加放逐席位
            case NetworkConfig.Msg_G_AddHeroExileSeatReply:
                GameServer_Player_Messages.AddHeroExileSeatReply addSeatRData = (GameServer_Player_Messages.AddHeroExileSeatReply)eventObj;
                var addRet = PropStatic.propHero.AddHeroExileSeat(ref addSeatRData);
                if (addRet == 0)
                {
                    RefreshUI();
                    // A new seat also scrolls the view toward the added rows.
                    AddSeatRefresh();
                }
                break;
        }
    }
    ///<summary> 点返回按钮 关闭界面 </summary>  
    public void OnBackBtn(object sender, EventArgs e)
    {
        // Restores the main music before destroying the window.
        UIMain.GetInstance().PlayMainBgSound();
        Cleanup();
    }

    public void OnaddSeatBtn(object sender, EventArgs e)
    {
        // Only a positive ExiledAddCost opens a confirm dialog that shows the cost, and only its
        // confirm callback sends the seat purchase. A zero or negative cost shows a 1.5-second
        // hint instead.
        if (PropStatic.propHero.ExiledAddCost > 0)
        {
            string tip = TableManager.LangTable.GetLang(592, PropStatic.propHero.ExiledAddCost);
            string confirmStr = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
            string cancelStr = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
            UIMessage.ShowTwo(4, tip, confirmStr, cancelStr, (string sss) =>
            {
                AG_TcpManager.Singleton.SendAddHeroExileSeat();
                return true;
            }, (string sss) =>
            {
                return true;//关闭
            });
        }
        else
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(600), 1.5f, true);
        }

    }
    /// <summary>
    /// 添加席位刷新
    /// </summary>
    public void AddSeatRefresh()
    {
        ///<remarks>增加席位增加刷新table</remarks>
        if (PropStatic.propHero.exiledDic.Count > 2)
        {
            int upHeroNum = 0;
            if ((PropStatic.propHero.exiledDic.Count - 2) % 2 == 1)
            {
                upHeroNum = (PropStatic.propHero.exiledDic.Count - 2) / 2 + 1;
            }
            else
            {
                upHeroNum = (PropStatic.propHero.exiledDic.Count - 2) / 2;
            }
            // The tween starts from the current position, so it continues from wherever a manual
            // drag left the background.
            textObjTween.from = textureObj.transform.localPosition;
            float tarpos = (upHeroNum) * 449;
            if (tarpos > (texture.height + texture1.height - 1136) + 255)
            {
                tarpos = (texture.height + texture1.height - 1136) + 255;
            }
            textObjTween.to = new Vector3(0, tarpos);
            textObjTween.PlayForward();
            textObjTween.ResetToBeginning();
        }
    }


    /// <summary>
    /// 更新放逐席位
    /// </summary>
    public void UpdateExiledGird()
    {
        // Beyond 11 seats, the lower background grows by 450 for each whole pair of extra seats
        // and is moved down by half its height. For example, 15 seats give 1800 + (4/2)*450 = 2700
        // and y = -(568 + 1350) = -1918, while 12 seats still give 1800.
        if (PropStatic.propHero.exiledDic.Count > 11)
        {
            int texHeight = 1800 + (((PropStatic.propHero.exiledDic.Count - 11) / 2) * 450);
            texture1.height = texHeight;
            texture1.gameObject.transform.localPosition = new Vector3(0, -(568 + (texHeight / 2)), 0);
        }
        // Rebuilds from scratch: old item objects and wrappers are dropped before the new ones are
        // added, so the grid shows only the current exile entries.
        NGUITools.DestroyChildren(m_grid.gameObject.transform);
        heroDic.Clear();
        heroItemList.Clear();
        // Copies every owned hero. The loop below then removes the heroes already in a seat,
        // leaving the candidates for an empty seat.
        foreach (var heroId in PropStatic.propHero.heroDic.Keys)
        {
            heroDic.Add(heroId, PropStatic.propHero.heroDic[heroId]);
        }
        // Seats are laid out in ascending ExileID order rather than in dictionary order.
        List<KeyValuePair<int, ExiledHeroData>> heroArr = new List<KeyValuePair<int, ExiledHeroData>>(PropStatic.propHero.exiledDic);
        heroArr.Sort((KeyValuePair<int, ExiledHeroData> s1, KeyValuePair<int, ExiledHeroData> s2) =>
        {
            return s1.Value.ExileID.CompareTo(s2.Value.ExileID);
        });
        for (int i = 0; i < heroArr.Count; i++)
        {
            AddHeroItem(PropStatic.propHero.exiledDic[heroArr[i].Key]);
            // The ContainsKey check keeps a seat whose HeroID matches no owned hero from throwing
            // on Remove.
            if (heroDic.ContainsKey(PropStatic.propHero.exiledDic[heroArr[i].Key].HeroID))
            {
                heroDic.Remove(PropStatic.propHero.exiledDic[heroArr[i].Key].HeroID);
            }
        }
        // Lays out the new children once all of them have been parented to the grid.
        m_grid.Reposition();
    }

    private void AddHeroItem(ExiledHeroData heroData)
    {
        var item = GameObject.Instantiate<GameObject>(heroItem);
        item.transform.SetParent(m_grid.gameObject.transform);
        HeroItemObj _item = new HeroItemObj();
        _item.InitItem(item, heroData);
        // Gives each item the background's drag handler, so a drag that starts on an item still
        // scrolls the background.
        AddMouseDragEvent(item, OnChangJing);
        heroItemList.Add(_item);
    }
    //刷新放逐英雄时间
    private void RefreshSeatItemUI()
    {
        if (heroItemList.Count > 0)
        {
            foreach (HeroItemObj _He in heroItemList)
            {
                _He.RefreshExiledSeatUI();
            }
        }
    }
    //item缓存
    public class HeroItemObj
    {
        public UISprite backIcon;
        public ShowNetImage itemIcon;
        public UILabel timeLab;
        public ExiledHeroData exileData;
        GameObject itemObj;
        public UISprite talkSp;
        UILabel talkLab;
        UILabel nameLab;
        UISprite name;
        public void InitItem(GameObject obj, ExiledHeroData exileheroData)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            backIcon = UnityUtil.FindChild(obj.transform, "backIcon").GetComponent<UISprite>();
            itemIcon = UnityUtil.FindChild(obj.transform, "itemIcon").GetComponent<ShowNetImage>();
            timeLab = UnityUtil.FindChild(obj.transform, "timeLab").GetComponent<UILabel>();
            talkSp = UnityUtil.FindChild(obj.transform, "talkSp").GetComponent<UISprite>();
            talkLab = UnityUtil.FindChild(obj.transform, "talkLab").GetComponent<UILabel>();
            nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();
            name = UnityUtil.FindChild(obj.transform, "name").GetComponent<UISprite>();
            exileData = exileheroData;
            itemObj = obj;
            RefreshExiledSeatUI();
            // A HeroID of 0 marks an empty seat, which hides the name and speech bubble. Otherwise
            // the hero's name is shown with a line picked at random from language keys 9942 to
            // 9945, since the integer Random.Range excludes its upper bound.
            if (exileheroData.HeroID == 0)
            {
                name.gameObject.SetActive(false);
                talkSp.gameObject.SetActive(false);
            }
            else
            {
                name.gameObject.SetActive(true);
                HeroConfig hconfig = TableManager.HeroTable.heroDic[exileheroData.HeroID];
                nameLab.text = TableManager.LangTable.GetLang(hconfig.Name);
                talkSp.gameObject.SetActive(true);
                int ski = UnityEngine.Random.Range(9942, 9946);
                talkLab.text = TableManager.LangTable.GetLang(ski);
            }
            UI_HeroExiledView.AddMouseClickEvent(obj, (object sender, EventArgs e) =>
            {
                // Clicking an empty seat opens the hero-choose alert in exile mode, passing this
                // seat's ExileID and the view's free-hero list. Clicking an occupied seat leads to
                // a recall request.
                if (exileheroData.HeroID == 0)
                {
                    UI_HeroExiledAlert.LoadSelf(HeroChooseAlertType.exiled, exileheroData.ExileID, UI_HeroExiledView._instance.heroDic).ShowWindow();
                }
                else
                {
                    // When GetDirrTimeDay returns a positive day count, the recall first asks for
                    // confirmation, with the count times 100 inserted into the text (3 days gives
                    // 300). A zero or negative count sends the recall at once.
                    int timexq = PropHero.GetDirrTimeDay(exileheroData.ExileTime);
                    if (timexq > 0)
                    {
                        string recont = TableManager.LangTable.GetLang(621, timexq * 100);
                        string te = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                        string c = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                        UIMessage.ShowTwo(4, recont, te, c, (string sss) =>
                        {
                            AG_TcpManager.Singleton.SendRecallHero((uint)exileheroData.ExileID, (uint)exileheroData.HeroID);
                            return true;
                        }, (string sss) =>
                        {
                            return true;//关闭
                        });
                    }
                    else
                    {
                        AG_TcpManager.Singleton.SendRecallHero((uint)exileheroData.ExileID, (uint)exileheroData.HeroID);
                    }
                }
            });
        }

        /// <summary>
        /// Runs at init and about once a second. An empty seat clears the icon and shows a fixed
        /// text. An occupied seat loads the hero's icon only while the hero is still owned, then
        /// shows the remaining-time text, or another fixed text when GetLiuFangTimeStr returns an
        /// empty string.
        /// </summary>
        public void RefreshExiledSeatUI()
        {
            if (exileData.HeroID == 0)
            {
                itemIcon.StartCorTexture(string.Empty);
                timeLab.text = TableManager.LangTable.GetLang(622);
            }
            else
            {
                if (PropStatic.propHero.heroDic.ContainsKey(exileData.HeroID))
                {
                    HeroData hero = PropStatic.propHero.heroDic[exileData.HeroID];
                    HeroConfig hconfig = TableManager.HeroTable.heroDic[hero.HeroID];
                    itemIcon.StartCorTexture(hconfig.Icon2);
                }
                string heroTimeStrs =PropHero.GetLiuFangTimeStr(exileData.ExileTime);
                if (string.IsNullOrEmpty(heroTimeStrs))
                {
                    timeLab.text = TableManager.LangTable.GetLang(595);
                }
                else
                {
                    timeLab.text = TableManager.LangTable.GetLang(596, heroTimeStrs);
                }
            }
        }
    }
}
