/*
 * Shows a two-tab ranking window with a score tab and a kill tab. OnInit finds the widgets, wires
 * both toggles to one handler and sends a request for ranking list 11006. When a successful reply
 * with that rank ID arrives through the property-change notification, the handler shows the
 * window. InitUI then fills the fixed headers and the player's own rank and score, and RefreshUI
 * rebuilds the score rows from the reply's list. OnSelect switches between the score panel with
 * its scroll list and the kill panel. One static instance is kept: LoadSelf creates it, and
 * Cleanup or OnDestroy clears it.
 */
using System;
using UnityEngine;

public class UI_FuBenRank : UIWindow
{
    /// <summary>
    /// The single live instance. LoadSelf sets it, and Cleanup and OnDestroy clear it, so a later
    /// LoadSelf loads the prefab again.
    /// </summary>
    private static UI_FuBenRank _instance;

    public UILabel titleLabel;
    public UIToggle JiFenRank;
    public UIToggle KillRank;
    public UILabel JiFenLab;
    public UILabel KillLab;

    UIScrollView scrollView;
    UIGrid mGrid;
    GameObject ScoreTmp;
    GameObject KillTmp;

    GameObject ScoreObj;
    public UILabel Ranking;
    public UILabel NickName;
    public UILabel FubenScore;
    public UILabel sNickName;
    public UILabel sRanking;
    public UILabel sFubenScore;

    GameObject KillObj;
    public UILabel XuHao;
    public UILabel PNickName;
    public UILabel KillTime;
    public UILabel killTip;

    public UI_FuBenRank()
    {
        // Sets the UI manager layer this window is placed on.
        WindowLayer = UIManager.LayerID.level2;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            // Destroy runs before the field is cleared. OnDestroy clears the same field, so
            // destroying the window by another path also leaves no stale reference.
            _instance.Destroy();
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_FuBenRank GetInstance()
    {
        return _instance;
    }

    public static UI_FuBenRank LoadSelf()
    {
        if (_instance == null)
        {
            // The prefab is loaded only when no instance exists, so repeated calls return the same
            // window.
            _instance = UIManager.Singleton.LoadUI<UI_FuBenRank>("Prefabs/UI/FuBenLevel/UI_FuBenRank.prefab");
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        titleLabel = FindChildComponent<UILabel>("titleLabel");
        JiFenRank = FindChildComponent<UIToggle>("JiFenRank");
        KillRank = FindChildComponent<UIToggle>("KillRank");
        // Both toggles share OnSelect, which tells them apart through UIToggle.current.
        EventDelegate.Add(JiFenRank.onChange, OnSelect);
        EventDelegate.Add(KillRank.onChange, OnSelect);

        JiFenLab = FindChildComponent<UILabel>("JiFenLab");
        KillLab = FindChildComponent<UILabel>("KillLab");

        scrollView = FindChildComponent<UIScrollView>("scrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        ScoreTmp = FindChild("ScoreTmp");
        // The row templates stay hidden. RefreshUI clones ScoreTmp for each row and activates each
        // clone.
        ScoreTmp.SetActive(false);
        KillTmp = FindChild("KillTmp");
        KillTmp.SetActive(false);

        ScoreObj = FindChild("ScoreObj");
        Ranking = FindChildComponent<UILabel>("Ranking");
        NickName = FindChildComponent<UILabel>("NickName");
        FubenScore = FindChildComponent<UILabel>("FubenScore");
        sNickName = FindChildComponent<UILabel>("sNickName");
        sRanking = FindChildComponent<UILabel>("sRanking");
        sFubenScore = FindChildComponent<UILabel>("sFubenScore");

        KillObj = FindChild("KillObj");
        XuHao = FindChildComponent<UILabel>("XuHao");
        PNickName = FindChildComponent<UILabel>("PNickName");
        KillTime = FindChildComponent<UILabel>("KillTime");
        killTip = FindChildComponent<UILabel>("killTip");

        // The request is sent during init. OnPropertyNetChanged handles the reply and fills the
        // window only when the reply's RankID equals this same value.
        AG_TcpManager.Singleton.SendRankGetPlayerList(11006);
    }

    /// <summary>
    /// Fills the headers and the player's own info. Only the rank and score come from the reply;
    /// the nickname comes from the local user info. It runs before RefreshUI on each matching
    /// reply.
    /// </summary>
    public void InitUI(ref GameServer_Player_Messages.RankGetPlayerListReply reply)
    {
        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_Rank, LangTable.TitleLiang);

        JiFenLab.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_JiFenBang, LangTable.BtnHei);
        KillLab.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_KillBang, LangTable.BtnHei);

        Ranking.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Rank, LangTable.TextYellow);
        NickName.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_WanJiaNick, LangTable.TextYellow);
        FubenScore.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_FuBenScore, LangTable.TextYellow);

        // Each value is wrapped in the Blue tag and the closing E tag before it is passed to
        // ColorLang, so it is colored apart from the surrounding text.
        string num = LangTable.Blue + PropStatic.userInfo.Nickname + LangTable.E;
        sNickName.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_NickName, LangTable.TextAn, num);

        num = LangTable.Blue + reply.Rank + LangTable.E;
        sRanking.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_PaiMing, LangTable.TextAn, num);

        num = LangTable.Blue + reply.Score + LangTable.E;
        // The score line is built by hand: the plain language string, a full-width colon and the
        // colored value, all inside the TextAn tag.
        sFubenScore.text = LangTable.TextAn + TableManager.LangTable.GetLang(LangKey.UIFuBen_FuBenScore) + "：" + num + LangTable.E;

        XuHao.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_XuHao, LangTable.TextYellow);
        PNickName.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_WanJiaNick, LangTable.TextYellow);
        KillTime.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_KillTime, LangTable.TextYellow);

        // The last-kill tip is always filled with 0 as its argument; nothing from the reply goes
        // into it.
        killTip.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_LastKill, LangTable.Red, 0);
    }

    private void OnSelect()
    {
        // The handler does nothing for a toggle that turned off, so only the newly checked toggle
        // switches the panels.
        if (UIToggle.current.value)
        {
            if (UIToggle.current == JiFenRank)
            {
                ScoreObj.SetActive(true);
                KillObj.SetActive(false);

                scrollView.gameObject.SetActive(true);
            }
            else if (UIToggle.current == KillRank)
            {
                // On the kill tab the score header and the list are hidden, so nothing from the
                // score board stays visible.
                ScoreObj.SetActive(false);
                KillObj.SetActive(true);

                scrollView.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Rebuilds the score list. Existing rows are destroyed first so repeated replies don't stack
    /// rows. Then one ScoreTmp clone is added per entry, and the grid is repositioned once at the
    /// end.
    /// </summary>
    public void RefreshUI(ref GameServer_Player_Messages.RankGetPlayerListReply reply)
    {
        NGUITools.DestroyChildren(mGrid.gameObject.transform);

        // i runs from 0 to RankListLength - 1. With a length of 0 the test 0 <= -1 is false, so no
        // row is made.
        for (int i = 0; i <= reply.RankListLength - 1; i++)
        {
            GameServer_Player_Messages.RankPlayerListInfo info = reply.RankList(i).Value;

            GameObject go = UnityEngine.Object.Instantiate<GameObject>(ScoreTmp);
            go.SetActive(true);
            // After reparenting, scale and position are reset so the clone sits at unit scale
            // under the grid. Reposition sets the final layout later.
            go.transform.SetParent(mGrid.gameObject.transform);
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;

            UISprite mRankBgSprite = FindChildComponent<UISprite>("RankBg", go);
            UILabel mRanklab = FindChildComponent<UILabel>("RankLab", go);
            UILabel mNamelab = FindChildComponent<UILabel>("NameLab", go);
            UILabel mScorelab = FindChildComponent<UILabel>("ScoreLab", go);
            GameObject bg = FindChild("bgLast", go);
            GameObject bg1 = FindChild("bgFirst", go);

            // The first three rows (i = 0, 1, 2) show a sprite from GetMySpriteName instead of the
            // rank number, use the bgFirst background and yellow text. For example, i = 1 gets
            // sprite "yin" and hides RankLab. Rows from i = 3 on show the number in TextBai on
            // bgLast.
            if (i <= 2)
            {

                mRankBgSprite.gameObject.SetActive(true);
                mRankBgSprite.spriteName = GetMySpriteName(i);
                mRanklab.gameObject.SetActive(false);
                bg1.SetActive(true);
                bg.SetActive(false);

                // The rank label is still filled even though it is hidden on these rows.
                mRanklab.text = LangTable.TextYellow + info.Rank.ToString() + LangTable.E;
                mNamelab.text = LangTable.TextYellow + info.Nickname + LangTable.E;
                mScorelab.text = LangTable.TextYellow + info.Score.ToString() + LangTable.E;
            }
            else
            {
                mRankBgSprite.gameObject.SetActive(false);
                mRanklab.gameObject.SetActive(true);
                bg1.SetActive(false);
                bg.SetActive(true);

                mRanklab.text = LangTable.TextBai + info.Rank.ToString() + LangTable.E;
                mNamelab.text = LangTable.TextBai + info.Nickname + LangTable.E;
                mScorelab.text = LangTable.TextBai + info.Score.ToString() + LangTable.E;
            }
        }
        mGrid.Reposition();
    }

    /// <summary>
    /// Maps row index 0, 1 and 2 to three sprite names; any other index gives an empty string.
    /// RefreshUI only calls it for i &lt;= 2.
    /// </summary>
    private string GetMySpriteName(int i)
    {
        if (i == 0)
        {
            return "jin";
        }
        else if (i == 1)
        {
            return "yin";
        }
        else if (i == 2)
        {
            return "tong";
        }
        else
        {
            return string.Empty;
        }
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);

        // Server replies reach this window through this property notification.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
    }

    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.RankGetPlayerListReply:
                {
                    GameServer_Player_Messages.RankGetPlayerListReply reply = (GameServer_Player_Messages.RankGetPlayerListReply)eventObj;
                    // A nonzero RetCode is only logged; the window is neither shown nor filled.
                    if (reply.RetCode == 0)
                    {
                        // Replies for any other rank ID are ignored without a log.
                        if (reply.RankID == 11006)
                        {
                            // The order matters: show the window, fill the fixed text with InitUI,
                            // then rebuild the rows with RefreshUI.
                            ShowWindow();

                            InitUI(ref reply);
                            RefreshUI(ref reply);
                        }
                    }
                    else
                    {
                        Debug.LogError("RankGetPlayerListReply Error: " + reply.RetCode);
                    }
                }
                break;
        }
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        // Closing destroys the window and clears the instance instead of hiding it. A later
        // LoadSelf loads it again, and OnInit sends the request again.
        Cleanup();
    }
}
