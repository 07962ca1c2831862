/*
 * Shows one floating text that rises, fades and then destroys itself, drawn on the highest layer.
 * Each LoadSelf call loads a separate window and does not store it in _instance. InitShowText
 * attaches it under a given parent at y 20, then RefreshUI sets the text, starts the tweens and
 * schedules Cleanup after the same duration.
 */
using System;
using UnityEngine;

public class UI_ShowTextHUD : UIWindow
{
    public string showText;
    private static UI_ShowTextHUD _instance;
    public UILabel showLabel;

    public TweenAlpha alphaAnimo;

    public TweenPosition positionAnimo;

    public UIPlayTween PlayTween;

    public float date;

    public GameObject parentObj;
    public UI_ShowTextHUD()
    {
        WindowLayer = UIManager.LayerID.Highest;
    }

    /// <summary>
    /// WindowRoot is cleared before the destroy, so a second call finds null and does nothing.
    /// </summary>
    public void Cleanup()
    {
        GameObject windowRoot = WindowRoot;
        WindowRoot = null;
        if (windowRoot != null)
        {
            UnityEngine.Object.DestroyImmediate(windowRoot);
        }
    }
    //维护单例的实现
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_ShowTextHUD LoadSelf()
    {
        return UIManager.Singleton.LoadUI<UI_ShowTextHUD>("Prefabs/UI/XunFang/UI_ShowTextHUD.prefab", false);
    }

    public override void OnInit()
    {
        base.OnInit();
        showLabel = FindChildComponent<UILabel>("showLabel");
        alphaAnimo = FindChildComponent<TweenAlpha>("showLabel");
        positionAnimo = FindChildComponent<TweenPosition>("showLabel");
        PlayTween = FindChildComponent<UIPlayTween>("showLabel");
    }

    /// <summary>
    /// 初始化动画效果
    /// </summary>
    public void InitShowText(string text, float date, GameObject parentObj)
    {
        this.showText = text;
        this.date = date;
        this.parentObj = parentObj;
        SetParent(parentObj);
        // The start position matches the tween's from value, so the text does not jump when
        // playback begins.
        var localPostion = new Vector3(0, 20);
        SetLocalPosition(localPostion);
        SetLocalScale(Vector3.one);
        RefreshUI(date);
    }

    /// <summary>
    /// 更新动画效果
    /// </summary>
    public void RefreshUI(float date)
    {
        showLabel.text = showText;

        positionAnimo.duration = date;
        positionAnimo.from = new Vector3(0, 20);
        // The rise is 70 units per second; with date 2 the text moves from y 20 to y 160 over 2
        // seconds.
        positionAnimo.to = new Vector3(0, 20 + 70 * date);

        // The fade always covers the last 0.75 seconds; with date 2 it starts after 1.25 seconds.
        alphaAnimo.delay = date - 0.75f;
        alphaAnimo.duration = 0.75f;
        PlayTween.Play(true);

        // The window is destroyed when the rise ends.
        Invoke(Cleanup, date);
    }
}
