/*
 * Shows the two paired children after a marriage and announces each reward item. Both entry paths
 * share one static window. LoadSelf takes the player's child, the accepted proposal and the
 * rewards, and sets isNoti false. AlertShow takes server wedding info, updates the player's adult
 * child record through PropStatic.propGirl, collects the rewards and sets isNoti true with a
 * callback. RefreshUI branches on isNoti to fill the left side with the player's child and the
 * right side with the partner, then announces the rewards. Clicking the background closes the
 * window and, only in the AlertShow path, runs the callback.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI_MarriageSuccess : UIWindow
{
    /// <summary>
    /// Invoked on close, and only when isNoti is true.
    /// </summary>
    public MarriageSuccessDelegate successDelegate;
    /// <summary>
    /// True only after AlertShow; it selects which data fields RefreshUI reads.
    /// </summary>
    private bool isNoti = false;
    private static UI_MarriageSuccess _instance = null;

    ShowNetImage myChildIcon,fChildIcon;        //子图像、女图像
    UILabel LChildNameLab, LFatherLab, LAttributeLab;   //子姓名、父亲、属性
    UILabel RChildNameLab, RFatherLab, RAttributeLab;   //女名称、女父亲、女属性

    /// <summary>
    /// Read only in the LoadSelf path, together with propsalData.
    /// </summary>
    private ChildData myChild = new ChildData();
    private ChildPropsalData propsalData = new ChildPropsalData();
    /// <summary>
    /// Read only in the AlertShow path; it supplies the child, the spouse and the father-in-law
    /// name.
    /// </summary>
    private ChildAdultData adultData = new ChildAdultData();
   public List<GameServer_Player_Messages.ItemInfo> rewardList = new List<GameServer_Player_Messages.ItemInfo>();

    //构造函数
    public UI_MarriageSuccess()
    {
        WindowLayer = UIManager.LayerID.level2;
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

    public static UI_MarriageSuccess GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    /*
     * myChild ：我的子嗣数据
     * rewardList : 奖励物品
     * propsalData ：发起人提亲数据
     *  */ 
    public static UI_MarriageSuccess LoadSelf(ChildData myChild, List<GameServer_Player_Messages.ItemInfo> rewardList, ChildPropsalData propsalData)
    {
        if (_instance == null)
            _instance = UIManager.Singleton.LoadUI<UI_MarriageSuccess>("Prefabs/UI/ZiSi/UI_MarriageSuccess.prefab", true, false);

        // Reset because the instance may be reused after an AlertShow left isNoti true.
        _instance.isNoti = false;
        _instance.myChild = myChild;
        _instance.rewardList = rewardList;
        _instance.propsalData = propsalData;
        _instance.RefreshUI();
        return _instance;
    }

    /// <summary>
    /// Unlike LoadSelf, this sets no data and does not refresh; the caller fills the fields.
    /// </summary>
    public static UI_MarriageSuccess LoadMySelf()
    {
        if (_instance == null)
            _instance = UIManager.Singleton.LoadUI<UI_MarriageSuccess>("Prefabs/UI/ZiSi/UI_MarriageSuccess.prefab", true, false);
        return _instance;
    }

    /*
     * rewardList ：奖励列表
     *  weddingInfo ：婚礼信息
     * mdelegate ：提亲成功后给发起人发的消息提示
     */ 
    public static void AlertShow(GameServer_Player_Messages.WeddingInfo weddingInfo, MarriageSuccessDelegate mdelegate)
    {
        // The window is shown before its data is set; RefreshUI at the end fills it in.
        LoadMySelf().ShowWindow();
        _instance.isNoti = true;
        _instance.successDelegate = mdelegate;

        GameServer_Player_Messages.AdultChildInfo adultInfo = weddingInfo.Children.Value;
        ChildAdultData myAdult = PropStatic.propGirl.UpdateAdultChild(adultInfo);
        List<GameServer_Player_Messages.ItemInfo> itemList = new List<GameServer_Player_Messages.ItemInfo>();
        // Copies the indexed reward entries into a list, so RefreshUI loops over rewards the same
        // way on both paths.
        for (int i = 0; i < weddingInfo.ItemRewardLength; i++)
        {
            GameServer_Player_Messages.ItemInfo item = weddingInfo.ItemReward(i).Value;
            itemList.Add(item);
        }
        _instance.adultData = myAdult;
        _instance.rewardList = itemList;

        _instance.RefreshUI();
    }

    public override void OnInit()
    {
        myChildIcon = FindChildComponent<ShowNetImage>("myChildIcon");
        fChildIcon = FindChildComponent<ShowNetImage>("fChildIcon");
        LChildNameLab = FindChildComponent<UILabel>("LChildNameLab");
        LFatherLab = FindChildComponent<UILabel>("LFatherLab");
        LAttributeLab = FindChildComponent<UILabel>("LAttributeLab");
        RChildNameLab = FindChildComponent<UILabel>("RChildNameLab");
        RFatherLab = FindChildComponent<UILabel>("RFatherLab");
        RAttributeLab = FindChildComponent<UILabel>("RAttributeLab");
    }

    public void RefreshUI()
    {
        if(isNoti)
        {
            // Sex chooses which colour tag goes on the child's name, and the partner's name gets
            // the other tag.
            if(adultData.Child.Sex == 0)
            {
                LChildNameLab.text = "[5B9FBCFF]" + adultData.Child.Name;
                RChildNameLab.text = "[CE473AFF]" + adultData.Spouse.Name;
            }
            else
            {
                LChildNameLab.text = "[CE473AFF]" + adultData.Child.Name;
                RChildNameLab.text = "[5B9FBCFF]" + adultData.Spouse.Name;
            }
            // The left father label always shows the player's nickname, on both paths.
            LFatherLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Father, PropStatic.userInfo.Nickname);
            LAttributeLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, adultData.Child.attributes);
            RFatherLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Father, adultData.FatherInLawName);
            RAttributeLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, adultData.Spouse.attributes);
            // Both portraits come from the player's child's degree config. For example, Sex 0
            // loads Clothes1 on the left and Clothes2 on the right.
            ChildDegreeConfig degreeConf = adultData.Child.GetChildDegree();
            if (adultData.Child.Sex == 0)
            {
                myChildIcon.StartCorTexture(degreeConf.Clothes1);
                fChildIcon.StartCorTexture(degreeConf.Clothes2);
            }
            else
            {
                myChildIcon.StartCorTexture(degreeConf.Clothes2);
                fChildIcon.StartCorTexture(degreeConf.Clothes1);
            }
        }
        else
        {
            if (myChild.Sex == 0)
            {
                LChildNameLab.text = "[5B9FBCFF]" + myChild.Name;
                RChildNameLab.text = "[CE473AFF]" + propsalData.Child.Name;
            }
            else
            {
                LChildNameLab.text = "[CE473AFF]" + myChild.Name;
                RChildNameLab.text = "[5B9FBCFF]" + propsalData.Child.Name;
            }
            LFatherLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Father, PropStatic.userInfo.Nickname);
            LAttributeLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, myChild.attributes);
            RFatherLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Father, propsalData.FatherName);
            RAttributeLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, propsalData.Child.attributes);
            ChildDegreeConfig degreeConf = myChild.GetChildDegree();
            if (myChild.Sex == 0)
            {
                myChildIcon.StartCorTexture(degreeConf.Clothes1);
                fChildIcon.StartCorTexture(degreeConf.Clothes2);
            }
            else
            {
                myChildIcon.StartCorTexture(degreeConf.Clothes2);
                fChildIcon.StartCorTexture(degreeConf.Clothes1);
            }
        }

        // Runs on every RefreshUI call, so each call adds the eligible items and shows the prompts
        // again.
        for (int i = 0; i < rewardList.Count; i++)
        {
            GameServer_Player_Messages.ItemInfo itemInfo = rewardList[i];
            // ItemID is cast to int to look up its config, whose localized name heads the prompt,
            // for example "Name +5".
            ItemConfig itemConf = TableManager.ItemTable.ItemDic[(int)itemInfo.ItemID];
            string showRewardStr = string.Format("{0} +{1}", TableManager.LangTable.GetLang(itemConf.Name), itemInfo.ItemAmount);
            // Only IDs above 7 are added to the item store; lower IDs are announced but not added
            // here.
            if (itemInfo.ItemID > 7)
            {
                PropStatic.propItem.AddItemCount(ref itemInfo);
            }
            HUDTextManager.Instance.AddSystemPrompt_Str(showRewardStr);
        }
    }

    //语言
    public string Language(int key)
    {
        return TableManager.LangTable.GetLang(key);
    }

    public override void AttachEvent()
    {
        // The whole background serves as the close button.
        AddChildMouseClickEvent("background", OnBackBtn);       //返回按钮
    }

    //返回按钮
    public void OnBackBtn(object sender, System.EventArgs e)
    {
        // Cleanup nulls _instance first, but isNoti and successDelegate are this object's own
        // fields and can still be read afterwards.
        Cleanup();
        if (isNoti && successDelegate != null)
        {
            successDelegate.Invoke();
        }
    }
}
