/*
 * Lets the player pick one of the ids in PropStatic.userInfo.titles and asks the server to apply
 * it. LoadSelf creates the single window from its prefab, and Cleanup destroys it. OnInit finds
 * the child widgets and calls RefreshUI, which builds one row per title id and shows the Checked
 * object on the equipped one. Clicking a row only moves Checked and records the id in curTitleId.
 * OnChangeTitle later reads that id to decide whether to call SendTitleSet.
 */
using System;
using UnityEngine;

public class UI_PlayerChangeTitle : UIWindow
{
    /// <summary>
    /// Holds the live window. Cleanup and OnDestroy both reset it to null, so LoadSelf builds a new
    /// one after any teardown.
    /// </summary>
    static private UI_PlayerChangeTitle _instance;

    private UILabel titleLabel;
    private UISprite closeBtn;
    private UIScrollView ScrollView;
    private UIGrid Grid;
    private GameObject ItemTmp;
    /// <summary>
    /// Shared by RefreshUI and the row click handlers. lastCheck is the Checked object now shown,
    /// so the next click can hide it. curTitleId stays 0 until a row matches userInfo.Title or is
    /// clicked.
    /// </summary>
    private GameObject lastCheck;
    private uint curTitleId;
    public UI_PlayerChangeTitle()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    static public void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    static public UI_PlayerChangeTitle GetInstance()
    {
        return _instance;
    }

    static public UI_PlayerChangeTitle LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PlayerChangeTitle>(
                "Prefabs/UI/UI_PlayerChangeTitle.prefab", false);
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        ScrollView = FindChildComponent<UIScrollView>("ScrollView");
        Grid = FindChildComponent<UIGrid>("Grid");
        ItemTmp = FindChild("ItemTmp");
        // The template stays inactive; only its clones under Grid are shown.
        ItemTmp.SetActive(false);
        UILabel title = FindChildComponent<UILabel>("titleLabel");
        UILabel Change = FindChildComponent<UILabel>("ChangeLab");
        title.text = TableManager.LangTable.ColorLang(LangKey.UIPlayer_ChangeTitle, LangTable.TitleLiang);
        Change.text = TableManager.LangTable.ColorLang(LangKey.UIPlayer_ChangeTitle, LangTable.BtnHei);
        RefreshUI();
    }

    public void RefreshUI()
    {
        // Old rows are removed first, so repeated calls do not stack duplicate rows.
        NGUITools.DestroyChildren(Grid.gameObject.transform);
        for (int i = 0; i < PropStatic.userInfo.titles.Count; i++)
        {
            uint titleId = PropStatic.userInfo.titles[i];
            // The indexer throws if a title id has no entry in titleTable.
            TitleConfig cfg = TableManager.titleTable.dic[(int)titleId];
            GameObject obj = GameObject.Instantiate(ItemTmp);
            obj.SetActive(true);
            obj.transform.SetParent(Grid.gameObject.transform);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            GameObject ClickObj = FindChild("CheckBg", obj);
            GameObject Checked = FindChild("Checked", obj);
            UISprite Title = FindChildComponent<UISprite>("TitlePic", obj);
            Title.spriteName = cfg.Icon;
            if (PropStatic.userInfo.Title == titleId)
            {
                Checked.SetActive(true);
                lastCheck = Checked;
                curTitleId = titleId;
            }
            else {
                Checked.SetActive(false);
            }
            // titleId and Checked are declared inside the loop body, so each handler captures its
            // own row's values rather than the last row's.
            AddMouseClickEvent(ClickObj,
               (sender, e) =>
               {
                   if (lastCheck != null) {
                       lastCheck.SetActive(false);              
                   }   
                   Checked.SetActive(true);
                   lastCheck = Checked;
                   curTitleId = titleId;
               });
        }
        Grid.Reposition();
        ScrollView.ResetPosition();
        ScrollView.RestrictWithinBounds(true);
    }


    public override void AttachEvent()
    {
        base.AttachEvent();

        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("ChangeTitle", OnChangeTitle);
    }

    public void OnChangeTitle(System.Object sender, EventArgs e)
    {
        // If the pick equals the equipped title (Title 5, curTitleId 5), the window just closes
        // with no request. A different nonzero pick such as 7 is sent, then the window closes.
        // With curTitleId 0 nothing happens and the window stays open.
        if (PropStatic.userInfo.Title > 0 && PropStatic.userInfo.Title == curTitleId)
        {
            Cleanup();
            return;
        }
        if (curTitleId > 0)
        {
            AG_TcpManager.Singleton.SendTitleSet(curTitleId);
            Cleanup();
        }
    }

    public void OnCloseBtn(System.Object sender, EventArgs e)
    {
        Cleanup();
    }
}
