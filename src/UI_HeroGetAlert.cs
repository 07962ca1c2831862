/*
 * Shows a popup for a newly obtained hero. ShowNewHero opens the single window, fills in the
 * portrait and name, adds one grid item per qualification with its stars, and puts the star total
 * in the title. Taps on the mask do nothing for the first 1.5 seconds. After that, a tap requests
 * fresh player and hero data, destroys the window and, if a girl ID above 0 was given, opens the
 * girl alert next.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_HeroGetAlert : UIWindow
{
    /// <summary>
    /// Stays false until EnabledButtonClick runs 1.5 seconds after ShowNewHero, so an early tap on
    /// the mask does not close the alert.
    /// </summary>
    bool isShow = false;
    private static UI_HeroGetAlert _instance;
    UILabel nameLabel;
    ShowNetImage HeroPic;
    UILabel QuatitleLab;
    UIScrollView ScrollView;
    GameObject qualiItem;
    UIGrid QGrid;
    /// <summary>
    /// A value of -1 means no follow-up alert; OnBackBtn opens the girl alert only for values above
    /// 0.
    /// </summary>
    int mGirlId = -1;

    public UI_HeroGetAlert()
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
    public static UI_HeroGetAlert GetInstance()
    {
        return _instance;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }
    public static UI_HeroGetAlert LoadSelf()
    {
        if (_instance == null)
        {
            ///<remarks>加载后除非场景销毁否则不会清理。设计成单例形式，用到的时候用instance调用。需要每次加载时调用Show和Hide</remarks> 
            _instance = UIManager.Singleton.LoadUI<UI_HeroGetAlert>("Prefabs/UI/UI_HeroGetAlert.prefab", true, false);
        }
        return _instance;
    }
    public override void OnInit()
    {
        nameLabel = FindChildComponent<UILabel>("nameLabel");
        QuatitleLab = FindChildComponent<UILabel>("QuatitleLab");
        qualiItem = FindChild("qualiItem");
        qualiItem.SetActive(false);
        ScrollView = FindChildComponent<UIScrollView>("ScrollView");
        QGrid = FindChildComponent<UIGrid>("QGrid");
        HeroPic = FindChildComponent<ShowNetImage>("HeroPic");
        nameLabel.text = string.Empty;
        QuatitleLab.text = string.Empty;
    }
    public void ShowNewHero(int heroId, int girlId = -1)
    {
        mGirlId = girlId;
        ShowWindow();
        HeroConfig hconfig = TableManager.HeroTable.heroDic[heroId];
        HeroPic.StartCorTexture(hconfig.Icon2);
        nameLabel.text = Language(hconfig.Name);


        List<int> quaList = HeroTable.CreatQuaList(heroId);
        // Clears the items from an earlier call before adding new ones, so the grid shows only
        // this hero's qualifications.
        NGUITools.DestroyChildren(QGrid.gameObject.transform);
        int staNum = 0;
        for (int i = 0; i < quaList.Count; i++)
        {
            QualificationsConfig qconfig = TableManager.QualificationsTabel.quaDic[quaList[i]];
            // Sums the stars of all qualifications; for example, qualifications with 3, 2 and 4
            // stars give a total of 9 in the title.
            staNum = staNum + qconfig.Star;
            var item = GameObject.Instantiate<GameObject>(qualiItem);
            item.transform.SetParent(QGrid.gameObject.transform);
            QualityItem _item = new QualityItem();
            _item.InitQualiItem(item, qconfig);
        }
        QuatitleLab.text = _instance.Language(LangKey.UIHero_ZongHeZiZhi) + staNum;
        QGrid.Reposition();
        // Lays out the grid once all items are added, then moves the scroll view back to its
        // start.
        ScrollView.ResetPosition();
        this.Invoke(EnabledButtonClick, 1.5f);
        //请求服务器刷新雄英英雄数量
        AG_TcpManager.Singleton.SendGetPlayerInfo(PropStatic.userInfo.PlayerID);
    }
    public void EnabledButtonClick()
    {
        isShow = true;
    }
    public string Language(int key)
    {
        return TableManager.LangTable.GetLang(key);
    }
    public override void AttachEvent()
    {
        AddChildMouseClickEvent("Mask", OnBackBtn);
    }
    ///<summary> 点返回按钮 关闭界面 </summary>  
    public void OnBackBtn(object sender, EventArgs e)
    {
        if (isShow)
        {
            AG_TcpManager.Singleton.SendGetPlayerInfo(ClientNet.userid);
            AG_TcpManager.Singleton.SendGetPlayerAllHero();
            UI_HeroGetAlert.Cleanup();
            if (mGirlId > 0)
            {
                UI_GirlGetlAlert.LoadSelf(mGirlId).ShowWindow();
            }
        }
    }

    public class QualityItem
    {
        UISprite bookIcon;
        UILabel bookName;
        UILabel qualiLab;
        UIGrid starGrid;
        GameObject star;

        public void InitQualiItem(GameObject obj, QualificationsConfig quaConfig)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            bookIcon = UnityUtil.FindChild(obj.transform, "bookIcon").GetComponent<UISprite>();
            bookName = UnityUtil.FindChild(obj.transform, "bookName").GetComponent<UILabel>();
            qualiLab = UnityUtil.FindChild(obj.transform, "qualiLab").GetComponent<UILabel>();
            starGrid = UnityUtil.FindChild(obj.transform, "starGrid").GetComponent<UIGrid>();
            star = UnityUtil.FindChild(obj.transform, "star").gameObject;
            // The template star stays hidden; only its clones are shown.
            star.SetActive(false);
            bookIcon.spriteName = quaConfig.Icon;
            bookName.text = TableManager.LangTable.GetLang(quaConfig.Name) + "lv1";
            qualiLab.text = "[b0b7bd]" + TableManager.QualificationsTabel.QuaStrForQuaType(quaConfig.QuaType) + ": [fea93e]" + quaConfig.Star;
            NGUITools.DestroyChildren(starGrid.transform);
            for (int i = 0; i < quaConfig.Star; i++)
            {
                var obj2 = GameObject.Instantiate<GameObject>(star);
                obj2.transform.SetParent(starGrid.gameObject.transform);
                obj2.SetActive(true);
                obj2.transform.localPosition = Vector3.zero;
                obj2.transform.localScale = Vector3.one;
            }
            starGrid.Reposition();
        }
    }

}
