/*
 * Confirmation dialog for creating a group. It shows the player's level description and study
 * income from the player experience table, and how many of item 221 the player holds against the
 * one needed. The create button checks that count again, asks UI_HanLinView to send the creation
 * request, shows a waiting indicator and closes itself. A single instance is kept in a static
 * field, set by LoadSelf and cleared by Cleanup and OnDestroy.
 */
using UnityEngine;
using System;

/// <summary>
/// 组建学社需要几个文本框
/// </summary>
public class UI_HLCreatTeamAlert : UIWindow
{
	//--------------------------UI控件变量-------------------//
	private static UI_HLCreatTeamAlert _instance;
    //窗口控件变量

    private UILabel titleLabel;
    private UILabel cancelLab;
    private UILabel creatLab;
    private UILabel DescLab;
    private UILabel gradeLab;
    private UILabel IncomeLab;
    private UILabel consumptionLab;


    //--------------------------逻辑变量---------------------//

    public UI_HLCreatTeamAlert()
    {
        this.WindowLayer = UIManager.LayerID.main;
    }
	/// <summary>
	/// 关闭窗口
	/// </summary>
	public static void Cleanup()
	{
		if (_instance != null)
		{
			_instance.Destroy(true,true);
            // Clearing the reference lets LoadSelf open a fresh dialog next time.
            _instance = null;
        }
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		// Also clears the reference when the dialog is destroyed by other means.
		_instance = null;
	}
    /// <summary>
    /// 获取
    /// </summary>
    /// <returns></returns>
    public static UI_HLCreatTeamAlert GetInstance()
    {
        return _instance;
    }
    /// <summary>
    /// 加载UI窗口
    /// </summary>
    /// <returns></returns>
    public static UI_HLCreatTeamAlert LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_HLCreatTeamAlert>("Prefabs/UI/NeiGeHanLin/UI_HLCreatTeamAlert.prefab",true,false);
        }
        return _instance;
    }
    /// <summary>
    /// 寻找控件， 在容器自身调用
    /// </summary>
    public override void OnInit()
    {      
        //窗口控件赋值
        titleLabel = this.FindChildComponent<UILabel>("titleLabel");
        cancelLab = this.FindChildComponent<UILabel>("cancelLab");
        creatLab = this.FindChildComponent<UILabel>("creatLab");
        DescLab = this.FindChildComponent<UILabel>("DescLab");
        gradeLab = this.FindChildComponent<UILabel>("gradeLab");
        IncomeLab = this.FindChildComponent<UILabel>("IncomeLab");
        consumptionLab = this.FindChildComponent<UILabel>("consumptionLab");
        
        // Labels are filled only here, so the item count shown is the count at the moment the
        // dialog opened.
        RefreshUI();
      }

    public void RefreshUI()
    {
        // Keyed by the player's current level. A level missing from the table makes the dictionary
        // indexer throw.
        PlayerExpConfig expTable = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];

        titleLabel.text = TableManager.LangTable.GetLang(626);
        cancelLab.text = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
        creatLab.text = TableManager.LangTable.GetLang(644);
        DescLab.text = TableManager.LangTable.GetLang(645);

        gradeLab.text = "[c7c7c6]"+ TableManager.LangTable.GetLang(646) + TableManager.LangTable.GetLang(expTable.PlayerLvDes);
        IncomeLab.text = "[c7c7c6]" + TableManager.LangTable.GetLang(647, expTable.StudyExp);

        ItemConfig itemInfo = TableManager.ItemTable.ItemDic[221];
        string itemName = TableManager.LangTable.GetLang(itemInfo.Name);
        int itemCount = PropStatic.propItem.MyItemCountForId(221);
        
        // Builds text such as label, item name, then "(held/1)". The colour tag switches when the
        // player holds none, so 0 items gives "(0/1)" in the second colour.
        string temp = string.Format("{0} [8ac52f]{1}({2}/1) ", TableManager.LangTable.GetLang(648), itemName, itemCount);
        if (itemCount <= 0)
        {
            temp = string.Format("{0} [ce473a]{1}({2}/1) ", TableManager.LangTable.GetLang(648), itemName, itemCount);
        }
        
        consumptionLab.text = "[c7c7c6]" + temp;
    }
    /// <summary>
    /// 添加消息事件 子类重写
    /// </summary>
    public override void AttachEvent()
    {
        AddChildMouseClickEvent("cancelBtn", OnCancelBtn);
        AddChildMouseClickEvent("creatBtn", OnCreatBtn);
    }

    public void OnCancelBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }
    public void OnCreatBtn(object sender, System.EventArgs e)
    {

        ItemConfig itemInfo = TableManager.ItemTable.ItemDic[221];
        string itemName = TableManager.LangTable.GetLang(itemInfo.Name);
        int itemCount = PropStatic.propItem.MyItemCountForId(221);

        // The count is read again at click time instead of trusting the label, which may be out of
        // date.
        if (itemCount > 0)
        {
            UI_HanLinView.LoadSelf().RequestCreatTeamInfo();
            // The waiting indicator is shown for the request sent through UI_HanLinView and is not
            // hidden by this dialog.
            UICWaiting.ShowWaiting();
            Cleanup();
        }
        else
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_ItemNone), 1.5f, true);
        }
    }
}
