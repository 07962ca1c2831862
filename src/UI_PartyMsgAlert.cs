/*
 * Shows the party message list. On init it requests the party records, and the PartyGetRecordReply
 * handler, registered through the property-change notification, fills a grid with one row per
 * record. ShowWindow is called only on a successful reply. A nonzero return code destroys the
 * window through Cleanup and logs the code. Each row is a clone of the hidden MsgItem template,
 * filled by a MsgItemCell from one PartyRecordInfo.
 */
using System;
using UnityEngine;

/// <summary>
/// 派对留言栏界面
/// </summary>
public class UI_PartyMsgAlert : UIWindow
{
#region 成员变量
    private static UI_PartyMsgAlert _instance;

    private UILabel titleLabel;
    private UILabel togLab1;
    private UIGrid mGrid;
    private GameObject MsgItem;
    private UIScrollView ScrollView;
#endregion

	public UI_PartyMsgAlert()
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

    public static UI_PartyMsgAlert GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_PartyMsgAlert LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PartyMsgAlert>("Prefabs/UI/Party/UI_PartyMsgAlert.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        togLab1 = FindChildComponent<UILabel>("togLab1");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        MsgItem = FindChild("MsgItem");
        // The template stays hidden; InitMsgItemCell activates each clone.
        MsgItem.SetActive(false);
        ScrollView = FindChildComponent<UIScrollView>("ScrollView");

        // The reply arrives in OnPropertyNetChanged, which AttachEvent registers; RefreshUI then
        // fills only the static title and tab text.
        AG_TcpManager.Singleton.SendPartyGetRecord();
        RefreshUI();
    }

    public void RefreshUI()
    {
        titleLabel.text =  TableManager.LangTable.GetLang(823);
        togLab1.text =  TableManager.LangTable.GetLang(824);
    }

    public override void AttachEvent()
    {
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// Receives each UI property notification, but only PartyGetRecordReply is handled; other event
    /// types fall through the switch.
    /// </summary>
    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.PartyGetRecordReply:
                {
                    GameServer_Player_Messages.PartyGetRecordReply reply = (GameServer_Player_Messages.PartyGetRecordReply)eventObj;
                
                    if (reply.RetCode == 0)
                    {
                        ShowWindow();
                        // Old rows are cleared before adding, so a repeated reply replaces the
                        // list instead of appending to it; a reply with no records leaves the grid
                        // empty.
                        NGUITools.DestroyChildren(mGrid.gameObject.transform);

                        for (int i = 0; i < reply.RecordLength; i++)
                        {
                            GameServer_Player_Messages.PartyRecordInfo recordInfo = reply.Record(i).Value;
                            AddMessageItem(i, recordInfo);
                        }
                        mGrid.Reposition();
                        // Reposition lays out the new children, and the scroll view is then reset
                        // so the list starts at its top.
                        ScrollView.ResetPosition();
                    }
                    else
                    {
                        Cleanup();
                        Debug.LogError("PartyGetRecordReply Error: " + reply.RetCode);
                    }
                }
                break;
        }
    }

    public void AddMessageItem(int index, GameServer_Player_Messages.PartyRecordInfo recordInfo)
    {
        GameObject obj = GameObject.Instantiate(MsgItem) as GameObject;
        obj.transform.SetParent(mGrid.gameObject.transform);
        // The cell object only fills the clone and is not kept anywhere.
        MsgItemCell cell = new MsgItemCell();
        cell.InitMsgItemCell(obj, index, recordInfo);
    }

    public class MsgItemCell
    {
        private UILabel mNumLab;
        private UILabel mContentLab;
        private UILabel mTimeLab;
        private UILabel mInfoLab;

        public MsgItemCell()
        {

        }

        /// <summary>
        /// Activates the clone and resets its local scale and position after it is reparented, then
        /// fills its four labels from the record.
        /// </summary>
        public void InitMsgItemCell(GameObject obj, int index, GameServer_Player_Messages.PartyRecordInfo recordInfo)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            mNumLab = UnityUtil.FindChild(obj.transform, "mNumLab").GetComponent<UILabel>();
            mContentLab = UnityUtil.FindChild(obj.transform, "mContentLab").GetComponent<UILabel>();
            mTimeLab = UnityUtil.FindChild(obj.transform, "mTimeLab").GetComponent<UILabel>();
            mInfoLab = UnityUtil.FindChild(obj.transform, "mInfoLab").GetComponent<UILabel>();

            // Displayed row numbers are 1-based, so index 0 shows 1.
            mNumLab.text = string.Format("{0}", index + 1);
            mNumLab.text = (index + 1).ToString();
            // PartyType Party1 selects text entry 812 and any other type selects 813. That name is
            // formatted into the content line together with the guest count and the total
            // attribute.
            int partyNum = recordInfo.PartyType == (int)EnPartyType.Party1 ? 812 : 813;
            string pName = TableManager.LangTable.GetLang(partyNum);
            mContentLab.text = TableManager.LangTable.GetLang(826, pName, recordInfo.GuestNumber, recordInfo.TotalAttrib);
            // OpenTime is turned into text by PropStatic.GetTimeStr before it is formatted.
            mTimeLab.text = TableManager.LangTable.GetLang(825, PropStatic.GetTimeStr(recordInfo.OpenTime));
            mInfoLab.text = TableManager.LangTable.GetLang(827, recordInfo.Score, recordInfo.Score);
        }
    }
}
