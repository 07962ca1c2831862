/*
 * Shows the server's achievement progress as one claimable row per chain. LoadSelf builds the
 * window only once, passing needManage: false, but asks the server for achievement data on every
 * call. OnInit runs inside LoadUI, so the first UpdateCell draws from whatever AchievementDic
 * already holds, and later UpdateCell calls redraw everything from scratch. The back button and
 * Cleanup destroy the window, and OnDestroy clears _instance, so the next LoadSelf builds a new
 * window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Achievements screen (UIMain achieveBg): one row per achievement chain of
/// AchievementTable.achGroupDic, showing the chain's current target with the progress kept in
/// PropStatic.propCollection.AchievementDic. A reached target can be claimed
/// (SendAchievementFinish); PropCollection calls UpdateCell when the achievement replies arrive.
/// </summary>
public class UI_AchievementView : UIWindow
{
    /// <summary>
    /// Shared by the static methods; it is cleared on destroy so that a dead window is never handed
    /// out.
    /// </summary>
    private static UI_AchievementView _instance = null;

    private UILabel naviLab;
    private UIScrollView ScrollView;
    private GameObject achCell;
    private UIGrid mGrid;

    public UI_AchievementView()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (null != _instance)
        {
            _instance.Destroy();
            _instance = null;
        }
    }

    public static UI_AchievementView GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_AchievementView LoadSelf()
    {
        if (null == _instance)
        {
            _instance = UIManager.Singleton.LoadUI<UI_AchievementView>(
                "Prefabs/UI/TaskReward/UI_AchievementView.prefab",
                needManage: false);
        }
        // This runs even when the window already exists, so reopening it refreshes the progress
        // from the server.
        AG_TcpManager.Singleton.SendGetAchievement();
        return _instance;
    }

    public override void OnInit()
    {
        naviLab = this.FindChildComponent<UILabel>("naviLab");
        ScrollView = this.FindChildComponent<UIScrollView>("ScrollView");
        achCell = this.FindChild("achCell");
        // The template stays hidden; only the clones made in UpdateCell are shown.
        achCell.SetActive(false);
        mGrid = this.FindChildComponent<UIGrid>("mGrid");
        naviLab.text = TableManager.LangTable.GetLang(LangKey.UIAch_ChengJiu);
        UpdateCell();
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("backBtn", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// Rebuilds the rows. The target of a chain is its first row until something is taken, then
    /// the row after the last one taken (Finished), or that last one when the chain ends.
    /// </summary>
    public void UpdateCell()
    {
        // Old rows are removed first so that repeated calls do not stack duplicate rows.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        foreach (KeyValuePair<int, List<AchievementConfig>> group in TableManager.AchievementTable.achGroupDic)
        {
            AchievementData achData;
            PropStatic.propCollection.AchievementDic.TryGetValue(group.Key, out achData);
            // A chain with no entry counts as value 0 and finished 0, so its first row becomes the
            // target.
            ulong value = achData != null ? achData.Value : 0;
            int finished = achData != null ? achData.Finished : 0;
            AchievementConfig ach = group.Value[0];
            if (finished > 0)
            {
                // finished must be a key of AchievementDic. For example, if finished is 1003 and
                // its NextId is 1004, the target is 1004; if NextId is 0, the target stays 1003.
                AchievementConfig last = TableManager.AchievementTable.AchievementDic[finished];
                ach = (last.NextId == 0) ? last : TableManager.AchievementTable.AchievementDic[last.NextId];
            }

            GameObject item = UnityEngine.Object.Instantiate<GameObject>(achCell);
            item.transform.SetParent(mGrid.gameObject.transform);
            item.SetActive(true);
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            UILabel aimsLab = UnityUtil.FindChild(item.transform, "aimsLab").GetComponent<UILabel>();
            UISprite btn = UnityUtil.FindChild(item.transform, "btn").GetComponent<UISprite>();
            UILabel btnLabel = UnityUtil.FindChild(item.transform, "btnLabel").GetComponent<UILabel>();
            UISprite complete = UnityUtil.FindChild(item.transform, "complete").GetComponent<UISprite>();
            aimsLab.text = TableManager.LangTable.GetLang(LangKey.UITask_Aims, value, ach.Number);

            // When a chain has ended, the target is the taken row itself, so finished equals its
            // ID and the row shows as complete.
            bool done = finished >= ach.ID;
            complete.enabled = done;
            // For example, with Number 5, a value of 5 shows the claim button and a value of 4
            // hides it.
            btn.gameObject.SetActive(!done && value >= (ulong)ach.Number);
            btnLabel.text = TableManager.LangTable.GetLang(LangKey.UIAch_LingQu);
            // A fresh local is made on each pass, so every button sends its own chain's key.
            ushort type = (ushort)group.Key;
            AddMouseClickEvent(btn.gameObject, (object sender, EventArgs e) =>
            {
                // The waiting indicator stays up until the server's reply arrives.
                UICWaiting.ShowWaiting();
                AG_TcpManager.Singleton.SendAchievementFinish(type);
            });
        }
        // The grid is laid out once, after all rows are added, and then the list scrolls back to
        // its start.
        mGrid.Reposition();
        ScrollView.ResetPosition();
    }
}
