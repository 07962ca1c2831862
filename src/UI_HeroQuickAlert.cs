/*
 * Shows a level2 dialog for picking several heroes at once for seats, then hands the picks to a
 * caller-supplied SendAllHeroDelegate. A caller gets the window through LoadSelf and passes the
 * seat limit, seat IDs, candidate heroes and delegate to ShowAlert. ShowAlert shows the window,
 * updates the counter and builds one heroItem row per hero. Row clicks toggle HeroIDs in the
 * shared sendHeroIDs list through the static _instance, capped at the number of seat IDs. Send
 * pairs each seat ID with a pick by position, calls the delegate and closes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_HeroQuickAlert : UIWindow
{
    #region 属性
    static UI_HeroQuickAlert _instance = null;

    public UILabel titleLabel;
    public UILabel learningNumLab;
    public UILabel tiemLab;
    public UISprite sendBtn;
    public UILabel sendLab;
    public UIScrollView scrollView;
    public UIGrid mGrid;
    public GameObject heroItemObj;
    

    /// <summary>
    /// Seat IDs from the caller. Picks are matched to them by index in OnSendBtn.
    /// </summary>
    public List<UInt64> seatIDs = new List<UInt64>();
    /// <summary>
    /// Picked HeroIDs in click order. The list lives on the window instance, so picks survive
    /// repeated ShowAlert calls until Cleanup destroys the window.
    /// </summary>
    public List<int> sendHeroIDs = new List<int>();
    public SendAllHeroDelegate sendDegate;

    public Dictionary<int, HeroData> heroDic;
    /// <summary>
    /// The default of 5 is replaced by the value passed to ShowAlert.
    /// </summary>
    public int maxSeat = 5;
    public int learningNum = 0;
    #endregion

    #region 单例

        public UI_HeroQuickAlert()
        {
            WindowLayer = UIManager.LayerID.level2;
        }

        public static void Cleanup()
        {
            if (_instance != null)
            {
                _instance.Destroy();
                _instance = null;
            }
        }

        public static UI_HeroQuickAlert GetInstance()
        {
            return _instance;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            _instance = null;
        }

        public static UI_HeroQuickAlert LoadSelf()
        {
            if (_instance == null)
            {
                _instance = UIManager.Singleton.LoadUI<UI_HeroQuickAlert>("Prefabs/UI/UI_HeroQuickAlert.prefab", true);

          
            }
            return _instance;

        }
    #endregion

        public override void OnInit()
        {
            
                titleLabel = FindChildComponent<UILabel>("titleLabel");
                learningNumLab = FindChildComponent<UILabel>("learningNumLab");
                tiemLab = FindChildComponent<UILabel>("tiemLab");
                sendLab = FindChildComponent<UILabel>("sendLab");
                scrollView = FindChildComponent<UIScrollView>("scrollView");
                mGrid = FindChildComponent<UIGrid>("mGrid");
                heroItemObj = FindChild("heroItemObj");
                heroItemObj.SetActive(false);

                titleLabel.text = TableManager.LangTable.GetLang(136);
                sendLab.text = TableManager.LangTable.GetLang(676);
                tiemLab.text = TableManager.LangTable.GetLang(617);

        }

        /// <summary>
        /// Writes the fields on _instance while RefreshUI reads this, so it should be called on the
        /// instance returned by LoadSelf.
        /// </summary>
        public void ShowAlert(int maxSeat, List<UInt64> seatIDs, Dictionary<int, HeroData> heroDic, SendAllHeroDelegate sendDegate)
        {
            _instance.heroDic = heroDic;
            _instance.maxSeat = maxSeat;
            _instance.seatIDs = seatIDs;
            _instance.sendDegate = sendDegate;
            this.ShowWindow();
            RefreshUI();
            UpdateAlertItem();
        }

        public void RefreshUI()
        {
            // The first number is maxSeat minus the seat IDs plus the picks. For example, 5 seats
            // with 3 IDs and 1 pick gives 3, shown with 5.
            string txt = TableManager.LangTable.GetLang(732, maxSeat-seatIDs.Count + sendHeroIDs.Count, maxSeat);
            learningNumLab.text = txt;
        }

        public override void AttachEvent()
        {
            base.AttachEvent();
            AddChildMouseClickEvent("closeBtn", OnCloseBtn);
            AddChildMouseClickEvent("sendBtn", OnSendBtn);
        }

        public void OnCloseBtn(object sender, EventArgs e)
        {
            Cleanup();
        }

        /// <summary>
        /// Pairs the i-th seat ID with the i-th pick, so pick order decides seat assignment. The
        /// row click cap keeps the picks no more than the seat IDs. UInt64 IDs are narrowed to
        /// UInt32, and Dictionary.Add throws if a seat ID repeats.
        /// </summary>
        public void OnSendBtn(object sender, EventArgs e)
        {
            Dictionary<UInt32, UInt32> dic = new Dictionary<uint, uint>();

            for (int i = 0; i < sendHeroIDs.Count; i++)
            {
                dic.Add((UInt32)seatIDs[i], (UInt32)sendHeroIDs[i]);
            }
            // The delegate runs before the window is destroyed.
            sendDegate(dic);
            Cleanup();
        }

        #region 门客item
        /// <summary>
        /// One candidate row. It shows rank frame, portrait, level, quality and power, and its
        /// button toggles the hero's pick.
        /// </summary>
        public class heroItem
        {
            UISprite HeroKuang;

            ShowNetImage HeroPic;

            UILabel nameLab;

            UILabel quaLab;

            UILabel levelLab;

            UILabel powerLab;

            GameObject ChooseBtn;

            UISprite duigou;

            public heroItem() { }

            public void InitHeroItem(GameObject itemObj, HeroData hero)
            {
                itemObj.SetActive(true);
                itemObj.transform.localScale = Vector3.one;
                itemObj.transform.localPosition = Vector3.zero;
                HeroKuang = UnityUtil.FindChild(itemObj.transform, "HeroKuang").gameObject.GetComponent<UISprite>();
                HeroPic = UnityUtil.FindChild(itemObj.transform, "HeroPic").gameObject.GetComponent<ShowNetImage>();
                nameLab = UnityUtil.FindChild(itemObj.transform, "nameLab").gameObject.GetComponent<UILabel>();
                quaLab = UnityUtil.FindChild(itemObj.transform, "quaLab").gameObject.GetComponent<UILabel>();
                levelLab = UnityUtil.FindChild(itemObj.transform, "levelLab").gameObject.GetComponent<UILabel>();
                powerLab = UnityUtil.FindChild(itemObj.transform, "powerLab").gameObject.GetComponent<UILabel>();
                ChooseBtn = UnityUtil.FindChild(itemObj.transform, "ChooseBtn").gameObject;
                duigou = UnityUtil.FindChild(itemObj.transform, "duigou").gameObject.GetComponent<UISprite>();

                HeroConfig config = TableManager.HeroTable.heroDic[hero.HeroID];
                RankConfig rank = TableManager.RankTabel.GetRankOnRankId(hero.RankID);
                HeroKuang.spriteName = RankTable.GetRankIconStrOnId(rank.Rank);

                levelLab.text = TableManager.LangTable.GetLang(681,hero.Level);
                quaLab.text = TableManager.LangTable.GetLang(728,hero.QualityValue);
                powerLab.text = TableManager.LangTable.GetLang(729,hero.totalProperty);
                HeroPic.StartCorTexture(config.Icon2);
                
                HeroPic.gameObject.transform.localPosition = new Vector3((float)config.TransformX, (float)config.TransformY, 0);
                HeroPic.m_uiTexture.width = config.Size1;
                HeroPic.m_uiTexture.height = config.Size2;

                nameLab.text = TableManager.LangTable.GetLang(config.Name);
                    
                    // The checkmark reflects existing picks, so rebuilt rows keep earlier
                    // selections.
                    if (UI_HeroQuickAlert._instance.sendHeroIDs.Contains(hero.HeroID))
                    {
                        duigou.enabled = true;
                    }
                    else
                    {
                        duigou.enabled = false;
                    }
                   

                // A click removes a picked hero. It adds an unpicked hero only while picks are
                // fewer than seat IDs, and otherwise shows message 733. The counter is refreshed
                // in every case.
                AddMouseClickEvent(ChooseBtn, delegate(object sender, EventArgs e)
                    {
                        if (UI_HeroQuickAlert._instance.sendHeroIDs.Contains(hero.HeroID))
                        {
                            UI_HeroQuickAlert._instance.sendHeroIDs.Remove(hero.HeroID);
                            duigou.enabled = false;
                        }
                        else if (UI_HeroQuickAlert._instance.sendHeroIDs.Count < UI_HeroQuickAlert._instance.seatIDs.Count)
                        {
                            UI_HeroQuickAlert._instance.sendHeroIDs.Add(hero.HeroID);
                            duigou.enabled = true;
                        }
                        else
                        {
                            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(733), 1.5f);
                        }
                        UI_HeroQuickAlert._instance.RefreshUI();
                    });


            }

        }
        #endregion
        /// <summary>
        /// Rebuilds every row from heroDic; row order follows the dictionary's enumeration order.
        /// </summary>
        public void UpdateAlertItem()
        {
            NGUITools.DestroyChildren(mGrid.gameObject.transform);
            foreach (int key in heroDic.Keys)
            {
                AddItem(heroDic[key]);
            }
            mGrid.Reposition();
        }

        /// <summary>
        /// The row object is not stored anywhere; its click closure keeps it alive with the
        /// GameObject.
        /// </summary>
        public void AddItem(HeroData herodata)
        {
            GameObject obj = GameObject.Instantiate(heroItemObj) as GameObject;
            obj.transform.parent = mGrid.gameObject.transform;
            heroItem item = new heroItem();
            item.InitHeroItem(obj, herodata);
        }
}
