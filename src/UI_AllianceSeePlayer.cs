/*
 * An alliance member list window. OnInit binds the prefab children, hides the row template and
 * requests the member list. RefreshUI reads the viewer's own Title, the guild totals and the
 * member list from PropStatic.propStage, then rebuilds one row per member from the template. Each
 * row's change button opens UI_AllianceChangeTitle for that member. The exit button asks for
 * confirmation before sending a quit request and clearing the local guild state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_AllianceSeePlayer : UIWindow
{
    private static UI_AllianceSeePlayer _instance;

   

    private UILabel titleLabel;
    private UILabel AlianceNum;
    private GameObject ExitBtn;
    private UILabel ExitLab;
    private UILabel Tip;
    private UIScrollView mScrollView;
    private UIGrid mGrid;
    private GameObject ItemTmp;
    /// <summary>
    /// Collects the name label of each row created by RefreshUI.
    /// </summary>
    List<ItemObj> list = new List<ItemObj>();

    public UI_AllianceSeePlayer()
    {
        this.WindowLayer = UIManager.LayerID.main;
    }
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_AllianceSeePlayer GetInstance()
    {
        return _instance;
    }

    public static UI_AllianceSeePlayer LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_AllianceSeePlayer>("Prefabs/UI/Alliance/UI_AllianceSeePlayer.prefab", true, false);
        }
        return _instance;
    }
    public override void OnInit()
    {
        base.OnInit();
        titleLabel = this.FindChildComponent<UILabel>("titleLabel");
        AlianceNum = this.FindChildComponent<UILabel>("AlianceNum");
        ExitBtn = this.FindChild("ExitBtn");
        ExitLab = this.FindChildComponent<UILabel>("ExitLab");
        Tip = this.FindChildComponent<UILabel>("Tip");
        mScrollView = this.FindChildComponent<UIScrollView>("mScrollView");
        mGrid = this.FindChildComponent<UIGrid>("mGrid");
        ItemTmp = this.FindChild("ItemTmp");

        // The template stays hidden; only its clones are switched on.
        ItemTmp.SetActive(false);

        // RefreshUI takes no parameters and draws from PropStatic.propStage, so the member data
        // must already be stored there when it runs.
        AG_TcpManager.Singleton.SendListGuildMember();
    }

    public void RefreshUI()
    {
        // A viewer whose own Title is 1 gets no exit button.
        if (PropStatic.propStage.Title == 1)
        {
            ExitBtn.SetActive(false);
        }
        else
        {
            ExitBtn.SetActive(true);
        }
        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_SeePlayer, LangTable.TitleLiang);
        string str = LangTable.TextBai + PropStatic.propStage.guildData.Members + "/" + PropStatic.propStage.guildData.cfg.Number + LangTable.E;
        AlianceNum.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoNum, LangTable.TextBai) + str;
        ExitLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Exit, LangTable.BtnHei);
        Tip.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_TurnOther, LangTable.TextBai);

        // The old rows are destroyed first so that a repeated refresh does not stack duplicate
        // rows.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        for (int i = 0; i < PropStatic.propStage.members.Count; i++)
        {
            GuildMemberData d = PropStatic.propStage.members[i];

            // Each clone is parented to the grid with its scale and position reset. Its final
            // place is set later by mGrid.Reposition.
            GameObject item = GameObject.Instantiate(ItemTmp);
            item.SetActive(true);
            item.transform.SetParent(mGrid.gameObject.transform);
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero;

            // These lookups are scoped to the new row, so each row's labels are found inside that
            // row.
            UILabel name = this.FindChildComponent<UILabel>("NameAndOffice", item);
            UILabel fighting = this.FindChildComponent<UILabel>("Power", item);
            UILabel Office = this.FindChildComponent<UILabel>("Office", item);
            UILabel Contri = this.FindChildComponent<UILabel>("Contri", item);
            UILabel loginTime = this.FindChildComponent<UILabel>("LoginTime", item);
            GameObject btn = this.FindChild("ChangeBtn", item);
            UILabel btnL = this.FindChildComponent<UILabel>("ChangeLab", item);

            ShowNetImage Icon = this.FindChildComponent<ShowNetImage>("UserIcon", item);
            
                Icon.StartCorTexture(d.Avatar);

            name.text = d.Nickname + "(" + UI_AllianceMain.GetAlianceOffice(d.Title, 0) + ")";
            fighting.text = TableManager.LangTable.ColorLang(487, LangTable.TextHui, LangTable.Green + d.Force + LangTable.E);

            // PlayerExpTable must contain the member's level or the indexer throws.
            PlayerExpConfig pec = TableManager.PlayerExpTable.dic[(int)d.Level];
            string str1 = TableManager.LangTable.GetLang(pec.PlayerLvDes);
            Office.text = TableManager.LangTable.ColorLang(628, LangTable.TextHui, LangTable.Green + str1 + LangTable.E);
            Contri.text = TableManager.LangTable.ColorLang(755, LangTable.TextHui, LangTable.Green + d.scoreData.HisScore + LangTable.E);
            loginTime.text = TableManager.LangTable.ColorLang(925, LangTable.TextHui,
                LangTable.Green + d.LastLoginStr() + LangTable.E);

            btnL.text = TableManager.LangTable.ColorLang(308, LangTable.BtnHei);
            // The button is hidden for a member whose Title is 1, otherwise shown only when the
            // viewer's Title is 1 or 2, and it is always hidden on the viewer's own row. For
            // example, a Title 2 viewer sees it on a Title 3 member but not on a Title 1 member.
            if (d.Title == 1)
            {
                btn.SetActive(false);
            }
            else
            {
                if (PropStatic.propStage.Title == 1 || PropStatic.propStage.Title == 2)
                {
                    btn.SetActive(true);
                }
                else
                {
                    btn.SetActive(false);
                }
            }
            if (d.PlayerID == PropStatic.userInfo.PlayerID)//隐藏自己
            {
                btn.SetActive(false);
            }
            // d is declared inside the loop body, so each lambda captures its own member and opens
            // the title window for that row.
            AddMouseClickEvent(btn, (object o, EventArgs e) =>
            {
                UI_AllianceChangeTitle.LoadSelf().ShowWindow();
                UI_AllianceChangeTitle.LoadSelf().RefreshUI(d);
            });

            ItemObj iqq = new ItemObj();
            iqq.NameAndOffice = name;
            list.Add(iqq);
        }
        // The grid is laid out only after all rows exist, and the scroll view is then reset to fit
        // them.
        mGrid.Reposition();
        mScrollView.ResetPosition();
        mScrollView.RestrictWithinBounds(false);
    }
    private class ItemObj
    {
        public UILabel NameAndOffice;
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("ExitBtn", OnExitBtn);
    }

    /// <summary>
    /// The quit runs only from the confirm callback; the cancel callback does nothing else.
    /// </summary>
    public void OnExitBtn(object sender, EventArgs e)
    {
        string btnDesc = TableManager.LangTable.GetLang(LangKey.UIAlliance_Exit);
        string s1 = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
        string s2 = TableManager.LangTable.GetLang(LangKey.UI_Cancel);

        UIMessage.ShowTwo(0, btnDesc, s1, s2,
            (string btnText) =>
            {
                // The quit request is sent first, then this window and UI_AllianceMain are closed
                // and the local guild data is cleared.
                AG_TcpManager.Singleton.SendQuitGuild();
                Cleanup();
                UI_AllianceMain.Cleanup();
                PropStatic.propStage.ClearGuildData();
                return true;
            }, (string btnText) =>
            {
                return true;
            });
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
