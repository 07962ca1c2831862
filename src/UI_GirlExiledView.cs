/*
 * Main screen of the exile seats, showing each seat as a grid item along with a scrollable
 * background, rule text and a seat-count label. RefreshUI recounts the seats and calls
 * UpdateExiledGird. That method rebuilds the items in ExileID order and leaves girlDic holding
 * only the girls not sitting in any seat. Clicking an empty seat passes that dictionary to
 * UI_GirlExiledAlert, while clicking a filled one asks whether to recall her. OnUpdate redraws
 * every item's timer about once a second, and drags on the textures or on any item move one
 * container within fixed limits.
 */
using UnityEngine;
using System.Collections.Generic;
public class UI_GirlExiledView : UIWindow
{
    private static UI_GirlExiledView _instance = null;
    public UISprite navigation;
    public UISprite background;
    public UISprite backBtn;
    public UISprite naviLab;
    public UILabel seatNumLab;

    public UISprite addSeatBtn;
    public TweenPosition textObjTween;

    public GameObject textureObj;
    public UITexture texture;
    public UITexture texture1;
    public UIGrid m_grid;
    public GameObject girlItem;

    private UILabel ruleLab;
    private UILabel ruleTitleLab1;
    private UILabel ruleDescLab1;
    private UILabel ruleTitleLab2;
    private UILabel ruleDescLab2;
    private UILabel ruleTitleLab3;
    private UILabel ruleDescLab3;
    private UILabel ruleTitleLab4;
    private UILabel ruleDescLab4;
    /// <summary>
    /// Girls not currently in a seat, rebuilt by UpdateExiledGird. UI_GirlExiledAlert receives this
    /// same instance.
    /// </summary>
    public Dictionary<int, GirlData> girlDic = new Dictionary<int, GirlData>();
    /// <summary>
    /// Start of the current one-second interval for OnUpdate, taken when the view is constructed.
    /// </summary>
    float lastTime = TimeWrap.realtimeSinceStartup;
    /// <summary>
    /// Wrappers for the current seat items. OnUpdate refreshes them, and UpdateExiledGird clears
    /// them along with the grid.
    /// </summary>
    public List<HeroItemObj> heroItemList = new List<HeroItemObj>();

    public UI_GirlExiledView()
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
        // Sent on every Cleanup, even when no instance was open.
        AG_TcpManager.Singleton.SendGetEventHint();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }
    public static UI_GirlExiledView GetInstance()
    {
        return _instance;
    }
    public static UI_GirlExiledView LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlExiledView>("Prefabs/UI/HongYan/UI_GirlExiledView.prefab");

        }
        return _instance;

    }
    public override void OnInit()
    {
        base.OnInit();
        navigation = FindChildComponent<UISprite>("navigation");
        naviLab = FindChildComponent<UISprite>("naviLab");
        background = FindChildComponent<UISprite>("background");
        seatNumLab = FindChildComponent<UILabel>("seatNumLab");
     
        textureObj = FindChild("textureObj");
        texture = FindChildComponent<UITexture>("texture");
        texture1 = FindChildComponent<UITexture>("texture1");
        m_grid = FindChildComponent<UIGrid>("m_grid");
        girlItem = FindChild("girlItem");
        girlItem.SetActive(false);
        ruleLab = FindChildComponent<UILabel>("ruleLab");
        ruleTitleLab1 = FindChildComponent<UILabel>("ruleTitleLab1");
        ruleDescLab1 = FindChildComponent<UILabel>("ruleDescLab1");
        ruleTitleLab2 = FindChildComponent<UILabel>("ruleTitleLab2");
        ruleDescLab2 = FindChildComponent<UILabel>("ruleDescLab2");
        ruleTitleLab3 = FindChildComponent<UILabel>("ruleTitleLab3");
        ruleDescLab3 = FindChildComponent<UILabel>("ruleDescLab3");
        ruleTitleLab4 = FindChildComponent<UILabel>("ruleTitleLab4");
        ruleDescLab4 = FindChildComponent<UILabel>("ruleDescLab4");

        // The tween sits on textureObj and stays disabled until AddSeatRefresh sets its from and
        // to values and plays it.
        textObjTween = FindChildComponent<TweenPosition>("textureObj");
        textObjTween.enabled = false;
        // Fixing texture1 at 1600 makes the scroll limit texture.height + 719, which is 1600 -
        // 1136 + 255 added to the first texture's height.
        texture1.height = 1600;
        texture1.gameObject.transform.localPosition = new Vector3(0, -1367f, 0);

        ruleLab.text=TableManager.LangTable.GetLang(83);
        ruleTitleLab1.text= TableManager.LangTable.GetLang(9100);
        ruleDescLab1.text =TableManager.LangTable.GetLang(9101);
        ruleTitleLab2.text = TableManager.LangTable.GetLang(9102);
        string rule = TableManager.LangTable.GetLang(9103);
        // Turns the literal backslash-n sequences in the table text into real line breaks.
        ruleDescLab2.text =rule.Replace("\\n","\n");
        ruleTitleLab3.text = TableManager.LangTable.GetLang(9104);
        ruleDescLab3.text = TableManager.LangTable.GetLang(9105);
        ruleTitleLab4.text = TableManager.LangTable.GetLang(9106);
        ruleDescLab4.text = TableManager.LangTable.GetLang(9107);
    }
    public override void OnShowWindow()
    {
        SoundManage.Instance.PlayBGSound("Audio/xiyifang.mp3");
        base.OnShowWindow();
    }
    public override void OnUpdate()
    {
        base.OnUpdate();
        // Refreshes only after more than one second has passed. For example, frames at 0.4 s and
        // 0.9 s do nothing, while a frame at 1.05 s redraws all timers and restarts the interval.
        float past = TimeWrap.realtimeSinceStartup - lastTime;
        if (past > 1f)
        {
            lastTime = TimeWrap.realtimeSinceStartup;
            RefreshSeatItemUI();

        }
    }
    public void RequestData()
    {
        // Only shows the window and asks the server for data. The grid stays as it was until
        // RefreshUI runs.
        this.ShowWindow();
        AG_TcpManager.Singleton.SendGetExiledGirl();
    }
    #region method
    public void RefreshUI()
    {
        // Every seat counts toward the total, including empty ones, and ExiledGirlCount supplies
        // the occupied count. For example, 2 used of 4 seats fills entry 591 with 2 and 4.
        int totalCount = PropStatic.propGirl.exiledDic.Keys.Count;
        int usedCount = PropStatic.propGirl.ExiledGirlCount();

        string txt = TableManager.LangTable.GetLang(591, usedCount, totalCount);
        seatNumLab.text = txt;

        UpdateExiledGird();
    }
    #endregion
    #region event handler
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("addSeatBtn", OnaddSeatBtn);
        // Both textures drag the same container, and AddHeroItem hooks each seat item to
        // OnChangJing too.
        AddChildMouseDragEvent("texture", OnChangJing);
        AddChildMouseDragEvent("texture1", OnChangJing);
    }
    public void OnChangJing(object sender, System.EventArgs e, Vector2 delta)
    {
        // Adds the drag's vertical delta to textureObj's y, keeping x and z. The y is clamped to 0
        // at the bottom and to texture.height + texture1.height - 1136 + 255 at the top. With a
        // first texture 1136 high the top is 1855, so a drag that would reach 1900 stops at 1855.
        Vector3 textpos = textureObj.gameObject.transform.localPosition;
        float textPos = textpos.y + delta.y;
        if (textPos < 0) {
            textPos = 0;
        }
        if (textPos > (texture.height + texture1.height - 1136) + 255) {
            textPos = (texture.height + texture1.height - 1136) + 255;
        }
        textureObj.transform.localPosition = new Vector3(textpos.x, textPos, textpos.z);
    }
    public void OnBackBtn(object sender,System.EventArgs e)
    {
        // Switches back to the main screen's music before closing, since OnShowWindow started this
        // screen's own track.
        UIMain.GetInstance().PlayMainBgSound();
            Cleanup();
    }
    public void OnaddSeatBtn(object sender,System.EventArgs e)
    {
        // A cost of zero or less takes the else branch and shows entry 600 for 1.5 s instead of
        // asking. Only the confirm callback sends the add-seat request, and the seats are not
        // redrawn here.
        if (PropStatic.propGirl.exiledAddCost > 0)
        {
            string setMsg = TableManager.LangTable.GetLang(592, PropStatic.propGirl.exiledAddCost);
            string yesText = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
            string noText = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
            UIMessage.ShowTwo(4, setMsg, yesText, noText, (string sss) =>
            {
                AG_TcpManager.Singleton.SendAddGirlExileSeat();
                return true;
            }, (string sss) =>
            {
                return true;
            });
        }
        else
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(600), 1.5f, true);
        }
    }
    /// <summary>
    /// Redraws the seats. Beyond the first two seats, it then tweens the container by one 373-unit
    /// row per two extra seats, rounded up. For example, 5 seats leave 3 extra, which is odd, so
    /// 3/2+1 = 2 rows and toY = 746; 6 seats leave 4 extra, also 2 rows. toY is capped by the same
    /// limit as dragging.
    /// </summary>
    public void AddSeatRefresh() {
        RefreshUI();
        if (PropStatic.propGirl.exiledDic.Count > 2)
        {
            int tedmpint;
            if ((PropStatic.propGirl.exiledDic.Count - 2) % 2==1)
            {
                tedmpint = (PropStatic.propGirl.exiledDic.Count - 2)/2+1;
            }
            else
            {
                tedmpint = (PropStatic.propGirl.exiledDic.Count - 2) / 2 ;
            }
            // The tween starts from wherever dragging left the container.
            textObjTween.from = textureObj.transform.localPosition;
            float toY = tedmpint * 373;
            if (toY > (texture.height + texture1.height - 1136) + 255)
            {
                toY = (texture.height + texture1.height - 1136) + 255;
            }
            textObjTween.to = new Vector3(0, toY);
            textObjTween.PlayForward();
            textObjTween.ResetToBeginning();
        }
    }
    public void UpdateExiledGird()
    {
        // Destroys the old clones before rebuilding. girlDic then starts as a copy of every owned
        // girl, keyed by the ID cast to int.
        NGUITools.DestroyChildren(m_grid.gameObject.transform);
        girlDic.Clear();
        heroItemList.Clear();
        var enumator1 = PropStatic.propGirl.girlDic.Keys.GetEnumerator();
        while (enumator1.MoveNext())
        {
            girlDic.Add((int)enumator1.Current, PropStatic.propGirl.girlDic[enumator1.Current]);
        }
        // Sorts a copy of the entries by ExileID so the seats appear in ExileID order, whatever
        // order the dictionary enumerates in.
        List<KeyValuePair<int, ExiledGirlData>> infoArr = new List<KeyValuePair<int, ExiledGirlData>>(PropStatic.propGirl.exiledDic);
        infoArr.Sort((KeyValuePair<int, ExiledGirlData> s1, KeyValuePair<int, ExiledGirlData> s2) =>
        {
            return s1.Value.ExileID.CompareTo(s2.Value.ExileID);
        });
        for (int i = 0; i < infoArr.Count; i++)
        {
            AddHeroItem(PropStatic.propGirl.exiledDic[infoArr[i].Key]);
            // Removing each seated girl leaves girlDic with only unseated girls, which is the list
            // an empty seat offers.
            if (girlDic.ContainsKey(PropStatic.propGirl.exiledDic[infoArr[i].Key].GirlID))
            {
                girlDic.Remove(PropStatic.propGirl.exiledDic[infoArr[i].Key].GirlID);
            }
            
        }
        
        m_grid.Reposition();
    }

   


    private void AddHeroItem(ExiledGirlData girlData)
    {
        var obj = GameObject.Instantiate(girlItem) as GameObject;
        obj.transform.SetParent(m_grid.gameObject.transform);

        HeroItemObj item = new HeroItemObj();
        item.InitItem(obj, girlData);
        // Drags on an item scroll the container the same way as drags on the textures.
        UIWindow.AddMouseDragEvent(obj, OnChangJing);
        heroItemList.Add(item);
    }
    void RefreshSeatItemUI()
    {
        if (heroItemList.Count > 0)
        {
            foreach (HeroItemObj obj in heroItemList)
            {
                obj.RefreshExiledSeatUI();
            }
        }
    }
    #endregion
    /// <summary>
    /// One seat in the grid. It keeps its widgets and seat data so RefreshExiledSeatUI can redraw
    /// the timer on each OnUpdate tick.
    /// </summary>
    public class HeroItemObj
    {
        public UISprite backIcon;
        public ShowNetImage itemIcon;
        public UILabel timeLab;
        public ExiledGirlData exileData;
        public UISprite talkSp;
        private UILabel talkLab;
        private GameObject itemObj;



        public HeroItemObj()
        {

        }
        public void InitItem(GameObject obj, ExiledGirlData exildgirlData)
        {

            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            // Reset after SetParent, which keeps the world scale and position by default.
            obj.transform.localPosition = Vector3.zero;

            backIcon = UnityUtil.FindChild(obj.transform, "backIcon").GetComponent<UISprite>();
            itemIcon = UnityUtil.FindChild(obj.transform, "itemIcon").GetComponent<ShowNetImage>();
            timeLab = UnityUtil.FindChild(obj.transform, "timeLab").GetComponent<UILabel>();
            talkSp = UnityUtil.FindChild(obj.transform, "talkSp").GetComponent<UISprite>();
            talkLab= UnityUtil.FindChild(obj.transform, "talkLab").GetComponent<UILabel>();


            exileData = exildgirlData;
            itemObj = obj;
            RefreshExiledSeatUI();
            // GirlID 0 marks an empty seat and hides the speech bubble. Otherwise one of entries
            // 9933 to 9935 is picked, because the int overload of Random.Range excludes its upper
            // bound.
            if (exileData.GirlID == 0)
            {
                talkSp.gameObject.SetActive(false);
            }
            else
            {
                talkSp.gameObject.SetActive(true);
                int index= UnityEngine.Random.Range(9933, 9936);
                 talkLab.text=TableManager.LangTable.GetLang(index);
            }
            UIWindow.AddMouseClickEvent(obj, (object sender, System.EventArgs e) =>
            {
                if (exildgirlData.GirlID == 0)
                {
                    // Opens the pick list for this seat, passing its ExileID as the seat ID and
                    // the view's dictionary of unseated girls.
                    UI_GirlExiledAlert.LoadSelf(exildgirlData.ExileID, UI_GirlExiledView._instance.girlDic).ShowWindow();
                }
                else
                {
                    int day = PropHero.GetDirrTimeDay(exildgirlData.ExileTime);

                    // The day count from GetDirrTimeDay is multiplied by 10 for entry 593. For
                    // example, 3 days shows 30.
                    string setMsg = TableManager.LangTable.GetLang(593, day*10);
                    string yesText = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                    string noText = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                    UIMessage.ShowTwo(4, setMsg, yesText, noText, (string sss) =>
                    {
                        // Sends both the seat ID and the girl ID, and the grid is not redrawn
                        // here.
                        AG_TcpManager.Singleton.SendRecallGirl((uint)exildgirlData.ExileID, (uint)exildgirlData.GirlID);
                        return true;
                    }, (string sss) =>
                    {
                        return true;
                    });
                }

            });

        }
        public void RefreshExiledSeatUI()
        {
            // Empty seats show entry 594 as their time text.
            if (exileData.GirlID == 0)
            {
                itemIcon.StartCorTexture(string.Empty);
                timeLab.text = TableManager.LangTable.GetLang(594);
            }
            else
            {
                // A seated girl missing from the owned list leaves the icon as it already was.
                if (PropStatic.propGirl.girlDic.ContainsKey((uint)exileData.GirlID))
                {
                    GirlData girlData = PropStatic.propGirl.girlDic[(uint)exileData.GirlID];
                    GirlConfig girlConfig = TableManager.GirlTable.dic[(int)girlData.GirlID];
                    itemIcon.StartCorTexture(girlConfig.Icon1);
                }


                string timeStr = PropHero.GetLiuFangTimeStr(exileData.ExileTime);
                // An empty time string switches to entry 595; otherwise the time is formatted into
                // entry 596.
                if (string.IsNullOrEmpty(timeStr))
                {
                    timeLab.text = TableManager.LangTable.GetLang(595);
                }
                else
                {
                    timeLab.text = TableManager.LangTable.GetLang(596, timeStr);
                }

            }

        }

    }
}
