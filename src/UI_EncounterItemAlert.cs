/*
 * Shows a list of strings as labels that rise and fade one after another, then closes itself. The
 * window is a cached singleton loaded through LoadSelf, and ShowText starts the sequence. Each
 * ShowTextAnimo call clones the hidden labObj template under background, sets its text and tweens,
 * advances index and schedules itself again 0.5 seconds later. When the list is used up, it
 * schedules Cleanup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_EncounterItemAlert : UIWindow
{

    private static UI_EncounterItemAlert _instance;

    /// <summary>
    /// 背景
    /// </summary>
    private GameObject background;

    /// <summary>
    /// 动态遇见的预置
    /// </summary>
    private GameObject labObj;

    public List<String> stringList;

    /// <summary>
    /// Next string to show; ShowText does not reset it, so a fresh instance after Cleanup starts at
    /// 0.
    /// </summary>
    public int index;

    /// <summary>
    /// Seconds each label spends rising; the fade and the rise distance are both derived from it.
    /// </summary>
    public float date = 3f;
    public UI_EncounterItemAlert()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    //维护单例的实现

    public static UI_EncounterItemAlert GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_EncounterItemAlert LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_EncounterItemAlert>("Prefabs/UI/XunFang/UI_EncounterItemAlert.prefab");
        }
        return _instance;
    }

    public override void OnInit()
    {
        background = FindChild("background");
        labObj = FindChild("labObj");
        // The template stays hidden, and each clone is activated in ShowTextAnimo.
        labObj.SetActive(false);
    }

    /// <summary>
    /// 初始化显示文字
    /// </summary>
    public void ShowText(List<String> stringList)
    {
        this.stringList = stringList;
        ShowTextAnimo();
    }

    /// <summary>
    /// 显示动态效果
    /// </summary>
    public void ShowTextAnimo()
    {
        if (index < stringList.Count)
        {
            if (labObj == null)
            {
                // Without a template the chain stops here and no Cleanup is scheduled.
                return;
            }
            GameObject objShow = GameObject.Instantiate(labObj);
            objShow.transform.SetParent(background.transform);
            objShow.SetActive(true);
            objShow.transform.localScale = Vector3.one;
            objShow.transform.localPosition = Vector3.zero;

            UILabel label = UnityUtil.FindChild(objShow.transform, "showLabel").GetComponent<UILabel>();
            TweenAlpha alphaAnimo = UnityUtil.FindChild(objShow.transform, "showLabel").GetComponent<TweenAlpha>();
            TweenPosition positionAnimo = UnityUtil.FindChild(objShow.transform, "showLabel").GetComponent<TweenPosition>();
            UIPlayTween PlayTween = UnityUtil.FindChild(objShow.transform, "showLabel").GetComponent<UIPlayTween>();
            label.text = "[c3ac7d]" + stringList[index];
            positionAnimo.duration = date;
            // With date 3 the label rises from y -20 to y 510 over 3 seconds. The fade starts at
            // 2.5 seconds and lasts 0.5 seconds, so it finishes together with the rise.
            positionAnimo.from = new Vector3(0, -20);
            positionAnimo.to = new Vector3(0, 170 * date);
            alphaAnimo.delay = date - 0.5f;
            alphaAnimo.duration = 0.5f;
            PlayTween.Play(true);
            index++;
            // Labels start 0.5 seconds apart, so several can be rising at the same time.
            Invoke(ShowTextAnimo, 0.5f);
        }
        else
        {
            // The last label started 0.5 seconds before this branch runs, so with date 3 the
            // window closes just as that label's rise ends.
            Invoke(Cleanup, 2.5f);
        }
    }
}
