/*
 * Shows the marriage proposals made to the player's children as a scrolling list, and lets the
 * player reject one, reject all, or accept one. One window instance lives in a static field.
 * LoadSelf creates it when needed and sends a proposal request. RefreshUI copies the proposal list
 * and diamond balance and rebuilds the rows. Each row is a ChildItem cloned from a hidden template
 * cell. Its buttons reach back through the static instance to record which proposal or index is in
 * play before sending a reject or approve request. RejectReply and MarriageSuccess later read that
 * recorded state to trim the list or open the success window.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI_MarRequestListAlert : UIWindow
{
    /// <summary>
    /// Rows are built by index into this list, so its order is the display order, and ChildItem
    /// reads it through _instance.
    /// </summary>
    private List<ChildPropsalData> propsalList = new List<ChildPropsalData>();     //提亲子嗣列表
    /// <summary>
    /// The proposal whose single reject was sent last; RejectReply removes it from the list when
    /// the reply code is 0.
    /// </summary>
    private ChildPropsalData propsalData = new ChildPropsalData();
    /// <summary>
    /// Stays -1 until an approve is sent from a row; MarriageSuccess uses it to pick the matched
    /// proposal.
    /// </summary>
    int selectIndex = -1;
    /// <summary>
    /// Tells RejectReply whether the last reject sent covered all proposals or only propsalData.
    /// </summary>
    private bool isAll = false;
    private ChildData myChild = new ChildData();

    /// <summary>
    /// Shared by the static helpers and by every row's click handlers, so it must be set before
    /// rows are built.
    /// </summary>
    private static UI_MarRequestListAlert _instance = null;

    private UILabel titleLabel;
    private UIScrollView scrollView;
    private UIGrid mGrid;
    GameObject childCell;
    UILabel diamondLab, nofamilyLab, allRefuseLab;

    //构造函数
    public UI_MarRequestListAlert()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    //清除
    public static void Cleanup()
    {
        if (_instance != null)
        {
            // The instance is destroyed and forgotten together, so the next LoadSelf builds a
            // fresh window.
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public static UI_MarRequestListAlert GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Clears the static reference however the window is destroyed, so GetInstance never hands
        // back a destroyed window.
        _instance = null;
    }

    public static UI_MarRequestListAlert LoadSelf()
    {
        if (_instance == null)
            _instance = UIManager.Singleton.LoadUI<UI_MarRequestListAlert>("Prefabs/UI/ZiSi/UI_MarRequestListAlert.prefab", true, false);
        // Runs on every LoadSelf, even when the window already exists, so reopening always asks
        // the server again.
        _instance.RequestData();
        return _instance;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        titleLabel.text = TableManager.LangTable.GetLang(LangKey.UIMar_TiQinRequest);           //提亲请求标题

        scrollView = FindChildComponent<UIScrollView>("scrollView");            
        mGrid = FindChildComponent<UIGrid>("mGrid");                         
        childCell = FindChild("childCell");                  
        // The template stays hidden so only its clones appear; each clone is re-enabled in
        // InitChildItem.
        childCell.SetActive(false);
        diamondLab = FindChildComponent<UILabel>("diamondLab");
        nofamilyLab = FindChildComponent<UILabel>("nofamilyLab");
        // Hidden here; UpdateTabel shows it only when the proposal list is empty.
        nofamilyLab.enabled = false;
        nofamilyLab.text = "There are no family members for the time being.";
        allRefuseLab = FindChildComponent<UILabel>("allRefuseLab");
        allRefuseLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_YiJianJuJue);
    }

    public void RefreshUI()
    {

        // The displayed list is whatever propsalChildList holds at this moment, so rows reflect
        // the data at refresh time.
        propsalList = PropStatic.propGirl.propsalChildList;
        diamondLab.text = PropStatic.userInfo.GetDiamond();

        UpdateTabel();
    }

    //请求数据
    public void RequestData()
    {
        AG_TcpManager.Singleton.SendGetProposal(0);
    }

    //联姻成功
    public void MarriageSuccess(List<GameServer_Player_Messages.ItemInfo> rewardList)
    {
        // Cleanup destroys the window and nulls _instance, but this method keeps reading its own
        // fields afterwards. For example, selectIndex 2 picks propsalList[2] for the success
        // window, together with the chosen child and the rewards.
        Cleanup();
        if(propsalList.Count > 0 && selectIndex != -1)
        {
            UI_MarriageSuccess.LoadSelf(myChild, rewardList, propsalList[selectIndex]).ShowWindow();
        }
    }

    //拒绝回复
    public void RejectReply(int reCode)
    {
        // Any other reply code leaves the list and rows untouched.
        if(reCode == 0)
        {
            // isAll was set by whichever reject button was pressed last. It decides between
            // emptying the whole list and dropping just the recorded proposal.
            if(isAll)
            {
                propsalList.Clear();
            }
            else
            {
                if (propsalList.Contains(propsalData))
                    propsalList.Remove(propsalData);
            }
            UpdateTabel();
        }
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnBackBtn);         //返回按钮
        AddChildMouseClickEvent("allRefuseBtn", OnAllRefuseBtn);//全部拒绝按钮
    }

    //返回按钮
    public void OnBackBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// 全部拒绝按钮
    /// </summary>
    public void OnAllRefuseBtn(object sender, System.EventArgs e)
    {
        if (propsalList.Count > 0)
        {
            isAll = true;
            // Reject-all sends 0 as the child ID, whereas a row's reject sends that proposal's
            // child ID.
            AG_TcpManager.Singleton.SendProposalReject(0);
        }
        else
        {
            // With nothing to reject, no request is sent and a notice shows for 1.5 seconds
            // instead.
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIMar_NoRequest), 1.5f, true);
        }
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void UpdateTabel()
    {
        nofamilyLab.enabled = propsalList.Count == 0 ? true : false;
        // Old rows are destroyed before new ones are added, so repeated refreshes never duplicate
        // cells.
        NGUITools.DestroyChildren(this.mGrid.gameObject.transform);
        for (int i = 0; i < propsalList.Count; i++)
        {
            AddCell(i);
        }
        mGrid.Reposition();
        // Repositioning the grid and then resetting the scroll view makes the rebuilt list start
        // from its top.
        scrollView.ResetPosition();
    }

    /// <summary>
    /// 添加一个Cell
    /// </summary>
    /// <param name="index"></param>
    public void AddCell(int index)
    {
        GameObject itemObj = GameObject.Instantiate(childCell);
        // SetParent with one argument keeps the clone's world position, so InitChildItem then
        // resets its local position and scale.
        itemObj.transform.SetParent(this.mGrid.gameObject.transform);
        ChildItem item = new ChildItem();
        item.InitChildItem(itemObj, index);
    }

    /// <summary>
    /// item子项
    /// </summary>
    public class ChildItem
    {
        ShowNetImage childIcon;     //子嗣头像
        UISprite identityIcon;      //身份图标
        UILabel nameLab;            //姓名标签
        UILabel fatherLab;          //父亲名称
        UILabel attributeLab;       //属性
        UILabel costLab;            //消耗
        UILabel coseNumLab;         //消耗数
        GameObject refuseBtn;       //拒绝按钮
        UILabel refuseLab;          //拒绝按钮文字
        GameObject agreeBtn;        //同意按钮
        UILabel agreeLab;           //同意按钮文字

        public ChildItem() { }

        /// <summary>
        /// 初始化子项
        /// </summary>
        /// <param name="itemObj"></param>
        public void InitChildItem(GameObject itemObj, int index)
        {
            itemObj.SetActive(true);
            itemObj.transform.localPosition = Vector3.zero;
            itemObj.transform.localScale = Vector3.one;

            childIcon = UnityUtil.FindChild(itemObj.transform, "childIcon").gameObject.GetComponent<ShowNetImage>();
            identityIcon = UnityUtil.FindChild(itemObj.transform, "identityIcon").gameObject.GetComponent<UISprite>();
            nameLab = UnityUtil.FindChild(itemObj.transform, "nameLab").gameObject.GetComponent<UILabel>();
            fatherLab = UnityUtil.FindChild(itemObj.transform, "fatherLab").gameObject.GetComponent<UILabel>();
            attributeLab = UnityUtil.FindChild(itemObj.transform, "attributeLab").gameObject.GetComponent<UILabel>();
            costLab = UnityUtil.FindChild(itemObj.transform, "costLab").gameObject.GetComponent<UILabel>();
            coseNumLab = UnityUtil.FindChild(itemObj.transform, "coseNumLab").gameObject.GetComponent<UILabel>();
            refuseLab = UnityUtil.FindChild(itemObj.transform, "refuseLab").gameObject.GetComponent<UILabel>();
            agreeLab = UnityUtil.FindChild(itemObj.transform, "agreeLab").gameObject.GetComponent<UILabel>(); 

            refuseBtn = UnityUtil.FindChild(itemObj.transform, "refuseBtn").gameObject;
            agreeBtn = UnityUtil.FindChild(itemObj.transform, "agreeBtn").gameObject;

            // Reads the proposal by index from the static instance, so the list must not change
            // between AddCell and this line.
            ChildPropsalData propsalData = _instance.propsalList[index];
            fatherLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Father,propsalData.FatherName);
            nameLab.text = propsalData.Child.Name;
            attributeLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, propsalData.Child.attributes);
            costLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_Free);
            // One degree config supplies the badge sprite, both portrait choices, the diamond cost
            // and the cost item.
            ChildDegreeConfig degreeConf = propsalData.Child.GetChildDegree();
            identityIcon.spriteName = degreeConf.DegreePic;
            // Sex picks which portrait field, Clothes1 or Clothes2, is loaded for this child.
            if(propsalData.Child.Sex == 0)
            {
                childIcon.StartCorTexture(degreeConf.Clothes1);
            }
            else
            {
                childIcon.StartCorTexture(degreeConf.Clothes2);
            }

            ItemConfig itemconf = TableManager.ItemTable.ItemDic[degreeConf.ItemId];
            // For example, a DiamondsCost of 50 and an item whose localized name is "X" produce
            // "50/X".
            coseNumLab.text = degreeConf.DiamondsCost + "/"+ TableManager.LangTable.GetLang(itemconf.Name);
            refuseLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_JuJue);
            agreeLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_LianYin);
            // The closure captures this row's proposal. It records that proposal with isAll false,
            // so a successful reply removes only this row.
            AddMouseClickEvent(refuseBtn, delegate (object sender, System.EventArgs e) {
                Debug.Log("拒绝.....");
                _instance.propsalData = propsalData;
                _instance.isAll = false;
                AG_TcpManager.Singleton.SendProposalReject(propsalData.Child.ChildID);
            });

            AddMouseClickEvent(agreeBtn, delegate (object sender, System.EventArgs e) {
                Debug.Log("联姻.....");
                //打开选择子嗣
                UI_MarSelectAlert.LoadSelf(propsalData.Child).ShowWindow();
                UI_MarSelectAlert.GetInstance().SelectChildData(delegate (ChildData SchildData) {
                    if(SchildData != null)
                    {
                        _instance.myChild = SchildData;
                        // The method alert gives two choices, sent as approve mode 1 or 2. Each
                        // choice records the row index just before sending, so MarriageSuccess can
                        // find the matched proposal.
                        UI_MarMethodAlert.LoadSelf(degreeConf).ShowAlert(delegate {
                            _instance.selectIndex = index;
                            AG_TcpManager.Singleton.SendProposalApprove(SchildData.ChildID, propsalData.ChildId, 1);
                        }, delegate {
                            _instance.selectIndex = index;
                            AG_TcpManager.Singleton.SendProposalApprove(SchildData.ChildID, propsalData.ChildId, 2);
                        });
                    }
                });
            });
        }
    }
}
