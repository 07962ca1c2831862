/*
 * Shows the result of a chuanhuan action in one of two modes. With isOnce set, it lists one grid
 * row per girl with her experience gain. Otherwise it plays a staged animation for one girl. Two
 * spine prefabs load asynchronously. After a second two planes tween outward while the first spine
 * is hidden, then the planes tween back, chuanhuan and the second spine appear, and experience
 * prompts pop up. The coroutines run on MainGame.Singleton and their handles are kept, so a click
 * can skip the first stage and OnDestroy can stop them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UI_GirlChuanHuanResult : UIWindow
{
    private static UI_GirlChuanHuanResult _instance;
    public GameObject OneChuanHuan, TenChuanHuan;
    public UILabel NameLab;
    public UILabel TalkLabel;
    public GameObject GirlPic;
    public UIScrollView scrollView;
    public UIGrid GridList;
    public GameObject ItemBgTmp;
    public UILabel titleLabel;

    private GameObject chuanhuan, Plane_chuanhuan01, Plane_chuanhuan02;
    //经验
    private int mAddExp;
    private GameObject wifeSpine1;
    private GameObject wifeSpine2;
    private Coroutine HideWifeSpine1Co;
    private Coroutine TweenSpine1Co;
    private Coroutine DelayForWifeSpine2Co;
    private Coroutine TweenSpine2Co;
    private GirlConfig cfg;
    private Color c = new Color(0, 0, 0, 0);
    /// <summary>
    /// Durations in seconds of real time: timeIn for the first stage (planes out, first spine
    /// hidden) and timeOut for the second (planes back, then canClose is set).
    /// </summary>
    private float timeIn = 2;
    private float timeOut = 5;
    /// <summary>
    /// While this is false a click skips the animation instead of closing. It becomes true in list
    /// mode, after a failed load, on a skip, and when TweenSpine2 ends.
    /// </summary>
    private bool canClose = false;

    public UI_GirlChuanHuanResult()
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

    public static UI_GirlChuanHuanResult GetInstance()
    {
        return _instance;
    }

    public static UI_GirlChuanHuanResult LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlChuanHuanResult>("Prefabs/UI/HongYan/UI_GirlChuanHuanResult.prefab");
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        chuanhuan = FindChild("chuanhuan");
        Plane_chuanhuan01 = FindChild("Plane_chuanhuan01");
        Plane_chuanhuan02 = FindChild("Plane_chuanhuan02");
        OneChuanHuan = FindChild("OneChuanHuan");
        TenChuanHuan = FindChild("TenChuanHuan");
        NameLab = FindChildComponent<UILabel>("NameLab");
        TalkLabel = FindChildComponent<UILabel>("TalkLabel");
        GirlPic = FindChild("GirlPic", OneChuanHuan);
        scrollView = FindChildComponent<UIScrollView>("scrollView");
        GridList = FindChildComponent<UIGrid>("GridList");
        ItemBgTmp = FindChild("ItemBgTmp");
        ItemBgTmp.SetActive(false);
        titleLabel = FindChildComponent<UILabel>("titleLabel");

        OneChuanHuan.SetActive(true);
        TenChuanHuan.SetActive(false);
    }

    public void RefreshUI(int girlId, int addExp, bool isOnce = false, Dictionary<int, int> dic = null)
    {
        if (isOnce)
        {
            canClose = true;
            OneChuanHuan.SetActive(false);
            TenChuanHuan.SetActive(true);
            titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_OnceChuanNoChild, LangTable.TextHui);
            // In this mode dic must not be null, since foreach over null throws. Old rows are
            // destroyed first so repeated calls do not stack them.
            NGUITools.DestroyChildren(GridList.gameObject.transform);
            foreach (var pair in dic)
            {
                AddItem(pair);
            }
            GridList.Reposition();
            scrollView.boundsOffset = -185;
        }
        else
        {
            // cfg is stored before either load starts because both load callbacks read scale,
            // offset and sound from it.
            cfg = TableManager.GirlTable.dic[girlId];
            NameLab.text = TableManager.LangTable.ColorLang(cfg.Name, LangTable.TextBai);
            TalkLabel.text = TableManager.LangTable.ColorLang(cfg.Talk1, LangTable.TextAn);

            // The two loads may finish in either order. DelayForWifeSpine2 waits for the first
            // spine, so the second one arriving first is harmless.
            MainGame.Singleton.StartCoroutine(
                ResourceManager.Instance.LoadResourceAsync(cfg.WifeSpine1, null, OnResLoaded));
            mAddExp = addExp;
            OneChuanHuan.SetActive(true);
            TenChuanHuan.SetActive(false);

            MainGame.Singleton.StartCoroutine(
                ResourceManager.Instance.LoadResourceAsync(cfg.WifeSpine2, null, OnResNoClothLoaded));
        }
    }

    private void OnResLoaded(UnityEngine.Object res)
    {
        // The window is shown before the load result is checked, so it appears even when the load
        // fails. canClose is then set so it can still be closed.
        ShowWindow();
        GameObject go = res as GameObject;
        if (GirlPic != null && go != null)
        {
            wifeSpine1 = UnityEngine.Object.Instantiate(go);
            wifeSpine1.transform.SetParent(GirlPic.transform);
            wifeSpine1.transform.localScale = new Vector3(cfg.wife1Scale, cfg.wife1Scale, 1);
            wifeSpine1.transform.localPosition = new Vector3(cfg.wife1OffsetX, cfg.wife1OffsetY, 0);
            var mr1 = wifeSpine1.GetComponent<MeshRenderer>();
            mr1.sortingOrder = 3;
            wifeSpine1.SetActive(true);
            go.SetActive(false);
            SoundManage.Instance.PlaySound(cfg.Music1, false, 0, 0);
            // The handle is kept so StopFirstStage can end this coroutine on a skip or on destroy.
            HideWifeSpine1Co = MainGame.Singleton.StartCoroutine(HideWifeSpine1());
        }
        else
        {
            Debug.LogError("wifeSpine1 is not find");
            canClose = true;
        }
    }

    IEnumerator HideWifeSpine1()
    {
        // WaitForSeconds follows scaled time, unlike the real-time loops that come after it.
        yield return new WaitForSeconds(1);
        TweenPosition.Begin(Plane_chuanhuan01, timeIn, new Vector3(-320, 0, 0));
        TweenPosition.Begin(Plane_chuanhuan02, timeIn, new Vector3(320, 0, 0));
        TweenSpine1Co = MainGame.Singleton.StartCoroutine(TweenSpine1());
    }

    /// <summary>
    /// Runs for timeIn seconds of Time.realtimeSinceStartup, so Time.timeScale does not stretch it,
    /// then deactivates the first spine. That deactivation is what releases DelayForWifeSpine2.
    /// </summary>
    IEnumerator TweenSpine1()
    {
        var r = wifeSpine1.GetComponent<MeshRenderer>();
        float beginTime = Time.realtimeSinceStartup;
        float diffTime = 0;
        float lerp = 0;
        Color color = default(Color);
        while (diffTime <= timeIn)
        {
            lerp = Mathf.Lerp(1, 0, (diffTime / timeIn));
            color.r = lerp;
            color.g = lerp;
            color.b = lerp;
            color.a = lerp;
            yield return null;

            diffTime = Time.realtimeSinceStartup - beginTime;
        }
        wifeSpine1.SetActive(false);
    }

    private void OnResNoClothLoaded(UnityEngine.Object res)
    {
        GameObject go = res as GameObject;
        if (GirlPic != null && go != null)
        {
            wifeSpine2 = UnityEngine.Object.Instantiate(go);
            wifeSpine2.transform.SetParent(GirlPic.transform);
            wifeSpine2.transform.localScale = new Vector3(cfg.wife2Scale, cfg.wife2Scale, 1);
            wifeSpine2.transform.localPosition = new Vector3(cfg.wife2OffsetX, cfg.wife2OffsetY, 0);
            wifeSpine2.SetActive(false);
            go.SetActive(false);
            DelayForWifeSpine2Co = MainGame.Singleton.StartCoroutine(DelayForWifeSpine2());
        }
        else
        {
            Debug.LogError("wifeSpine2 is not find");
            canClose = true;
        }
    }


    IEnumerator DelayForWifeSpine2()
    {
        // Waits until the first spine exists and has been deactivated, either by TweenSpine1 or by
        // a skip click.
        while (wifeSpine1 == null || wifeSpine1.activeSelf)
        {
            yield return null;
        }
        TweenPosition.Begin(Plane_chuanhuan01, timeOut, new Vector3(320, 0, 0));
        TweenPosition.Begin(Plane_chuanhuan02, timeOut, new Vector3(-320, 0, 0));
        yield return null;
        yield return null;
        chuanhuan.SetActive(true);
        wifeSpine2.SetActive(true);

        var r = wifeSpine2.GetComponent<MeshRenderer>();

        TweenSpine2Co = MainGame.Singleton.StartCoroutine(TweenSpine2(r));
    }


    /// <summary>
    /// Pops the experience prompts at once, then waits timeOut seconds of real time before allowing
    /// the window to close.
    /// </summary>
    IEnumerator TweenSpine2(MeshRenderer r)
    {
        PiaoZi();

        float beginTime = Time.realtimeSinceStartup;
        float diffTime = 0;
        float lerp = 0;
        while (diffTime <= timeOut)
        {
            lerp = Mathf.Lerp(0, 1, (diffTime / timeOut));
            c.r = lerp;
            c.g = lerp;
            c.b = lerp;
            c.a = lerp;
            yield return null;

            diffTime = Time.realtimeSinceStartup - beginTime;
        }
        canClose = true;
    }

    void PiaoZi()
    {
        int loopNum = 1;
        int addExp = mAddExp;
        if (UI_GirlListView.GetInstance() != null
            && UI_GirlListView.GetInstance().Miracle == 1)
        {
            loopNum = 7;
            // When Miracle is 1 the gain is split into seven prompts by integer division. A gain
            // of 100 shows 14 seven times (98 in total). Any gain under 7 divides to 0 and falls
            // back to the full gain shown seven times, so 5 appears seven times.
            addExp = mAddExp / loopNum;
            if (addExp == 0)
            {
                addExp = mAddExp;
            }
        }
        for (int i = 0; i < loopNum; i++)
        {
            HUDTextManager.Instance.InternalAddSystemPrompt(TableManager.LangTable.GetLang(760, addExp));
        }
    }

    public void AddItem(KeyValuePair<int, int> pair)
    {
        // Each row is a copy of the hidden ItemBgTmp template, activated and placed under the
        // grid.
        var tmp = UnityEngine.Object.Instantiate(ItemBgTmp);
        tmp.SetActive(true);
        tmp.transform.SetParent(GridList.gameObject.transform);
        // SetParent keeps the world transform by default, so local scale and position are reset
        // here for the grid to lay the row out. GridList.Reposition runs after all rows are added.
        tmp.transform.localScale = Vector3.one;
        tmp.transform.localPosition = Vector3.zero;

        var GirlPic = FindChildComponent<ShowNetImage>("GirlPic", tmp);
        GirlConfig config = TableManager.GirlTable.dic[(int)pair.Key];
        GirlPic.StartCorTexture(config.Icon1);

        var ExpLab = FindChild(tmp.transform, "ExpLab").GetComponent<UILabel>();
        ExpLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_Exp, LangTable.TextBai);
        ExpLab.text = ExpLab.text + LangTable.Green + " +" + pair.Value + LangTable.E;

        // Clicking a row closes the window, which works because list mode sets canClose before any
        // rows are added.
        AddMouseClickEvent(tmp, (sender, e) =>
        {
            OnCloseBtn(null, null);
        });
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("Background", OnCloseBtn);
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        if (canClose)
        {
            Cleanup();
            // UI_GirlView's pending LevelLimit is checked before UI_GirlListView's, so at most one
            // follow-up prompt opens. The value -1 means nothing is pending, and the limit that
            // was used is reset to it.
            if (UI_GirlView.GetInstance() != null && UI_GirlView.GetInstance().LevelLimit != -1)
            {
                UI_GirlChildResult.LoadSelf().ShowWindow();
                UI_GirlChildResult.LoadSelf().RefreshUI(UI_GirlView.GetInstance().LevelLimit);
                UI_GirlView.GetInstance().LevelLimit = -1;
            }
            else if (UI_GirlListView.GetInstance() != null && UI_GirlListView.GetInstance().LevelLimit != -1)
            {
                UI_GirlChildResult.LoadSelf().ShowWindow();
                UI_GirlChildResult.LoadSelf().RefreshUI(UI_GirlListView.GetInstance().LevelLimit);
                UI_GirlListView.GetInstance().LevelLimit = -1;
            }
        }
        else if (wifeSpine1 != null && wifeSpine2 != null)
        {
            // A skip needs both spines loaded. It stops only the first-stage coroutines and forces
            // the end state. DelayForWifeSpine2 keeps running, so once it sees the first spine
            // hidden it still tweens the planes, starts TweenSpine2 and pops the experience
            // prompts.
            StopFirstStage();
            Plane_chuanhuan01.SetActive(false);
            Plane_chuanhuan02.SetActive(false);
            chuanhuan.SetActive(true);
            wifeSpine1.SetActive(false);
            wifeSpine2.SetActive(true);
            canClose = true;
        }
    }

    /// <summary>Stops the first-stage coroutines (the first spine's hide and tween).</summary>
    void StopFirstStage()
    {
        if (HideWifeSpine1Co != null)
        {
            MainGame.Singleton.StopCoroutine(HideWifeSpine1Co);
            HideWifeSpine1Co = null;
        }
        if (TweenSpine1Co != null)
        {
            MainGame.Singleton.StopCoroutine(TweenSpine1Co);
            TweenSpine1Co = null;
        }
    }

    /// <summary>
    /// Stops the coroutines this window runs on MainGame, as skipping the animation does, so none
    /// touches the window after another level-2 window destroyed it.
    /// </summary>
    public override void OnDestroy()
    {
        StopFirstStage();
        if (DelayForWifeSpine2Co != null)
        {
            MainGame.Singleton.StopCoroutine(DelayForWifeSpine2Co);
            DelayForWifeSpine2Co = null;
        }
        if (TweenSpine2Co != null)
        {
            MainGame.Singleton.StopCoroutine(TweenSpine2Co);
            TweenSpine2Co = null;
        }

        base.OnDestroy();
        _instance = null;
    }
}
