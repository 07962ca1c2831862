/*
 * Builds a three-tab window: a list of defence records, a list of enemies with revenge buttons,
 * and a hunt pane that looks up a player by number and launches an attack on them. One static
 * instance is created by LoadSelf, which also resets the shared hunt reply. Cleanup destroys that
 * instance, and OnDestroy clears the reference. OnInit finds the child objects, builds the tab
 * toggles and sets up the hunt pane; RequestData sends the defend and enemy requests and shows the
 * window, and RefreshUI redraws both lists from PropStatic.propCollection. The revenge and hunt
 * buttons both open the hero select window, send a launch with the chosen hero and then close this
 * window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = System.Random;

public class UI_YMVisitAlert : UIWindow
{
    /// <summary>
    /// The single live window. It is null until LoadSelf runs, and both Cleanup and OnDestroy set
    /// it back to null.
    /// </summary>
    private static UI_YMVisitAlert _instance;
    private UILabel titleLabel;
    public UIGrid btnGrid;
    public GameObject toggleItem;
    /// <summary>
    /// Holds the toggle clones in build order, named "0" to "2". OnValueChange walks this list to
    /// recolour their labels.
    /// </summary>
    public List<GameObject> toggleList = new List<GameObject>();
    
    private GameObject FangShouView;
    private UIScrollView FScrollView;
    private GameObject FangItem;
    private UIGrid FGrid;
    
    private GameObject ChouRenView;
    private UIScrollView CScrollView;
    private GameObject ChouItem;
    private UIGrid CGrid;

    private GameObject ZhuiBuView;
    public HuntView huntView;
    public UI_YMVisitAlert()
    {
        WindowLayer = UIManager.LayerID.main;
    }
    public static void Cleanup()
    {
        if (_instance != null)
        {
            // Destroys the window instead of hiding it, so the next LoadSelf loads the prefab
            // again and runs OnInit from scratch.
            _instance.Destroy(true,true);
            _instance = null;
        }
    }

    /// <summary>
    /// 得到实例
    /// </summary>
    /// <returns></returns>
    public static UI_YMVisitAlert GetInstance()
    {
        // Returns null while the window is not loaded, so callers must check before using it.
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Clearing the reference here also covers destruction that does not go through Cleanup, so
        // GetInstance never hands back a destroyed window.
        _instance = null;
    }

    /// <summary>
    /// 加载UI页面
    /// </summary>
    /// <returns></returns>
    public static UI_YMVisitAlert LoadSelf()
    {
        // Reuses an existing window and only loads the prefab when none is live.
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_YMVisitAlert>("Prefabs/UI/YaMen/UI_YMVisitAlert.prefab");
        }

        // Runs on every call, even when the window already existed. It replaces the last search
        // result with an empty reply, so the hunt button's handler reads a non-null object with no
        // player data.
        PropStatic.propCollection.huntPlayer = new GameServer_Player_Messages.ArenaGetPlayerInfoReply();
        return _instance;
    }
    
    public override void OnInit()
    {
        titleLabel = this.FindChildComponent<UILabel>("titleLabel");
        btnGrid = this.FindChildComponent<UIGrid>("btnGrid");
        toggleItem = this.FindChild("Toggle1");
        // The template stays hidden; AddToggle activates each clone.
        toggleItem.SetActive(false);
        
        FangShouView = this.FindChild("FangShouView");
        FScrollView = this.FindChildComponent<UIScrollView>("FScrollView");
        FGrid = this.FindChildComponent<UIGrid>("FGrid");
        FangItem = this.FindChild("FangItem");
        FangItem.SetActive(false);

        ChouRenView = this.FindChild("ChouRenView");
        CScrollView = this.FindChildComponent<UIScrollView>("CScrollView");
        CGrid = this.FindChildComponent<UIGrid>("CGrid");
        ChouItem = this.FindChild("ChouItem");
        ChouItem.SetActive(false);
        ZhuiBuView = this.FindChild("ZhuiBuView");
        // Must be created after ZhuiBuView is found, because InitHuntView searches that object's
        // children.
        huntView = new HuntView();
        
        
        
        // Runs after the three views are found, because each toggle's UIToggledObjects is given
        // one of them to activate.
        UpDateToggle();

        huntView.InitHuntView(ZhuiBuView);
        titleLabel.text = TableManager.LangTable.GetLang(LangKey.UIYM_Message);
    }

    public void RequestData()
    {
        // Both requests are sent without waiting for replies, and the window shows at once. The
        // lists are drawn only when RefreshUI is called, from whatever PropStatic.propCollection
        // holds at that moment.
        AG_TcpManager.Singleton.SendArenaGetDefendInfo();
        AG_TcpManager.Singleton.SendArenaGetEnemyInfo();
        ShowWindow();
    }

    public void RefreshUI()
    {
        // Each call fully rebuilds both lists, so it can be repeated without stacking rows.
        UpdateFangShow();
        UpdateChouRen();
    }
    
    /// <summary>
    /// 注册事件
    /// </summary>
    public override void AttachEvent()
    {
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
    }
    
    public void OnBackBtn(object sender, EventArgs e)
    {
        // Closing destroys the whole window, so the search input and tab state are lost.
        Cleanup();
    }
    
    public void UpDateToggle()
    {
        // Removes the old clones and empties the list first, so calling this again does not
        // duplicate tabs.
        NGUITools.DestroyChildren(btnGrid.gameObject.transform);
        toggleList.Clear();
        for ( int i = 0; i < 3; i++ )
        {
            AddToggle(i);
        }
        btnGrid.Reposition();
    }

    public void AddToggle(int index)
    {
        // SetParent keeps the clone's world transform by default, so local scale and position are
        // reset afterwards to place it cleanly in the grid.
        GameObject go = GameObject.Instantiate(toggleItem);
        go.transform.SetParent(btnGrid.gameObject.transform);
        go.SetActive(true);
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        UILabel nameLabel = UnityUtil.FindChild(go.transform, "togLab1").GetComponent<UILabel>();
        UIToggle toggle = go.GetComponent<UIToggle>();
        // All three toggles share one handler, which recolours every label rather than only the
        // changed one.
        toggle.onChange.Add(new EventDelegate(OnValueChange));
        // Group 6 makes the toggles mutually exclusive. OnValueChange queries the same group
        // number, so the two values must stay equal.
        toggle.group = 6;
        UIToggledObjects tog = go.GetComponent<UIToggledObjects>();
        // Renames the toggle's GameObject to its index. OnValueChange compares these names to find
        // the selected tab.
        toggle.name = index.ToString();
        toggleList.Add(go);
        switch (index)
        {
            // Tab 0 starts active, so its view shows first; tabs 1 and 2 start off.
            case 0:
                tog.activate.Add(FangShouView);
                nameLabel.text = TableManager.LangTable.GetLang(LangKey.UIYM_FangShouMessage);
                toggle.startsActive = true;
                break;
            case 1:
                tog.activate.Add(ChouRenView);
                nameLabel.text = TableManager.LangTable.GetLang(LangKey.UIYM_ChouRen);
                toggle.startsActive = false;
                break;
            case 2:
                tog.activate.Add(ZhuiBuView);
                nameLabel.text = TableManager.LangTable.GetLang(LangKey.UIYM_Hunt);
                toggle.startsActive = false;
                break;
        }
    }
    
    public void OnValueChange()
    {
        // When no toggle in group 6 is active, nothing is recoloured.
        UIToggle activeToggle = UIToggle.GetActiveToggle(6);
        if (activeToggle != null)
        {
            for ( int i = 0; i < toggleList.Count; i++ )
            {
                GameObject obj = toggleList[i];
                UIToggle toggle = obj.GetComponent<UIToggle>();
                UILabel nameLabel = UnityUtil.FindChild(obj.transform, "togLab1").GetComponent<UILabel>();
                // For example, when tab "1" is chosen, the clone named "1" gets the first colour
                // and clones "0" and "2" get the second.
                if (toggle.name == activeToggle.name)
                {
                    Color col;
                    // The colour string is parsed on every change, and the success result of the
                    // parse is not checked.
                    ColorUtility.TryParseHtmlString("#151b24", out col);
                    nameLabel.color = col;
                }
                else
                {
                    Color col;
                    ColorUtility.TryParseHtmlString("#9c9062", out col);
                    nameLabel.color = col;
                }
            }
        }
    }
    
    public void UpdateFangShow()
    {
        // Old rows are destroyed first. With an empty ArenaDefendList the grid is left empty.
        NGUITools.DestroyChildren(FGrid.gameObject.transform);
        for ( int i = 0; i < PropStatic.propCollection.ArenaDefendList.Count; i++ )
        {
            AddFangShowItem(i);
        }
        FGrid.Reposition();
        // Scrolls back to the start after the content changes size.
        FScrollView.ResetPosition();
    }
    
    public void AddFangShowItem(int index)
    {
        GameObject obj = GameObject.Instantiate(FangItem);
        obj.transform.SetParent(FGrid.gameObject.transform);
        // The helper object is not kept; it only fills the cloned row once.
        FangShowItem info = new FangShowItem();
        info.InitFangShowItem(obj,index);
    }
    
    public void UpdateChouRen()
    {
        NGUITools.DestroyChildren(CGrid.gameObject.transform);
        for ( int i = 0; i < PropStatic.propCollection.ArenaEnemyList.Count; i++ )
        {
            AddChouRenItem(i);
        }
        CGrid.Reposition();
        CScrollView.ResetPosition();
    }
    
    public void AddChouRenItem(int index)
    {
        GameObject obj = GameObject.Instantiate(ChouItem);
        obj.transform.SetParent(CGrid.gameObject.transform);
        ChouRenItem info = new ChouRenItem();
        info.InitChouRenItem(obj,index);
    }
    

    public class FangShowItem
    {
        private UILabel FNumLab;
        private UILabel FNameLab;
        private UILabel FTimeLab;
        private UILabel FDescLab;
        private UILabel FInfoLab;
        public FangShowItem()
        {
            
        }
        
        public void InitFangShowItem(GameObject obj,int index)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
             FNumLab = UnityUtil.FindChild(obj.transform,"FNumLab").GetComponent<UILabel>();
             FNameLab = UnityUtil.FindChild(obj.transform,"FNameLab").GetComponent<UILabel>();
             FTimeLab = UnityUtil.FindChild(obj.transform,"FTimeLab").GetComponent<UILabel>();
             FDescLab = UnityUtil.FindChild(obj.transform,"FDescLab").GetComponent<UILabel>();
             FInfoLab = UnityUtil.FindChild(obj.transform,"FInfoLab").GetComponent<UILabel>();

             // The shown number is 1-based: index 0 displays "1".
             FNumLab.text = string.Format("{0}", index + 1);
             GameServer_Player_Messages.ArenaDefendInfo info = PropStatic.propCollection.ArenaDefendList[index];
             FNameLab.text =
                 TableManager.LangTable.GetLang(LangKey.UIYM_Numbering, info.Nickname, info.PlayerID);
             FTimeLab.text = PropStatic.GetTiemDay(info.Time);
             // The hero is looked up by indexer with no key check, using the record's HeroID.
             HeroConfig hc = TableManager.HeroTable.heroDic[(int)info.HeroID];
             String heroName = TableManager.LangTable.GetLang(hc.Name);
             // Type picks the language entry. Type 1 uses 772 and type 3 uses 773; any other type
             // uses 770 when AllKilled is 0 and 771 otherwise. Every entry gets the hero name and
             // kill count.
             if (info.Type == 1)
             {
                 FDescLab.text = TableManager.LangTable.GetLang(772, heroName, info.Kills);
             }
             else if ( info.Type == 3 )
             {
                 FDescLab.text = TableManager.LangTable.GetLang(773, heroName, info.Kills);
             }
             else
             {
                 if (info.AllKilled == 0)
                 {
                     FDescLab.text = TableManager.LangTable.GetLang(770, heroName, info.Kills);
                 }
                 else
                 {
                     FDescLab.text = TableManager.LangTable.GetLang(771, heroName, info.Kills);
                 }
             }
             // A negative change keeps its own minus sign and is shown in red. Zero and positive
             // values get a "+" and green, so 0 shows "+0" and -5 shows "-5".
             if (info.ScoreChange < 0)
             {
                 string sc = string.Format("{0}", info.ScoreChange);
                 FInfoLab.text = LangTable.Red + TableManager.LangTable.GetLang(LangKey.UIYM_DuiZhanInfo, sc);
             }
             else
             {
                 string sc = string.Format("+{0}", info.ScoreChange);
                 FInfoLab.text = LangTable.Green + TableManager.LangTable.GetLang(LangKey.UIYM_DuiZhanInfo, sc);
             }
        }
    }

    public class ChouRenItem
    {
        private UILabel CNumLab;
        private UILabel CNameLab;
        private UILabel CTimeLab;
        private UILabel CGradeLab;
        private UILabel CPowerLab;
        private UISprite RevengeButton;
        private UILabel RevengeLab;

        public ChouRenItem()
        {
            
        }
        
        public void InitChouRenItem(GameObject obj,int index)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            CNumLab = UnityUtil.FindChild(obj.transform,"CNumLab").GetComponent<UILabel>();
            CNameLab = UnityUtil.FindChild(obj.transform,"CNameLab").GetComponent<UILabel>();
            CTimeLab = UnityUtil.FindChild(obj.transform,"CTimeLab").GetComponent<UILabel>();
            CGradeLab = UnityUtil.FindChild(obj.transform,"CGradeLab").GetComponent<UILabel>();
            CPowerLab = UnityUtil.FindChild(obj.transform,"CPowerLab").GetComponent<UILabel>();

            RevengeLab = UnityUtil.FindChild(obj.transform, "RevengeLab").GetComponent<UILabel>();
            RevengeButton = UnityUtil.FindChild(obj.transform, "RevengeButton").GetComponent<UISprite>();
            RevengeLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Revenge);
            // The closure below captures enemyInfo, so the button keeps targeting this row's
            // player even if the list changes later.
            GameServer_Player_Messages.ArenaEnemyInfo enemyInfo = PropStatic.propCollection.ArenaEnemyList[index];
            CNumLab.text = string.Format("{0}", index + 1);
            CNameLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Numbering, enemyInfo.Nickname, enemyInfo.PlayerID);
            CTimeLab.text =  PropStatic.GetTiemDay(enemyInfo.Time);
            CGradeLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_level, enemyInfo.Level);
            CPowerLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_Power, enemyInfo.Force);
            // The click opens hero select in mode 1. Its callback sends the launch with the chosen
            // hero and this enemy's PlayerID, then closes this whole window.
            UIWindow.AddMouseClickEvent(RevengeButton.gameObject, (sender, e) =>
            {
                UI_YMHeroSelect.LoadSelf().HeroSelectShow(1,enemyInfo.Nickname,heroId =>
                {
                    AG_TcpManager.Singleton.SendArenaSpecialLaunch(1,heroId,enemyInfo.PlayerID);
                    UI_YMVisitAlert.Cleanup();
                });
            });
        }
    }

    public class HuntView
    {
        private UILabel HPlayerNum;
        private UILabel HInfoTitle;
        private UISprite SearchButton;
        private UILabel searchBtnLab;
        private UIInput HuntInput;
        private UILabel HuntLab;
        private UILabel huntDesc;
        public UISprite HuntButton;
        private UILabel huntBtnLab;
        private HPlayerInfo pInfo = new HPlayerInfo();
        GameObject PlayerInfoObj;
        public HuntView()
        {
            
        }

        public void InitHuntView(GameObject huntObj)
        {
            HPlayerNum = UnityUtil.FindChild(huntObj.transform, "HPlayerNum").GetComponent<UILabel>();
            HInfoTitle = UnityUtil.FindChild(huntObj.transform, "HInfoTitle").GetComponent<UILabel>();
            SearchButton = UnityUtil.FindChild(huntObj.transform, "SearchButton").GetComponent<UISprite>();
            searchBtnLab = UnityUtil.FindChild(huntObj.transform, "searchBtnLab").GetComponent<UILabel>();
            HuntInput = UnityUtil.FindChild(huntObj.transform, "HuntInput").GetComponent<UIInput>();
            HuntLab =UnityUtil.FindChild(huntObj.transform, "HuntLab").GetComponent<UILabel>();
            HuntButton =UnityUtil.FindChild(huntObj.transform, "HuntButton").GetComponent<UISprite>();
            huntBtnLab = UnityUtil.FindChild(huntObj.transform, "huntBtnLab").GetComponent<UILabel>();
            PlayerInfoObj = UnityUtil.FindChild(huntObj.transform, "PlayerInfoObj").gameObject;
            huntDesc = UnityUtil.FindChild(huntObj.transform, "huntDesc").GetComponent<UILabel>();
            huntDesc.text = TableManager.LangTable.GetLang(525);
            // The player card and hunt button stay hidden until UpDataPlayerInfo(true) is called.
            PlayerInfoObj.SetActive(false);
            HuntButton.gameObject.SetActive(false);
            HPlayerNum.text = TableManager.LangTable.GetLang(LangKey.UIYM_HuntTarget);
            HInfoTitle.text = TableManager.LangTable.GetLang(LangKey.UIYM_PlayerInfo);
            searchBtnLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_ChaXun);
            HuntInput.defaultText = TableManager.LangTable.GetLang(LangKey.UIYM_ShuRuBianHao);
            huntBtnLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Hunt);

            // Binds the card's labels now, so UpdatePlayerInfo can fill them later without
            // searching again.
            pInfo.InitHplayerInfo(PlayerInfoObj);
            
            UIWindow.AddMouseClickEvent(SearchButton.gameObject, (sender, e) =>
            {
                // Empty input shows a prompt. Text that does not parse as uint (letters, a minus
                // sign or too many digits) returns silently. "0" does nothing. Your own ID shows
                // message 659 and hides the card. Any other number, for example "123", sends a
                // lookup for player 123.
                if (!string.IsNullOrEmpty(HuntInput.value))
                {
                    try
                    {
                        uint.Parse(HuntInput.value);
                    }
                    catch{
                        return;
                    }
                    if (uint.Parse(HuntInput.value) > 0 )
                    {
                        if (uint.Parse(HuntInput.value) == PropStatic.userInfo.PlayerID)
                        {
                            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(659),1.5f,true);
                            UpDataPlayerInfo(false);
                        }
                        else
                        {
                            // This only sends the request; the pane changes when UpDataPlayerInfo
                            // is called.
                            AG_TcpManager.Singleton.SendArenaGetPlayerInfo(uint.Parse(HuntInput.value));
                        }
                    }
                }
                else
                {
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIYM_ShuRuBianHao),1.5f,true);
                }
            });
            UIWindow.AddMouseClickEvent(HuntButton.gameObject, (sender, e) =>
            {
                // Reads the shared reply that LoadSelf resets to an empty object.
                GameServer_Player_Messages.ArenaGetPlayerInfoReply hInfo =
                    PropStatic.propCollection.huntPlayer;
                // The prompt appears only when the input is empty and the reply carries a
                // nickname. In every other case the flow goes on with whatever the reply holds.
                if (String.IsNullOrEmpty(HuntInput.value) && hInfo.Nickanme != null)
                {
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIYM_ShuRuBianHao),1.5f,true);
                    return; 
                }
                // Mode 3 opens hero select. The launch uses the reply's PlayerID, not the current
                // input text, and then closes this window.
                UI_YMHeroSelect.LoadSelf().HeroSelectShow(3,hInfo.Nickanme,heroId =>
                {
                    AG_TcpManager.Singleton.SendArenaSpecialLaunch(3,heroId,hInfo.PlayerID);
                    UI_YMVisitAlert.Cleanup();
                });
            });
        }

        public void UpDataPlayerInfo(bool Success)
        {
            // The hunt button is shown only after a successful lookup and is hidden again on
            // failure.
            HuntButton.gameObject.SetActive(Success);
            if (Success)
            {
                pInfo.UpdatePlayerInfo();
            }
            else
            {
                // On failure only the card is hidden; its labels keep their last values.
                pInfo.playerInfoObj.SetActive(false);
            }
        }
    }

    public class HPlayerInfo
    {
        private UISprite Lv;
        private UILabel ZNameLab;
        private ShowNetImage ZPlayerPic;
        private ShowNetImage ZPlayerHead;
        private UILabel ZPowerLab;
        private UILabel YMNumLab;
        private UILabel ZHeroLab;
        private UILabel ZNumLab;
        public GameObject playerInfoObj;
        public HPlayerInfo()
        {
            
        }
        public void InitHplayerInfo(GameObject playerObj)
        {
            // Stores the root object so UpDataPlayerInfo can show or hide the card later.
            this.playerInfoObj = playerObj;
            playerObj.transform.localScale = Vector3.one;
            playerObj.transform.localPosition = Vector3.zero;
            Lv = UnityUtil.FindChild(playerObj.transform, "Lv").GetComponent<UISprite>();
            ZNameLab =UnityUtil.FindChild(playerObj.transform, "ZNameLab").GetComponent<UILabel>();
            ZPlayerPic = UnityUtil.FindChild(playerObj.transform, "ZPlayerPic").GetComponent<ShowNetImage>();
            ZPlayerHead = UnityUtil.FindChild(playerObj.transform, "ZPlayerHead").GetComponent<ShowNetImage>();
            ZPowerLab = UnityUtil.FindChild(playerObj.transform, "ZPowerLab").GetComponent<UILabel>();
            YMNumLab = UnityUtil.FindChild(playerObj.transform, "YMNumLab").GetComponent<UILabel>();
            ZHeroLab = UnityUtil.FindChild(playerObj.transform, "ZHeroLab").GetComponent<UILabel>();
            ZNumLab = UnityUtil.FindChild(playerObj.transform, "ZNumLab").GetComponent<UILabel>();
        }
        
        public void UpdatePlayerInfo()
        {
            playerInfoObj.SetActive(true);
            GameServer_Player_Messages.ArenaGetPlayerInfoReply Info = PropStatic.propCollection.huntPlayer;
            ZNameLab.text = Info.Nickanme;
            ZPlayerHead.StartCorTexture(Info.Avatar);
            // The level entry is looked up by indexer before the title check, although it is only
            // used when Title is 0.
            PlayerExpConfig pDic = TableManager.PlayerExpTable.dic[(int) Info.Level];

            // A positive Title uses that title's skin if the table has it; otherwise the picture
            // is left unchanged. A Title of 0 uses the cloth from the level entry.
            if (Info.Title > 0)
            {
                if (TableManager.titleTable.dic.ContainsKey((int) Info.Title))
                {
                    TitleConfig hero = TableManager.titleTable.dic[(int)Info.Title];
                    ZPlayerPic.StartCorTexture(hero.Skin);
                }
            }
            else
            {
                ZPlayerPic.StartCorTexture(pDic.Cloth);
            }
            
            ZPowerLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_Power,Info.Force);
            // The score is appended after a colon and a space to the localised label.
            YMNumLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_YMScore) + ": " + Info.Score;
            ZHeroLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_HeroNum) + Info.Heros;
            // The rank is passed into the language entry as a format argument, while the hero
            // count above is appended directly to its label.
            ZNumLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_NumPaiHang,Info.Rank);
        }
    }
    
}
