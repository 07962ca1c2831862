/*
 * Result popup with a win panel and a lose panel. ShowResult reveals one of them and stores a
 * callback. Clicking the mask closes the popup and then runs that callback. As in the other
 * windows, the static instance is set by LoadSelf and cleared by Cleanup and OnDestroy.
 */
using UnityEngine;
using System;

public class UI_HLPkResult : UIWindow
{
	//--------------------------UI控件变量-------------------//
	private static UI_HLPkResult _instance;

    private GameObject normalWin;
    private UILabel winDesc;
    private UILabel winDesc1;
    private GameObject normalLose;
    private UILabel loseDesc;
    private UILabel loseDesc1;


    /// <summary>
    /// Set by ShowResult and invoked when the mask is clicked.
    /// </summary>
    public YMResultDelegate myDelegate = null;

    //--------------------------逻辑变量---------------------//

    public UI_HLPkResult()
    {
        this.WindowLayer = UIManager.LayerID.main;
    }
    /// <summary>
    /// 关闭窗口
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }
    /// <summary>
    /// 获取
    /// </summary>
    /// <returns></returns>
    public static UI_HLPkResult GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
		base.OnDestroy();
        _instance = null;
    }
    /// <summary>
    /// 加载UI窗口
    /// </summary>
    /// <returns></returns>
    public static UI_HLPkResult LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_HLPkResult>("Prefabs/UI/NeiGeHanLin/UI_HLPkResult.prefab", true, false);
        }
        return _instance;
    }
    /// <summary>
    /// 寻找控件， 在容器自身调用
    /// </summary>
    public override void OnInit()
    {
        //窗口控件赋值
        normalWin = this.FindChild("normalWin");
        winDesc = this.FindChildComponent<UILabel>("winDesc");
        winDesc1 = this.FindChildComponent<UILabel>("winDesc1");
        // Both panels start hidden until RefreshUI picks one.
        normalWin.SetActive(false);

        normalLose = this.FindChild("normalLose");
        loseDesc = this.FindChildComponent<UILabel>("loseDesc");
        loseDesc1 = this.FindChildComponent<UILabel>("loseDesc1");
        // Hidden here as well, so nothing shows before ShowResult is called.
        normalLose.SetActive(false);
    }

    public void ShowResult(bool win, YMResultDelegate reDelegate)
    {
        ShowWindow();
        // Stored on the static instance, which is the window LoadSelf returned.
        _instance.myDelegate = reDelegate;
        _instance.RefreshUI(win);
    }

    public void RefreshUI(bool win)
    {
        // Exactly one panel is active: win true shows normalWin and hides normalLose.
        normalWin.SetActive(win);
        normalLose.SetActive(!win);
        winDesc.text = TableManager.LangTable.GetLang(9030);
        loseDesc.text = TableManager.LangTable.GetLang(9031);
        loseDesc1.text = TableManager.LangTable.GetLang(9032);
        // Both panels use language entry 9032 for their second line.
        winDesc1.text = TableManager.LangTable.GetLang(9032);
    }

    /// <summary>
    /// 添加消息事件 子类重写
    /// </summary>
    public override void AttachEvent()
    {
        AddChildMouseClickEvent("Mask", OnBackBtn);
    }


    public void OnBackBtn(object sender, System.EventArgs e)
    {
		Cleanup();

        
        // Runs after Cleanup has destroyed the window and cleared the static reference, so a
        // callback that calls LoadSelf gets a new window.
        myDelegate.Invoke();
    }
}
