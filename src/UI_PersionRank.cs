/*
 * Shows a player ranking list for one activity. A caller gets the single window from LoadSelf and
 * calls RefreshActivity, which stores the activity id and sends a rank request. The reply arrives
 * later as a property-change notification; when its return code is zero the handler shows the
 * window and calls RefreshUI. RefreshUI fills the header and the player's own rank and score, then
 * clones a hidden row template once per ranked player into a grid. The static _instance is shared
 * by LoadSelf, GetInstance, Cleanup and OnDestroy, and each of the last two clears it so the next
 * LoadSelf builds a fresh window.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class UI_PersionRank : UIWindow
{
    /// <summary>
    /// Holds the one live window. It is null until LoadSelf runs and is reset to null by both
    /// Cleanup and OnDestroy.
    /// </summary>
    private static UI_PersionRank _instance = null;
    private UILabel titleLabel;
    private UILabel TRank;
    private UILabel TName;
    private UILabel TQinMi;
    private UILabel NickName;
    private UILabel RankLab;
    private UILabel QinMiLab;
    /// <summary>
    /// Set by RefreshActivity and read by RefreshUI to choose the score heading and score text, so
    /// RefreshActivity has to run before the reply is handled.
    /// </summary>
    private int mActivityId;

    public UI_PersionRank()
    {
        base.WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// Does nothing when no window is loaded, so calling it twice, such as from repeated close
    /// clicks, has no further effect.
    /// </summary>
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
        // Clearing the reference here also covers destruction that does not go through Cleanup, so
        // GetInstance does not hand out a destroyed window.
        _instance = null;
    }

    public static UI_PersionRank GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Loads the prefab only when no instance exists; every later call returns the same window
    /// until it is destroyed.
    /// </summary>
    public static UI_PersionRank LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PersionRank>("Prefabs/UI/Activity/UI_PersionRank.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        this.titleLabel = base.FindChildComponent<UILabel>("titleLabel", null);
        this.TRank = base.FindChildComponent<UILabel>(nameof(TRank), null);
        this.TName = base.FindChildComponent<UILabel>(nameof(TName), null);
        this.TQinMi = base.FindChildComponent<UILabel>(nameof(TQinMi), null);
        this.NickName = base.FindChildComponent<UILabel>(nameof(NickName), null);
        this.RankLab = base.FindChildComponent<UILabel>(nameof(RankLab), null);
        this.QinMiLab = base.FindChildComponent<UILabel>(nameof(QinMiLab), null);
    }

    /// <summary>
    /// Nothing is drawn here; the window is filled only when OnPropertyNetChanged receives the
    /// matching reply.
    /// </summary>
    public void RefreshActivity(int aid)
    {
        this.mActivityId = aid;
        AG_TcpManager.Singleton.SendActivityRankGetInfo((uint) aid);
    }

    public void RefreshUI(ref GameServer_Player_Messages.ActivityRankGetInfoReply reply)
    {
        this.titleLabel.text = TableManager.LangTable.ColorLang(913, LangTable.TitleLiang, new object[0]);
        this.TRank.text = TableManager.LangTable.ColorLang(0x2a1, LangTable.TextYellow, new object[0]);
        this.TName.text = TableManager.LangTable.ColorLang(0x34c, LangTable.TextYellow, new object[0]);
        // Only activity ids 0x66 and 0x67 set the score heading, and the same two ids pick the
        // score text below. For any other id both labels keep their previous text.
        if (this.mActivityId == 0x66)
        {
            this.TQinMi.text = TableManager.LangTable.ColorLang(0x392, LangTable.TextYellow, new object[0]);
        }
        else if (this.mActivityId == 0x67)
        {
            this.TQinMi.text = TableManager.LangTable.ColorLang(0x39a, LangTable.TextYellow, new object[0]);
        }
        this.NickName.text = TableManager.LangTable.ColorLang(0xad, LangTable.TextBai, new object[] { PropStatic.userInfo.Nickname });
        this.RankLab.text = TableManager.LangTable.ColorLang(290, LangTable.TextBai, new object[] { reply.Rank });
        if (this.mActivityId == 0x66)
        {
            this.QinMiLab.text = TableManager.LangTable.ColorLang(0x393, LangTable.TextBai, new object[] { reply.Score });
        }
        else if (this.mActivityId == 0x67)
        {
            this.QinMiLab.text = TableManager.LangTable.ColorLang(0x39b, LangTable.TextBai, new object[] { reply.Score });
        }
        // The template row is hidden so that only its clones appear in the grid.
        GameObject go = base.FindChild("BattleTmp", (GameObject) null);
        go.SetActive(false);
        UIGrid component = base.FindChildComponent<UIGrid>("BattleGrid", null);
        for (int i = 0; i < reply.RankListLength; i++)
        {
            GameServer_Player_Messages.RankPlayerListInfo? nullable;
            nullable = reply.RankList(i);
            // Value assumes every index below RankListLength returns an entry; a null entry would
            // throw InvalidOperationException.
            GameServer_Player_Messages.RankPlayerListInfo info = nullable.Value;
            GameObject obj3 = UnityEngine.Object.Instantiate<GameObject>(go);
            obj3.SetActive(true);
            obj3.transform.SetParent(component.gameObject.transform);
            obj3.transform.localScale = Vector3.one;
            obj3.transform.localPosition = Vector3.zero;
            UISprite sprite = base.FindChildComponent<UISprite>("RankPic", obj3);
            UILabel label = base.FindChildComponent<UILabel>("Rank", obj3);
            UILabel label2 = base.FindChildComponent<UILabel>("Name", obj3);
            UILabel label3 = base.FindChildComponent<UILabel>("QinMi", obj3);
            GameObject obj4 = base.FindChild("bgLast", obj3);
            GameObject obj5 = base.FindChild("bgFirst", obj3);
            // Rows 0 to 2 in reply order show a medal sprite from GetMySpriteName over bgFirst,
            // with the numeric rank label hidden. From row 3 on the numeric rank label shows over
            // bgLast. For example, the fourth entry shows its Rank value as text.
            if (i <= 2)
            {
                sprite.gameObject.SetActive(true);
                sprite.spriteName = this.GetMySpriteName(i);
                label.gameObject.SetActive(false);
                obj5.SetActive(true);
                obj4.SetActive(false);
                label.text = LangTable.TextYellow + info.Rank + LangTable.E;
                label2.text = LangTable.TextYellow + info.Nickname + LangTable.E;
                label3.text = LangTable.TextYellow + info.Score + LangTable.E;
            }
            else
            {
                sprite.gameObject.SetActive(false);
                label.gameObject.SetActive(true);
                obj5.SetActive(false);
                obj4.SetActive(true);
                label.text = LangTable.TextBai + info.Rank + LangTable.E;
                label2.text = LangTable.TextBai + info.Nickname + LangTable.E;
                label3.text = LangTable.TextBai + info.Score + LangTable.E;
            }
            // info is declared inside the loop body, so each row's closure captures its own entry
            // and opens that player's info window.
            UIWindow.AddMouseClickEvent(obj3, delegate (object o, EventArgs e) {
                UI_PlayerOtherInfo.LoadSelf(info.PlayerID).ShowWindow();
            });
        }
        // Lays out the clones just added under BattleGrid.
        component.Reposition();
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        base.AddChildMouseClickEvent("closeBtn", new EventHandler<EventArgs>(this.OnCloseBtn));
        // This subscription is the path by which the rank reply reaches RefreshUI.
        base.AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, new PropertyNotifyManager.OnPropertyChanged(this.OnPropertyNetChanged));
    }

    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        // Only this event type is handled, and eventObj is cast on the assumption that it carries
        // an ActivityRankGetInfoReply.
        if (eventType == 0x3120)
        {
            GameServer_Player_Messages.ActivityRankGetInfoReply reply = (GameServer_Player_Messages.ActivityRankGetInfoReply) eventObj;
            if (reply.RetCode == 0)
            {
                // The window is shown before it is filled because UI_PersionReward.OnRankBtn loads
                // it hidden.
                this.ShowWindow();
                this.RefreshUI(ref reply);
            }
            else
            {
                Debug.Log("RankGetPlayerListReply Code: " + reply.RetCode);
            }
        }
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// Maps row index 0, 1 and 2 to medal sprite names and returns an empty string for anything
    /// else. RefreshUI calls it only for indexes up to 2.
    /// </summary>
    private string GetMySpriteName(int i)
    {
        if (i == 0)
        {
            return "jin";
        }
        if (i == 1)
        {
            return "yin";
        }
        if (i == 2)
        {
            return "tong";
        }
        return string.Empty;
    }
}
