/*
 * Lets the player pick one of their own adult children to pair with a given child. LoadSelf stores
 * that target child, filters the adult children in PropStatic.propGirl and rebuilds the rows. The
 * filter keeps only children with Status 0, the same DegreeType and a different Sex. The caller
 * must register a callback through SelectChildData before any button is pressed, because both
 * buttons invoke it directly. A row's button passes that row's child and the close button passes
 * null, and each then destroys the window.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 子嗣选择弹框
/// </summary>
public class UI_MarSelectAlert : UIWindow
{
    public delegate void MarSelectChildDelegate(ChildData myChild);
    /// <summary>
    /// Set only through SelectChildData; called with the picked child, or with null on close.
    /// </summary>
    public MarSelectChildDelegate mySelectDelegate;
    private List<ChildAdultData> adultList = new List<ChildAdultData>();
    /// <summary>
    /// Holds the child being matched against; the filtering itself uses the parameter passed to
    /// MatchToChildList.
    /// </summary>
    private ChildData toChild = new ChildData();

    private static UI_MarSelectAlert _instance = null;

    private UILabel titleLabel;
    private UIScrollView scrollView;
    private UIGrid mGrid;
    GameObject childCell;

    //构造函数
    public UI_MarSelectAlert()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    //清除
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public static UI_MarSelectAlert GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_MarSelectAlert LoadSelf(ChildData toChild)
    {
        if (_instance == null)
            _instance = UIManager.Singleton.LoadUI<UI_MarSelectAlert>("Prefabs/UI/ZiSi/UI_MarSelectAlert.prefab", true, false);
        // An existing window is reused, and the list is refiltered for the new target on each
        // call.
        _instance.toChild = toChild;
        _instance.MatchToChildList(toChild);
        return _instance;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        titleLabel.text = TableManager.LangTable.GetLang(LangKey.UIMar_ChooseChild);

        scrollView = FindChildComponent<UIScrollView>("scrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        childCell = FindChild("childCell");
        childCell.SetActive(false);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnBackBtn);         //返回按钮
    }

    //返回按钮
    public void OnBackBtn(object sender, System.EventArgs e)
    {
        // The null result is delivered before Cleanup, so the caller can tell that nothing was
        // chosen.
        mySelectDelegate.Invoke(null);
        Cleanup();
    }

    public void MatchToChildList(ChildData toChild)
    {
        // Clearing first stops repeated loads from stacking old matches into the list.
        adultList.Clear();
        foreach (ulong childid in PropStatic.propGirl.adultChildDic.Keys)
        {
            ChildAdultData adultData = PropStatic.propGirl.adultChildDic[childid];
            // Adult children whose Status is not 0 are skipped and never offered.
            if (adultData.Status == 0) {
                ChildDegreeConfig fromDegree = adultData.Child.GetChildDegree();
                ChildDegreeConfig toDegree = toChild.GetChildDegree();
                // For example, a target with DegreeType 3 and Sex 1 keeps only adults with
                // DegreeType 3 and Sex 0.
                if(fromDegree.DegreeType == toDegree.DegreeType && adultData.Child.Sex != toChild.Sex) {
                    adultList.Add(adultData);
                }
            }
        }
        UpdateTabel();
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void UpdateTabel()
    {
        // Rebuilds every row from adultList in order, destroying earlier rows first, so rows match
        // the filtered list.
        NGUITools.DestroyChildren(this.mGrid.gameObject.transform);
        for (int i = 0; i < adultList.Count; i++)
        {
            AddCell(i);
        }
        mGrid.Reposition();
        scrollView.ResetPosition();
    }

    /// <summary>
    /// 添加一个Cell
    /// </summary>
    public void AddCell(int index)
    {
        GameObject itemObj = GameObject.Instantiate(childCell);
        itemObj.transform.SetParent(this.mGrid.gameObject.transform);
        ChildItem item = new ChildItem();
        item.InitChildItem(itemObj, index);
    }

    //选择子嗣回调
    public void SelectChildData(MarSelectChildDelegate selectDelegate)
    {
        this.mySelectDelegate = selectDelegate;
    }

    /// <summary>
    /// item子项
    /// </summary>
    public class ChildItem
    {
        UISprite IdSp;                  //身份
        ShowNetImage childIcon;         //头像
        UILabel nameLab;                //名称
        UILabel attributeLab;           //属性
        UILabel buttonLab;              //按钮文字
        GameObject buttonObj;           //按钮对象

        public ChildItem() { }

        /// <summary>
        /// 初始化子项
        /// </summary>
        /// <param name="itemObj"></param>
        public void InitChildItem(GameObject itemObj,int index)
        {
            itemObj.SetActive(true);
            itemObj.transform.localPosition = Vector3.zero;
            itemObj.transform.localScale = Vector3.one;

            IdSp = UnityUtil.FindChild(itemObj.transform, "IdSp").gameObject.GetComponent<UISprite>();
            nameLab = UnityUtil.FindChild(itemObj.transform, "nameLab").gameObject.GetComponent<UILabel>();
            attributeLab = UnityUtil.FindChild(itemObj.transform, "attributeLab").gameObject.GetComponent<UILabel>();
            buttonLab = UnityUtil.FindChild(itemObj.transform, "titleLab").gameObject.GetComponent<UILabel>();
            buttonObj = UnityUtil.FindChild(itemObj.transform, "button").gameObject;
            childIcon = UnityUtil.FindChild(itemObj.transform, "childIcon").gameObject.GetComponent<ShowNetImage>();

            // Reads the filtered entry through the static instance by index, so rows must be built
            // while _instance is set.
            ChildAdultData adultData = _instance.adultList[index];
            // Sex picks which portrait field of the degree config is loaded.
            if(adultData.Child.Sex == 0)
            {
                childIcon.StartCorTexture(adultData.Child.GetChildDegree().Clothes1);
            }
            else
            {
                childIcon.StartCorTexture(adultData.Child.GetChildDegree().Clothes2);
            }
            IdSp.spriteName = adultData.Child.ChildDegreeSpriteName();            //加载图片
            attributeLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, adultData.Child.attributes);                  //加载属性
            nameLab.text = adultData.Child.Name;                            //名称

            buttonLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Choose);            //选择
            //按钮点击
            AddMouseClickEvent(buttonObj, delegate (object sender, System.EventArgs e) {
                Debug.Log("选择子嗣.....");
                // The callback is read through _instance before Cleanup nulls it, so this order
                // must stay.
                _instance.mySelectDelegate.Invoke(adultData.Child);
                Cleanup();
            });
        }
    }
}
