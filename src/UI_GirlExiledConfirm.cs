/*
 * Confirmation dialog for exiling a girl. ShowAlert draws her picture and name and stores a
 * callback, and the confirm button runs that callback after the window is destroyed. The cancel
 * and close buttons destroy the window without calling back. Static labels are set once in OnInit,
 * because LoadSelf reuses an existing instance.
 */
using UnityEngine;
public class UI_GirlExiledConfirm : UIWindow
{
    GirlExiledConfirmDelegate ConfirmDelegate;
    private static UI_GirlExiledConfirm _instance = null;
    private UILabel titleLabel;
    private UILabel confirmLab;
    private UILabel cancelLab;
    private ShowNetImage girlPic;
    private UILabel nameLabel;
    private UILabel ruleLab;
    private UILabel releDescLab;

    public UI_GirlExiledConfirm()
    {
        WindowLayer = UIManager.LayerID.level2;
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
    public static UI_GirlExiledConfirm GetInstance()
    {
        return _instance;
    }
    /// <summary>
    /// Does not refresh anything, so callers follow with ShowAlert to set the girl and the
    /// callback.
    /// </summary>
    public static UI_GirlExiledConfirm LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlExiledConfirm>("Prefabs/UI/HongYan/UI_GirlExiledConfirm.prefab");
        }
        return _instance;

    }
    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        confirmLab = FindChildComponent<UILabel>("confirmLab");
        cancelLab = FindChildComponent<UILabel>("cancelLab");

        girlPic = FindChildComponent<ShowNetImage>("girlPic");
        nameLabel = FindChildComponent<UILabel>("nameLabel");
        ruleLab = FindChildComponent<UILabel>("ruleLab");
        releDescLab = FindChildComponent<UILabel>("releDescLab");

        titleLabel.text = TableManager.LangTable.GetLang(584);
        confirmLab.text = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
        cancelLab.text = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
        ruleLab.text = TableManager.LangTable.GetLang(9102);
    }
    /// <summary>
    /// Must run before the confirm button is pressed, because OnConfirmBtn invokes the stored
    /// delegate directly.
    /// </summary>
    public void ShowAlert(int girlId, GirlExiledConfirmDelegate confirmDelegate)
    {
        RefreshUI(girlId);
        ConfirmDelegate = confirmDelegate;
    }
    public void RefreshUI(int girlId)
    {
        GirlConfig LoveStoryConfig = TableManager.GirlTable.dic[girlId];
        girlPic.StartCorTexture(LoveStoryConfig.Icon1);
        nameLabel.text = TableManager.LangTable.GetLang(LoveStoryConfig.Name);
        // The table text holds literal backslash-n sequences, and Replace turns them into real
        // line breaks.
        releDescLab.text = TableManager.LangTable.GetLang(9103).Replace("\\n", "\n");
    }
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("ConfirmBtn", OnConfirmBtn);
        AddChildMouseClickEvent("CancelBtn", OnCancleBtn);
    }
    public void OnCloseBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }
    public void OnConfirmBtn(object sender, System.EventArgs e)
    {
        // Cleanup runs first, so the dialog is gone before the callback sends its request. The
        // delegate is still reachable because it is a field of this method's own instance.
        Cleanup();
        ConfirmDelegate();
    }
    public void OnCancleBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }
}
