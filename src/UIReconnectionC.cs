/*
 * Reconnection prompt shown on its own layer with a countdown. ShowMe records the start time and
 * arms an automatic retry. OnUpdate recomputes the remaining seconds on every tick and, once they
 * reach zero, calls OnReconnect a single time. Instance holds the one window, which
 * InstanceWithLoad creates lazily and Cleanup destroys.
 */
using System;

public class UIReconnectionC : UIWindow
{
    UILabel m_labeltips;
    UILabel m_labelError;

    float m_startCooldownTime;
    /// <summary>
    /// Armed by ShowMe and disarmed on the first tick after the countdown ends, so the automatic
    /// reconnect fires once per ShowMe.
    /// </summary>
    bool m_autoReconnectWhileTimeout = false;
    float m_timeoutTime        = 120f;  //两分钟就不能连接了
    public static UIReconnectionC Instance = null;

    public UIReconnectionC()
        : base()
    {
        WindowLayer = UIManager.LayerID.LayerReconection;

        //Because it is cross different frames different scenes, we need to use Realtime update;
        m_realtimeTick = true;
    }

    public static UIReconnectionC InstanceWithLoad
    {
        get
        {
            if (Instance == null)
            {
                Instance = UIManager.Singleton.LoadUI<UIReconnectionC>("Prefabs/UI/UIReconnectionPart.prefab", true);
            }

            return Instance;
        }
    }

    public static void Cleanup()
    {
        if (Instance != null)
        {
            Instance.Destroy();
            Instance = null;
        }
    }

    #region General Operations
    public override void OnInit()
    {
        base.OnInit();
        m_labeltips = this.FindChildComponent<UILabel>("LabelReconnectTip_tl");
        m_labelError = this.FindChildComponent<UILabel>("LabelErrorInfo");
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("Btn_ReCon", OnReconnect);
    }

    public override void OnShowWindow()
    {
        base.OnShowWindow();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        string templateStr = "123123";
        float currentCooldownTime = TimeWrap.time;
        // Remaining time is the timeout minus elapsed time. For example, a start at 10 s read at
        // 100 s gives 120 - 90 = 30, and the label shows only the integer part, so 29.7 becomes
        // 29.
        float cooldownViewTime = m_timeoutTime - (currentCooldownTime - m_startCooldownTime);
        // Clamped at zero so the label never shows a negative count.
        if (cooldownViewTime < 0.0f)
        {
            cooldownViewTime = 0f;
            if (m_autoReconnectWhileTimeout)
            {
                m_autoReconnectWhileTimeout = false;
                OnReconnect(null, null);
            }
        }

        string labelText = string.Format(templateStr, (int)cooldownViewTime);
        UnityUtil.SetUILabelText(m_labeltips, labelText);

    }
    #endregion

    public void ShowMe(int errorMsgID)
    {
        // An error id of 0 clears the error line; any other id fills it.
        if (errorMsgID == 0)
        {
            m_labelError.text = string.Empty;
        }
        else
        {
            m_labelError.text = "123123";
        }

        string templateStr = "123123";
        m_labeltips.text = string.Format(templateStr, m_timeoutTime);

        m_autoReconnectWhileTimeout = true;
        // The clock restarts here, so each call to ShowMe begins a full countdown again.
        m_startCooldownTime = TimeWrap.time;
        this.ShowWindow();
    }

    #region Mouse & Touch
    public void OnReconnect(object sender, EventArgs e)
    {
    }
    #endregion

}
