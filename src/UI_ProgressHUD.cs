using UnityEngine;

/// <summary>
/// Short message pop-up on the highest layer. It closes itself after a delay.
/// </summary>
public class UI_ProgressHUD : UIWindow
{
    private static UI_ProgressHUD _instance = null;

    public UILabel showLabel;
    public BoxCollider2D Collider2D;

    public string showText = string.Empty;

    public UI_ProgressHUD()
    {
        WindowLayer = UIManager.LayerID.Highest;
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
    
    /// <summary>
    /// This always loads again and overwrites the reference, with no null check. Each call gives a
    /// new HUD.
    /// </summary>
    public static UI_ProgressHUD LoadSelf()
    {
        _instance = UIManager.Singleton.LoadUI<UI_ProgressHUD>("Prefabs/UI/UI_ProgressHUD.prefab", true, false);
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        showLabel = this.FindChildComponent<UILabel>("showLabel");
        Collider2D = this.FindChildComponent<BoxCollider2D>("hudSp");
    }

    public static void ShowHud(string msg, float date = 1.5f, bool isClick = true)
    {
        UI_ProgressHUD ui = LoadSelf();
        ui.RefreshUI(msg, date, isClick);
    }

    /// <summary>
    /// isClick turns the collider on or off, which decides whether the HUD catches touches. The
    /// duration is in seconds, and each HUD closes itself (Cleanup would close the newest one).
    /// </summary>
    public void RefreshUI(string msg,float date,bool isClick)
    {
        Collider2D.enabled = isClick;
        showLabel.text = msg;
        Invoke(() => Destroy(), date);
    }
}
