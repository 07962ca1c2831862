/*
 * Shows the outcome of a title change. A success panel with the girl's picture appears when the
 * new level is above the old one, otherwise a failure panel. Each panel shows both levels' title
 * sprites and attribute bonuses. Both panels start hidden in OnInit and RefreshUI turns one on.
 * PlayCloud cycles objects from cloudList, clicking the background closes the window, and
 * OnDestroy stops co1 on MainGame and clears the static instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UI_GirlCeFengResult : UIWindow
{
    private static UI_GirlCeFengResult _instance;
    public Transform Success, Failed;
    private Coroutine co1;
    private List<GameObject> cloudList = new List<GameObject>();
    private WaitForSeconds c = new WaitForSeconds(0.2f);

    public UI_GirlCeFengResult()
    {
        WindowLayer = UIManager.LayerID.level2;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public static UI_GirlCeFengResult GetInstance()
    {
        return _instance;
    }

    public static UI_GirlCeFengResult LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlCeFengResult>("Prefabs/UI/HongYan/UI_GirlCeFengResult.prefab");
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        Success = FindChild("Success").transform;
        Success.gameObject.SetActive(false);
        Failed = FindChild("Failed").transform;
        Failed.gameObject.SetActive(false);
    }

    public void RefreshUI(int girlId, int oldLv, int newLv)
    {
        // Both oldLv and newLv must have entries in GirlConferringTable, because each is read by
        // direct indexing before either panel is chosen.
        var curCfg = TableManager.GirlConferringTable.dic[oldLv];
        UISprite title, cur, next;
        UILabel curLabel, nextLabel;
        GirlConferringConfig nextCfg = TableManager.GirlConferringTable.dic[newLv];
        // Equal levels take the failure branch, just as a drop does.
        if (oldLv < newLv)
        {
            Success.gameObject.SetActive(true);
            title = FindChild(Success, "sTitle").GetComponent<UISprite>();
            var girlImg = FindChild(Success, "Girl").GetComponent<ShowNetImage>();
            var girlCfg = TableManager.GirlTable.dic[girlId];
            girlImg.StartCorTexture(girlCfg.Icon1);
            cur = FindChild(Success, "Cur").GetComponent<UISprite>();
            next = FindChild(Success, "Next").GetComponent<UISprite>();
            curLabel = FindChild(Success, "CurLabel").GetComponent<UILabel>();
            nextLabel = FindChild(Success, "NextLabel").GetComponent<UILabel>();

            cur.spriteName = curCfg.UpGrade;
            next.spriteName = nextCfg.UpGrade;
            // AttUp divided by 100 and rounded to one decimal gives the percent shown: 1250
            // becomes 12.5, displayed as 12.5%.
            var oldVal = Math.Round(curCfg.AttUp / 100f, 1);
            string str1 = LangTable.Green + oldVal + "%" + LangTable.E;
            // On success the green value is passed as an argument into text 762, which is itself
            // coloured with TextBai.
            curLabel.text = TableManager.LangTable.ColorLang(762, LangTable.TextBai, str1);
            var newVal = Math.Round(nextCfg.AttUp / 100f, 1);
            nextLabel.text = LangTable.Green + newVal + "%" + LangTable.E;
        }
        else
        {
            Failed.gameObject.SetActive(true);
            title = FindChild(Failed, "fTitle").GetComponent<UISprite>();
            cur = FindChild(Failed, "Cur").GetComponent<UISprite>();
            next = FindChild(Failed, "Next").GetComponent<UISprite>();
            curLabel = FindChild(Failed, "CurLabel").GetComponent<UILabel>();
            nextLabel = FindChild(Failed, "NextLabel").GetComponent<UILabel>();

            cur.spriteName = curCfg.UpGrade;
            next.spriteName = nextCfg.UpGrade;
            var oldVal = Math.Round(curCfg.AttUp / 100f, 1);
            // On failure the rounded value goes into text 762 directly, and the percent sign and
            // red colour wrap the whole result.
            curLabel.text = LangTable.Red + TableManager.LangTable.GetLang(762, oldVal) + "%" + LangTable.E;
            var newVal = Math.Round(nextCfg.AttUp / 100f, 1);
            nextLabel.text = LangTable.Red + newVal + "%" + LangTable.E;
        }
    }

    /// <summary>
    /// Shows one cloud at a time. Each pass activates the next cloud, waits ten frames, then hides
    /// the previous one. curIndex is reset to 0 once it exceeds 8 and is pre-incremented before
    /// use, so the indexes shown run 1 to 9 and repeat. Index 0 serves only as the first object
    /// hidden. The loop has no exit, so it runs until the coroutine is stopped.
    /// </summary>
    IEnumerator PlayCloud()
    {
        int curIndex = 0;
        int Max = 8;
        GameObject last = cloudList[0];
        while (true)
        {
            if (curIndex > Max)
            {
                curIndex = 0;
            }
            GameObject cur = cloudList[++curIndex];
            cur.SetActive(true);
            yield return null;
            yield return null;
            yield return null;
            yield return null;
            yield return null;
            yield return null;
            yield return null;
            yield return null;
            yield return null;
            yield return null;

            if (last != null)
            {
                last.SetActive(false);
            }
            last = cur;
        }
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("background", OnCloseBtn);
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// StopCoroutine is called on MainGame.Singleton, which ends only a coroutine that MainGame
    /// itself started, since Unity ties each coroutine to the MonoBehaviour that runs it.
    /// </summary>
    public override void OnDestroy()
    {
        if (co1 != null)
        {
            MainGame.Singleton.StopCoroutine(co1);
            co1 = null;
        }
        _instance = null;
    }
}
