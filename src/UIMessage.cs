/*
 * Modal prompt boxes with one or two buttons, which can show an item icon instead of plain text.
 * ShowTwo and ShowOne each load a new window from the same prefab, register it in a static list,
 * and store its text and callbacks in fields. ShowWindow then triggers OnShowWindow, and its call
 * to Refresh picks the item or tip panel and the one- or two-button layout. A click goes through
 * InnnerOnClick, which removes and destroys the box before running its callbacks. Hide,
 * FindUiMessage and Cleanup work on the static list by ID, and OnDestroy keeps that list in step
 * whichever way a box is destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 带按钮的提示窗口
/// </summary>
public class UIMessage : UIWindow
{
    public enum ENNoNeedShowTipType
    {
        enNone   = 0,
        enBagSaleByStrenth = 1,
    }
    /// <summary>
    /// Parameterless callback type used by m_btn1callbackEvent and m_btn2callbackEvent; it runs
    /// after the string callback on a click, and its return value is ignored.
    /// </summary>
    public delegate bool EventHandler();

    #region Id & MultiMode support
    /// <summary>
    /// Set once in the constructor from the shared seed, so each box gets its own number for Hide
    /// and FindUiMessage to match on.
    /// </summary>
    private int m_id;
    public int ID
    {
        get
        {
            return m_id;
        }
    }

    /// <summary>
    /// Holds every box opened by ShowTwo or ShowOne; entries leave it through Hide, OnDestroy or
    /// Cleanup. Boxes made by LoadOne are never added.
    /// </summary>
    static List<UIMessage> m_allMessageBox = new List<UIMessage>();
    /// <summary>
    /// Next ID to hand out, shared by all instances: the first box built gets 100, the next 101,
    /// and so on.
    /// </summary>
    static int m_idSeed = 100;
    #endregion
    
    public UIMessage()
    {
        // Take the current seed, then advance it, so no two boxes get the same ID.
        m_id = m_idSeed;
        ++m_idSeed;
        this.WindowLayer = UIManager.LayerID.main;
    }
    
    // Create a brand new instance;
    public static UIMessage LoadOne()
    {
        // Loaded with both flags false and hidden at once, so the caller shows it later. It is not
        // added to m_allMessageBox, so Hide, FindUiMessage and Cleanup never see it.
        UIMessage instance = UIManager.Singleton.LoadUI<UIMessage>("Prefabs/UI/UIMessage.prefab",false,false);
        instance.HideWindow();
        return instance;
    }

    /// <summary>
    /// While true, ShowOne opens nothing and returns null; Cleanup resets it to false.
    /// </summary>
    public static bool isOpen = false;

    // Cleans up all message boxes
    public static void Cleanup()
    {
        isOpen = false;
        UIMessage box;
        string fakeText = String.Empty;     // ==> 用于通过回调功能辨认调用的状态
        for (int i = 0; i < m_allMessageBox.Count; ++i)
        {
            box = m_allMessageBox[i];
            // Each box closed here counts as a right-button dismissal: its right callback gets the
            // empty text, then its right event runs, and only then is the box destroyed.
            if (box.m_btn2callback != null)
            {
                box.m_btn2callback(fakeText);
            }

            if(box.m_btn2callbackEvent != null)
            {
                box.m_btn2callbackEvent();
            }
            box.Destroy();
        }

        m_allMessageBox.Clear();
    }


    // Shows the message box with an item and two buttons
    public static UIMessage ShowTwo(int itemId, string msg, string left, string right, Func<string, bool> leftCallback = null, Func<string, bool> rightCallback = null)
    {
        // Loaded with the second flag true, unlike LoadOne, and registered before it is shown so
        // that Cleanup can reach it.
        var m = UIManager.Singleton.LoadUI<UIMessage>("Prefabs/UI/UIMessage.prefab", false, true);
        m_allMessageBox.Add(m);
        m.m_itemId = itemId;
        // The item description and the tip message both get the same text, with literal
        // backslash-n sequences turned into real line breaks; Refresh picks which one is shown
        // from itemId.
        m.m_desc = msg.Replace("\\n", "\n");
        m.m_msg = msg.Replace("\\n", "\n");
        m.m_btn1Text = left;
        m.m_btn2Text = right;
        m.m_btn1callback = leftCallback;
        m.m_btn2callback = rightCallback;

        m.ShowWindow();

        return m;
    }

    public static UIMessage ShowOne(string msg, string centerBtnName, Func<string, bool> btn1callback = null, int itemId = 0)
    {
        // The only guard against opening: while isOpen is set no box is created and the caller
        // gets null, so callers must handle a null return.
        if (isOpen)
        {
            return null;
        }
        var m = UIManager.Singleton.LoadUI<UIMessage>("Prefabs/UI/UIMessage.prefab", false, true);
        m_allMessageBox.Add(m);

        m.m_itemId = itemId;
        // Unlike ShowTwo, the message is stored as given, without converting backslash-n.
        m.m_msg = msg;
        m.LabelButtonCenter_tl.text = centerBtnName;
        // A null right text makes Refresh choose the single centre-button layout.
        m.m_btn2Text = null;
        m.m_btn1callback = btn1callback;
        m.m_btn2callback = null;

        m.ShowWindow();
        return m;
    }

    public static void ShowDisconnctDlg()
    {
        // Shows language entry 892 with the confirm text as its one button; when isOpen is set
        // ShowOne returns null and nothing appears.
        ShowOne(TableManager.LangTable.GetLang(892), TableManager.LangTable.GetLang(LangKey.UI_Confirm), delegate(string btnText)
        {
            // Switch to the login state only when not already there, then close every remaining
            // box through Cleanup.
            if (MainGame.Singleton.CurrentState != StateLogin.Instance)
            {
                MainGame.Singleton.TranslateTo(StateLogin.Instance);
            }
            Cleanup();
            return true;
        });
    }

    

    //Hide the message box with id
    public static void Hide(int id)
    {
        // Removes the first box whose ID matches and then destroys it; an unknown ID does nothing.
        // Because the box is removed before Destroy, OnDestroy then finds no entry left to remove.
        for (int i = 0; i < m_allMessageBox.Count; ++i)
        {
            UIMessage box = m_allMessageBox[i];
            if (box.ID == id)
            {
                m_allMessageBox.RemoveAt(i);
                box.Destroy();
                return;
            }
        }
    }

    /// <summary>
    /// True while a box with this ID is still registered, that is, not yet clicked, hidden or
    /// cleaned up.
    /// </summary>
    public static bool FindUiMessage(int id)
    {
        for (int i = 0; i < m_allMessageBox.Count; ++i)
        {
            UIMessage box = m_allMessageBox[i];
            if (box.ID == id)
            {
                return true;
            }
        }
        return false;
    }

    #region Event Handlers
    public override void OnInit()
    {
        base.OnInit();

        m_msgLabel = this.FindChildComponent<UILabel>("Message");
        MsgTitle = this.FindChildComponent<UILabel>("MsgTitle");
        this.m_labelLeftButton = FindChildComponent<UILabel>("LabelButtonLeft_tl");
        this.m_labelRightButton = FindChildComponent<UILabel>("LabelButtonRight_tl");
        this.m_labelCenterButton= FindChildComponent<UILabel>("LabelButtonLeft_tl");
        this.LabelButtonCenter_tl = FindChildComponent<UILabel>("LabelButtonCenter_tl");

        ItemParent = FindChild("ItemParent");
        ItemDesc = FindChildComponent<UILabel>("ItemDesc");

        m_btnLeft = FindChild("ButtonLeft");
        m_btnRight = FindChild("ButtonRight");
        m_btnCenter = FindChild("ButtonCenter");
        ContentItem = FindChild("ContentItem");
        ContentTip = FindChild("ContentTip");
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("ButtonLeft", OnClickLeft);
        AddChildMouseClickEvent("ButtonRight", OnClickRight);
        AddChildMouseClickEvent("ButtonCenter", OnClickCenter);
    }

    public override void OnDestroy()
    {
        // Destruction by any route drops the box from the registry; an index of -1 means Hide
        // already removed it.
        int index = m_allMessageBox.FindIndex(x => x.Equals(this));
        if (index != -1)
        {
            m_allMessageBox.RemoveAt(index);
        }
        base.OnDestroy();
    }

    public override void OnShowWindow()
    {
        base.OnShowWindow();
        // Refresh runs on every show, so the screen reflects whatever ShowTwo or ShowOne stored
        // before calling ShowWindow.
        this.Refresh();
    }

    #endregion

    private void Refresh()
    {
        // An item id above zero switches to the item panel. The owned amount comes from the
        // player's items, or 0 when no entry is found, an icon is built under ItemParent, and the
        // description is shown. For example, itemId 5 with no entry shows the icon with amount 0.
        if (m_itemId > 0)
        {
            var item = PropStatic.propItem.GetItemById(m_itemId);
            var amount = 0;
            if (item != null)
            {
                amount = item.ItemAmount;
            }
            UI_Item comp = UI_Item.LoadSelf();
            comp.InitItem(m_itemId, amount, ItemParent);
            ContentTip.SetActive(false);
            ContentItem.SetActive(true);
            ItemDesc.text = m_desc;
        }
        else
        {
            ContentTip.SetActive(true);
            ContentItem.SetActive(false);
            m_msgLabel.text = m_msg;
        }

        // With no right-button text, one centred button is shown with the left text. Otherwise the
        // left and right buttons show the btn1 and btn2 texts and the centre button is hidden.
        if (string.IsNullOrEmpty(m_btn2Text))
        {
            this.m_labelCenterButton.text = this.m_btn1Text;
            this.m_btnLeft.SetActive(false);
            this.m_btnRight.SetActive(false);
            this.m_btnCenter.SetActive(true);
        }
        else
        {
            this.m_labelLeftButton.text = this.m_btn1Text;
            this.m_labelRightButton.text = this.m_btn2Text;

            this.m_btnLeft.SetActive(true);
            this.m_btnRight.SetActive(true);
            this.m_btnCenter.SetActive(false);
        }
    }

    private void InnnerOnClick(GameObject go, Func<string, bool> buttonResponser, string text, EventHandler eventHandler)
    {
        // The box is removed and destroyed before any callback runs, so a callback that opens
        // another box or calls Cleanup no longer sees this one.
        Hide(this.ID);
        if(buttonResponser != null)
        {
            buttonResponser(text);
            buttonResponser = null;
        }

        if(eventHandler != null)
        {
            eventHandler();
        }
    }

    #region Mouse & Touch
    private void OnClickLeft(GameObject o)
    {
        InnnerOnClick(o, m_btn1callback, this.m_btn1Text, m_btn1callbackEvent);
    }
    private void OnClickRight(GameObject o)
    {
        InnnerOnClick(o, m_btn2callback, this.m_btn2Text, m_btn2callbackEvent);
    }
    /// <summary>
    /// The centre button is the single-button form of the left button, so it fires the left
    /// callback with the left text.
    /// </summary>
    private void OnClickCenter(GameObject o)
    {
        InnnerOnClick(o, m_btn1callback, this.m_btn1Text, m_btn1callbackEvent);
    }
    #endregion


    #region Fields
    UILabel       m_msgLabel;
    string        m_msg;

    // <Title>
    UILabel       MsgTitle;
    // </Title>

    // <Buttons>
    public GameObject       m_btnCenter;
    public GameObject       ContentTip;

    // <Left Button>
    GameObject ItemParent;  //物件Parent
    /// <summary>ShowTwo without an item: a plain confirm box.</summary>
    public const int Type_Ok = 0;
    int m_itemId;  //道具Id
    UILabel ItemDesc;  // 道具信息
    string m_desc;  //道具信息
    public GameObject       m_btnLeft;
    // </Left Button>
    // <Right Button>
    public GameObject       m_btnRight;
    // </Right Button>
    public GameObject       ContentItem;
    // </Buttons>

    // detail buttons
    Func<string, bool>    m_btn1callback;
    Func<string, bool>    m_btn2callback;

    /// <summary>
    /// Public so callers can attach extra actions after showing. Each runs after the matching
    /// string callback on a click, and Cleanup also runs the right one.
    /// </summary>
    public EventHandler    m_btn1callbackEvent;
    public EventHandler    m_btn2callbackEvent;

    // call back ，传入自定义的一个参数
    public int m_param;

    // <details

    UILabel           m_labelLeftButton;
    UILabel           m_labelCenterButton;
    UILabel         LabelButtonCenter_tl;
    string m_btn1Text;

    UILabel m_labelRightButton;
    string m_btn2Text;
    // </details>

    #endregion
}
