/*
 * Shows the result of a fight from an ArenaAttackBackData and runs a caller's callback when the
 * player dismisses it. LoadSelf creates or reuses the static instance. ShowResult shows the
 * window, stores the data and callback, and calls RefreshUI, which plays a sound and fills either
 * the win panel or the lose panel depending on Result. Clicking the Mask child closes the window
 * through Cleanup and then calls myDelegate.
 */
using UnityEngine;

/// <summary>
/// 战斗结果  "Prefabs/UI/YaMen/UI_YMResult.prefab"
/// </summary>
public class UI_YMResult : UIWindow
{
    #region Data
    /// <summary>
    /// Parameterless callback run by OnBackBtn after the window has been destroyed.
    /// </summary>
    public YMResultDelegate myDelegate;

    //data
    ArenaAttackBackData resultData;
    //static Data
    static UI_YMResult _instance;
    //end
    //ui
    GameObject normalWin;
    UILabel winTitle;//衙门积分
    UILabel winTitle1;//书籍经验
    UILabel winAdd;
    UILabel winAdd1;
    UILabel winAdd2;
    UILabel winDesc;
    UILabel winDesc1;
    UILabel winDesc2;
    UILabel winDesc3;
    UILabel num0Sp;
    UILabel num1Sp;
    GameObject normalLose;
    UILabel loseDesc;//衙门积分
    UILabel loseDesc1;

    #endregion
    #region Function

    public UI_YMResult()
    {
        
        WindowLayer = UIManager.LayerID.level2;
    }


    /// <summary>
    /// Destroys the window and clears the static reference. Once _instance is null, further calls
    /// do nothing.
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public static UI_YMResult GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_YMResult LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_YMResult>("Prefabs/UI/YaMen/UI_YMResult.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        normalWin = FindChild("normalWin");
        winTitle = FindChildComponent<UILabel>("winTitle");
        winTitle1 = FindChildComponent<UILabel>("winTitle1");
        winAdd = FindChildComponent<UILabel>("winAdd");
        winAdd1 = FindChildComponent<UILabel>("winAdd1");
        winAdd2 = FindChildComponent<UILabel>("winAdd2");
        winDesc = FindChildComponent<UILabel>("winDesc");
        winDesc1 = FindChildComponent<UILabel>("winDesc1");
        winDesc2 = FindChildComponent<UILabel>("winDesc2");
        winDesc3 = FindChildComponent<UILabel>("winDesc3");
        num0Sp = FindChildComponent<UILabel>("num0Sp");
        num1Sp = FindChildComponent<UILabel>("num1Sp");
        normalLose = FindChild("normalLose");
        loseDesc = FindChildComponent<UILabel>("loseDesc");
        loseDesc1 = FindChildComponent<UILabel>("loseDesc1");

    }
    /// <summary>
    /// Writes through _instance, so it is meant to be called on the object LoadSelf returned. A
    /// second call replaces both the data and the callback.
    /// </summary>
    public void ShowResult(ArenaAttackBackData resultData, YMResultDelegate reDelegate)
    {
        ShowWindow();
        _instance.myDelegate = reDelegate;
        _instance.resultData = resultData;
        _instance.RefreshUI();
    }

    public void RefreshUI()
    {
        // Only Result == 1 takes the win branch; any other value shows the lose panel.
        if (resultData.Result == 1)//玩家胜利
        {
            SoundManage.Instance.PlaySound("Audio/Other/zhandoushengli.mp3", false, 1, 0);
            winTitle.text = TableManager.LangTable.GetLang(LangKey.UIYM_YMScore);
            winTitle1.text = TableManager.LangTable.GetLang(LangKey.UIYM_BookExp);
            winDesc.text = TableManager.LangTable.GetLang(LangKey.UIYM_GongXi);
            winDesc1.text = TableManager.LangTable.GetLang(LangKey.UIYM_LianSheng);
            winDesc2.text = TableManager.LangTable.GetLang(LangKey.UIYM_ZaiLianSheng);
            winDesc3.text = TableManager.LangTable.GetLang(LangKey.UIYM_JiangLi);
            normalWin.SetActive(true);
            normalLose.SetActive(false);
            // numS is the opponent's hero count minus the heroes left, and num1 is the amount
            // needed to reach the next multiple of 3. Example: 5 opponents and 1 left give numS 4;
            // 4 % 3 = 1, so num1 = 2. With numS 6, num1 stays 0.
            int numS =PropStatic.propCollection.arenaInfoData.OpponentHeros -  resultData.HerosLeft;
            num0Sp.text = string.Format("{0}", numS);
            int num1 = 0;
            if (numS % 3 != 0)
            {
                num1 = 3 - numS % 3;
            }
            num1Sp.text = num1.ToString();
            // These bonus texts are fixed and do not depend on resultData.
            winAdd.text = "+2";
            winAdd1.text = "+2";
            winAdd2.text = "+1";
        }
        else
        {
            SoundManage.Instance.PlaySound("Audio/Other/zhandoushibai.mp3", false, 1, 0);
            normalWin.SetActive(false);
            normalLose.SetActive(true);
            // The label is the score caption followed by a literal "0".
            loseDesc.text = TableManager.LangTable.GetLang(LangKey.UIYM_YMScore) + "0";
            loseDesc1.text = TableManager.LangTable.GetLang(LangKey.UIYM_GuLiGuLi);
        }
    }


    public override void AttachEvent()
    {
        AddChildMouseClickEvent("Mask", OnBackBtn);

    }


    /// <summary>
    /// Cleanup clears only the static reference; myDelegate is read from this object's own field,
    /// so it can still be called afterward.
    /// </summary>
    public void OnBackBtn(object sender, System.EventArgs e)
    {
        Cleanup();
        myDelegate();
    }

    #endregion
}
