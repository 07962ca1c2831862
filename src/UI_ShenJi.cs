/*
 * Slides a notice in from the left, holds it, then closes itself. RefreshUI sets both labels,
 * places the root at x = -450 and tweens it to the origin over 0.5 seconds. WaitForClose then
 * schedules Cleanup 1.3 seconds later, about 1.8 seconds in all. RefreshUI needs the labels found
 * in OnInit, so it must be called after LoadSelf.
 */
using UnityEngine;

public class UI_ShenJi : UIWindow
{
    private static UI_ShenJi _instance = null;

    public UILabel shenjiLab;
    public UILabel tipLab;

    public UI_ShenJi()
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

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_ShenJi GetInstance()
    {
        return _instance;
    }

    public static UI_ShenJi LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_ShenJi>("Prefabs/UI/UI_ShenJi.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        shenjiLab = this.FindChildComponent<UILabel>("shenjiLab");
        tipLab = this.FindChildComponent<UILabel>("tipLab");
    }

    public void RefreshUI(int langId1, int langId2)
    {
        shenjiLab.text = TableManager.LangTable.ColorLang(langId1, LangTable.TextGold);
        tipLab.text = TableManager.LangTable.ColorLang(langId2, LangTable.TextBai);
        // The start position is set before the tween begins so every call replays the slide from
        // the same place.
        WindowRoot.transform.localPosition = new Vector3(-450,0,0);
        TweenPosition tp = TweenPosition.Begin(WindowRoot, 0.5f, Vector3.zero);
        tp.SetOnFinished(WaitForClose);
    }

    /// <summary>
    /// 经过一段时间后，神技效果停止后自动关闭界面
    /// </summary>
    void WaitForClose()
    {
        // Cleanup is static, so it closes whichever instance is open when the delay ends.
        Invoke((System.Action)UI_ShenJi.Cleanup, 1.3f);
    }


    public override void AttachEvent()
    {
        base.AttachEvent();
    }
}
