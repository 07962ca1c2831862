/*
 * Shows an activity's reward tiers, the player's own rank and a countdown to the activity's close
 * time. RefreshUI takes the activity config and a rank entry, keeps the entry for OnUpdate and its
 * activity id for the rank button, and then builds one grid row for each key in the config's
 * '|'-separated TaskId list. OnUpdate rewrites the countdown every frame from the stored entry, so
 * RefreshUI has to run before the first update. The rank button passes the stored id to
 * UI_PersionRank, which requests the ranking and shows itself when the reply arrives. LoadSelf,
 * Cleanup and OnDestroy share the static _instance in the same way as the rank window.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class UI_PersionReward : UIWindow
{
    private static UI_PersionReward _instance = null;
    private UISprite TitlePic;
    private UISprite ActivityPic;
    private UILabel ActivityTime;
    private UILabel MyRank;
    private UILabel RankLab;
    /// <summary>
    /// Activity id from the last RefreshUI call; OnRankBtn passes it on to the rank window.
    /// </summary>
    private int mAcitityId;
    /// <summary>
    /// Rank entry from the last RefreshUI call. OnUpdate reads its CloseTime every frame, and the
    /// field stays null until RefreshUI is called.
    /// </summary>
    private RankItemObj mRankObj;

    public UI_PersionReward()
    {
        base.WindowLayer = UIManager.LayerID.main;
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

    public static UI_PersionReward GetInstance()
    {
        return _instance;
    }

    public static UI_PersionReward LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PersionReward>("Prefabs/UI/Activity/UI_PersionReward.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        this.TitlePic = base.FindChildComponent<UISprite>(nameof(TitlePic), null);
        this.ActivityPic = base.FindChildComponent<UISprite>(nameof(ActivityPic), null);
        this.ActivityTime = base.FindChildComponent<UILabel>(nameof(ActivityTime), null);
        this.MyRank = base.FindChildComponent<UILabel>(nameof(MyRank), null);
        this.RankLab = base.FindChildComponent<UILabel>(nameof(RankLab), null);
    }

    public void RefreshUI(ActivityListConfig info, RankItemObj itemObj)
    {
        this.mAcitityId = (int) itemObj.ActivityID;
        this.mRankObj = itemObj;
        // The countdown is first drawn here, and OnUpdate keeps it current afterwards.
        string diffTimeStr = PropStatic.GetDiffTimeStr(itemObj.CloseTime);
        this.ActivityTime.text = TableManager.LangTable.ColorLang(0x399, LangTable.TextBai, new object[] { diffTimeStr });
        this.MyRank.text = TableManager.LangTable.ColorLang(0x395, LangTable.TextBai, new object[] { itemObj.Rank });
        this.RankLab.text = TableManager.LangTable.ColorLang(0x394, LangTable.BtnHei, new object[0]);
        GameObject go = base.FindChild("BattleTmp", (GameObject) null);
        go.SetActive(false);
        UIGrid component = base.FindChildComponent<UIGrid>("BattleGrid", null);
        // Each '|'-separated piece is a task key, so "11|12|13" would give three rows. int.Parse
        // throws on a non-numeric piece, and the dictionary lookup throws on a key missing from
        // activityDic.
        string[] strArray = info.TaskId.Split(new char[] { '|' });
        for (int i = 0; i < strArray.Length; i++)
        {
            int key = int.Parse(strArray[i]);
            ActivityTaskConfig config = TableManager.ActivityTaskTable.activityDic[key];
            GameObject obj3 = UnityEngine.Object.Instantiate<GameObject>(go);
            obj3.SetActive(true);
            obj3.transform.SetParent(component.gameObject.transform);
            obj3.transform.localScale = Vector3.one;
            obj3.transform.localPosition = Vector3.zero;
            UISprite sprite = base.FindChildComponent<UISprite>("_TitlePic", obj3);
            GameObject obj4 = base.FindChild("Title2", obj3);
            UILabel label = base.FindChildComponent<UILabel>("RankStart", obj3);
            UILabel label2 = base.FindChildComponent<UILabel>("RankEnd", obj3);
            // The first three rows show a tier sprite named "di" plus the row number ("di1" to
            // "di3") and hide Title2. Later rows show Title2 with TaskValue1 and TaskValue2 in the
            // RankStart and RankEnd labels.
            if (i <= 2)
            {
                sprite.gameObject.SetActive(true);
                obj4.SetActive(false);
                sprite.spriteName = "di" + (i + 1);
                // Resizes the sprite to the native size of the sprite name just assigned.
                sprite.MakePixelPerfect();
            }
            else
            {
                sprite.gameObject.SetActive(false);
                obj4.SetActive(true);
                label.text = config.TaskValue1.ToString();
                label2.text = config.TaskValue2.ToString();
            }
            // Rows at index 4 and 7 have their Title2 node moved to x = -10. Both indexes fall
            // past 2, so Title2 is visible on those rows.
            if ((i == 4) || (i == 7))
            {
                obj4.transform.localPosition = new Vector3(-10f, 0f, 0f);
            }
            List<Task_Reward> list = config.GetRewardList();
            // Reward j fills the child named "Item" plus j+1, so the third reward goes to Item3. A
            // reward id of zero or less hides its slot, and slots beyond the list length keep the
            // template's state.
            for (int j = 0; j < list.Count; j++)
            {
                Task_Reward tReward = list[j];
                GameObject obj5 = base.FindChild("Item" + (j + 1), obj3);
                if (tReward.TaskRewardID > 0)
                {
                    obj5.SetActive(true);
                    UI_Item.LoadClick(tReward.TaskRewardID, tReward.TaskRewardNum, obj5, true, null);
                }
                else
                {
                    obj5.SetActive(false);
                }
            }
        }
        component.Reposition();
    }

    /// <summary>
    /// Runs every frame and recomputes the countdown from mRankObj.CloseTime.
    /// </summary>
    public override void OnUpdate()
    {
        string diffTimeStr = PropStatic.GetDiffTimeStr(this.mRankObj.CloseTime);
        // When the countdown string is null or empty, the label switches to a separate red
        // message; otherwise it shows the same countdown text that RefreshUI sets.
        if (string.IsNullOrEmpty(diffTimeStr))
        {
            this.ActivityTime.text = TableManager.LangTable.ColorLang(0x39c, LangTable.Red, new object[0]);
        }
        else
        {
            this.ActivityTime.text = TableManager.LangTable.ColorLang(0x399, LangTable.TextBai, new object[] { diffTimeStr });
        }
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        base.AddChildMouseClickEvent("CloseBtn", new EventHandler<EventArgs>(this.OnCloseBtn));
        base.AddChildMouseClickEvent("RankBtn", new EventHandler<EventArgs>(this.OnRankBtn));
    }

    public void OnRankBtn(object sender, EventArgs e)
    {
        // Hiding the window right after loading keeps the rank window out of sight until its reply
        // arrives and its handler calls ShowWindow.
        UI_PersionRank.LoadSelf().HideWindow();
        UI_PersionRank.LoadSelf().RefreshActivity(this.mAcitityId);
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
