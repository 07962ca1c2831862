/*
 * A single confirmation notice with fixed text and two buttons, kept as one shared instance.
 * LoadSelf creates it on first use, InitCallback supplies the left and right actions, and each
 * click runs its action at most once. Clicks do not close the window, so Cleanup or an action has
 * to destroy it.
 */
using System;

public class UIMessageNotice : UIWindow
{
    public UIMessageNotice()
    {
        this.WindowLayer = UIManager.LayerID.main;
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
        // Clear the shared reference on any destruction so that the next LoadSelf builds a fresh
        // window.
        _instance = null;
    }

    public static UIMessageNotice GetInstance()
    {
        return _instance;
    }

    public static UIMessageNotice LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UIMessageNotice>("Prefabs/UI/UIMessageNotice.prefab");
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        m_msgLabel = this.FindChildComponent<UILabel>("Message");
        this.m_labelLeftButton = FindChildComponent<UILabel>("LabelButtonLeft_tl");
        this.m_labelRightButton = FindChildComponent<UILabel>("LabelButtonRight_tl");

        // All three texts come from fixed language entries, so they are set once at init: 980 for
        // the message, with literal backslash-n turned into line breaks, and 270 and 271 for the
        // buttons.
        m_msgLabel.text = TableManager.LangTable.ColorLang(980,LangTable.TextBai).Replace("\\n", "\n");
        this.m_labelLeftButton.text = TableManager.LangTable.GetLang(270);
        this.m_labelRightButton.text = TableManager.LangTable.GetLang(271);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("ButtonLeft", OnClickLeft);
        AddChildMouseClickEvent("ButtonRight", OnClickRight);
    }

    public void InitCallback(Action leftCallback, Action rightCallback)
    {
        m_btn1callback = leftCallback;
        m_btn2callback = rightCallback;
    }

    private void OnClickLeft(UnityEngine.GameObject o)
    {
        if (m_btn1callback != null)
        {
            // Copy the field and clear it before invoking. A second click, or a click during the
            // action, then finds null and does nothing until InitCallback is called again.
            Action action = m_btn1callback;
            m_btn1callback = null;
            action();
        }
    }

    private void OnClickRight(UnityEngine.GameObject o)
    {
        if (m_btn2callback != null)
        {
            Action action = m_btn2callback;
            m_btn2callback = null;
            action();
        }
    }

    private static UIMessageNotice _instance;

    private Action m_btn1callback;
    private Action m_btn2callback;

    private UILabel m_labelLeftButton;
    private UILabel m_labelRightButton;
    private UILabel m_msgLabel;
}
