/*
 * Lists the girls that can be placed into one exile seat and lets the player pick one. LoadSelf
 * stores the seat ID and the girl dictionary on the single static instance, then RefreshUI fills
 * the labels and rebuilds the grid from clones of a hidden template. Each row's button opens
 * UI_GirlExiledConfirm. That dialog's confirm callback sends the exile request, using the seat ID
 * read from this window's instance at that moment.
 */
using UnityEngine;
using System.Collections.Generic;
public class UI_GirlExiledAlert : UIWindow
{
    public int seatID;
    /// <summary>
    /// Girl ID to girl data. LoadSelf assigns the caller's dictionary reference, not a copy, so the
    /// grid shows whatever the caller holds when it is rebuilt.
    /// </summary>
    public Dictionary<int, GirlData> girlDic;
    private static UI_GirlExiledAlert _instance = null;
    public UILabel titleLabel;
    public UILabel decLab;
    public UILabel descLabel;
    public UIScrollView scrollView;
    public UIGrid mGrid;
    public GameObject girlItemObj;
    public UI_GirlExiledAlert()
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
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }
    public static UI_GirlExiledAlert GetInstance()
    {
        return _instance;
    }
    /// <summary>
    /// Reuses the open instance if there is one, so a second call while shown swaps the seat and
    /// list and redraws. The prefab is loaded only when no instance exists.
    /// </summary>
    public static UI_GirlExiledAlert LoadSelf(int seatID,Dictionary<int,GirlData> girlDic)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlExiledAlert>("Prefabs/UI/HongYan/UI_GirlExiledAlert.prefab");
        }
        _instance.seatID = seatID;
        _instance.girlDic = girlDic;
        _instance.RefreshUI();
        return _instance;

    }
    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        decLab = FindChildComponent<UILabel>("decLab");
        descLabel = FindChildComponent<UILabel>("descLabel");
        scrollView = FindChildComponent<UIScrollView>("scrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        girlItemObj = FindChild("girlItemObj");
        // The template stays hidden. Only its clones are shown, and each is activated in
        // GirlItem.InitHeroItem.
        girlItemObj.SetActive(false);



    }
    public void RefreshUI()
    {
        titleLabel.text = TableManager.LangTable.GetLang(584);
        int count = girlDic.Count;
        // Wraps the count in NGUI color markup. For example, 4 girls give "[8ac52f]4", appended
        // after language entry 585.
        string str = string.Format("[8ac52f]{0}", count);
        decLab.text = TableManager.LangTable.GetLang(585) + str;
        descLabel.text = TableManager.LangTable.GetLang(586);
        UpdateAlertItem();
    }
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }
    public void OnCloseBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }
    public void UpdateAlertItem()
    {
        // Old rows are destroyed first so repeated refreshes do not stack duplicates. Reposition
        // then lays out the new clones.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        foreach(int key in girlDic.Keys)
        {
            AddItem(girlDic[key]);
        }
        mGrid.Reposition();
    }
    public void AddItem(GirlData girldata)
    {
        // Clones the hidden template under the grid. InitHeroItem then activates the clone and
        // fills it.
        var obj = GameObject.Instantiate(girlItemObj) as GameObject;
        obj.transform.SetParent(mGrid.gameObject.transform);

        GirlItem item = new GirlItem();
        item.InitHeroItem(obj, girldata);
    }
    public class GirlItem
    {
        private ShowNetImage GirlPic;
        private UILabel nameLab;
        private UILabel IntimacyLab;
        private UILabel CharmLab;
        private UILabel exiledLab;
        private GameObject exiledBtn;
     
        public GirlItem()
        {

        }
        public void InitHeroItem(GameObject itemObj, GirlData girldata)
        {

            // SetParent keeps the world transform by default, so local scale and position are
            // reset to seat the clone under the grid.
            itemObj.SetActive(true);
            itemObj.transform.localScale = Vector3.one;
            itemObj.transform.localPosition = Vector3.zero;

            GirlPic = UnityUtil.FindChild(itemObj.transform, "GirlPic").gameObject.GetComponent<ShowNetImage>();
            nameLab = UnityUtil.FindChild(itemObj.transform, "nameLab").gameObject.GetComponent<UILabel>();
            IntimacyLab = UnityUtil.FindChild(itemObj.transform, "IntimacyLab").gameObject.GetComponent<UILabel>();
            CharmLab = UnityUtil.FindChild(itemObj.transform, "CharmLab").gameObject.GetComponent<UILabel>();
            exiledLab = UnityUtil.FindChild(itemObj.transform, "exiledLab").gameObject.GetComponent<UILabel>();
            exiledBtn = UnityUtil.FindChild(itemObj.transform, "exiledBtn").gameObject;


            


            // The girl ID must exist in the girl table, because the dictionary indexer throws
            // otherwise.
            GirlConfig girlConfig = TableManager.GirlTable.dic[(int)girldata.GirlID];
            nameLab.text = TableManager.LangTable.GetLang(girlConfig.Name);
            IntimacyLab.text = string.Format("[c7c7c6]{0} [8ac52f] {1}", TableManager.LangTable.GetLang(98), girldata.Intimacy);
            CharmLab.text = string.Format("[c7c7c6]{0} [8ac52f] {1}", TableManager.LangTable.GetLang(99), girldata.Charm);
             exiledLab.text = TableManager.LangTable.GetLang(588);

            GirlPic.StartCorTexture(girlConfig.Icon1);
            exiledLab.text = TableManager.LangTable.GetLang(584);
            UIWindow.AddMouseClickEvent(exiledBtn, (object sender, System.EventArgs e) =>
            {
                // The seat ID is read from UI_GirlExiledAlert._instance when confirm fires rather
                // than captured here, so this window must still be open at that point.
                UI_GirlExiledConfirm.LoadSelf().ShowAlert((int)girldata.GirlID, () => {
                    AG_TcpManager.Singleton.SendExileGirl((uint)UI_GirlExiledAlert._instance.seatID, girldata.GirlID);
                });
            });


        }
    }

}
