/*
 * Runs the skin selection window for one girl. OnInit binds the widgets, hides the row template
 * and sets fixed titles. RefreshUI stores the girl data and rebuilds the skin grid from copies of
 * the template. The use button sends a skin change request, and UI_GirlView handles the reply by
 * writing the new SkinID into PropStatic.
 */
using UnityEngine;

public class UI_GirlSkinView : UIWindow
{
    #region 实例化对象
    static UI_GirlSkinView _instance;
    public UI_GirlSkinView()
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

    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }
    public static UI_GirlSkinView GetInstance()
    {
        return _instance;
    }
    public static UI_GirlSkinView LoadSelf()
    {
        if (_instance == null)
        {
            // Only the first call loads the prefab; later calls return the cached instance.
            _instance = UIManager.Singleton.LoadUI<UI_GirlSkinView>("Prefabs/UI/HongYan/UI_GirlSkinView.prefab",true,false);
        }
        return _instance;
    }
    #endregion

    #region 界面控件对象表
    public UILabel JiaoBiaoLabel;
    public UILabel TitleLabel;
    public UILabel girlName;
    public ShowNetImage HongYanPic;
    public UILabel skinNumLab;
    public UILabel skinDetailLab;
    public UILabel useLabel;
    public UIScrollView ScrollView;
    public UIGrid skinGrid;
    /// <summary>
    /// Row template, hidden in OnInit; AddItem clones it and activates each clone.
    /// </summary>
    public GameObject SkinItemTmp;

    #endregion

    #region 初始化数据

    #endregion

    #region 初始化
    /// <summary>
    /// Skin id that OnUserBtn passes to SendChangeGirlSkin.
    /// </summary>
    private uint mCurSkinId;
    private GirlData mGirlData;
    //界面对象初始化
    public override void OnInit()
    {
        base.OnInit();
        JiaoBiaoLabel = FindChildComponent<UILabel>("JiaoBiaoLabel");
        TitleLabel = FindChildComponent<UILabel>("TitleLabel");
        girlName = FindChildComponent<UILabel>("girlName");
        HongYanPic = FindChildComponent<ShowNetImage>("HongYanPic");
        skinNumLab = FindChildComponent<UILabel>("skinNumLab");
        skinDetailLab = FindChildComponent<UILabel>("skinDetailLab");
        useLabel = FindChildComponent<UILabel>("useLabel");
        ScrollView = FindChildComponent<UIScrollView>("ScrollView");
        skinGrid = FindChildComponent<UIGrid>("skinGrid");
        SkinItemTmp = FindChild("SkinItemTmp");
        // Hidden so the template itself never appears as a grid entry.
        SkinItemTmp.SetActive(false);

       
        InitUI();

    }
    void InitUI()
    {
        JiaoBiaoLabel.text = TableManager.LangTable.GetLang(LangKey.UIHongYan_JiaoBiaoLabel);
        TitleLabel.text = TableManager.LangTable.GetLang(LangKey.UIHongYan_TitleLabel);
        useLabel.text = TableManager.LangTable.GetLang(LangKey.UIHongYan_JiaoBiaoLabel);
    }

    #endregion

    #region 初始化点击事件
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("backBtn", this.OnCloseBtn);
        AddChildMouseClickEvent("useBtn", this.OnUserBtn);
    }
    public void OnUserBtn(object sender, System.EventArgs e)
    {
        // The first argument is 0 here; the reply arrives as ChangeGirlSkinReply in UI_GirlView.
        AG_TcpManager.Singleton.SendChangeGirlSkin(0, mCurSkinId);
    }
    /// <summary>
    /// 回退按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void OnCloseBtn(object sender, System.EventArgs e)
    {
        UI_GirlSkinView.Cleanup();
    }
    #endregion

    #region 刷新界面
    public void RefreshUI(GirlData data)
    {
        mGirlData = data;
        girlName.text = TableManager.LangTable.GetLang(LangKey.UIHongYan_JiaoBiaoLabel);
        skinNumLab.text = TableManager.LangTable.GetLang(LangKey.UIHongYan_JiaoBiaoLabel);
        skinDetailLab.text = TableManager.LangTable.GetLang(LangKey.UIHongYan_JiaoBiaoLabel);
        UIButton useBtn = FindChildComponent<UIButton>("useBtn");
        // The use button starts disabled on each refresh.
        useBtn.isEnabled = false;
       
        // Old rows are destroyed first so repeated refreshes do not stack rows; four rows are then
        // added.
        NGUITools.DestroyChildren(skinGrid.gameObject.transform);
        for (int i = 0; i < 4; i++)
        {
            AddItem() ;
        }
        // Grid layout and scroll position are recomputed only after all rows exist, so the new
        // rows are placed and the view is clamped to its content.
        skinGrid.Reposition();
        ScrollView.ResetPosition();
        ScrollView.RestrictWithinBounds(false);
    }
    public void AddItem()
    {
        GameObject obj = GameObject.Instantiate(SkinItemTmp) as GameObject;
        obj.SetActive(true);
        // Each clone is parented under the grid with unit scale and zero position so that
        // UIGrid.Reposition can place it.
        obj.transform.parent = skinGrid.gameObject.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;
        ShowNetImage skinPic = FindChild(obj.transform, "skinPic").GetComponent<ShowNetImage>();
        UILabel nameLab = FindChild(obj.transform, "nameLab").GetComponent<UILabel>();
        AddMouseClickEvent(obj, (object sender, System.EventArgs e) =>
        {
        });
    }
    #endregion
}
