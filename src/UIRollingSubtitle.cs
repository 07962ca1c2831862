/*
 * Scrolling subtitle that slides a text label leftward across a background, using a position tween
 * at a fixed 150 units per second. Play sets the tween's path and duration from the text and
 * background widths. The tween's finish callback hides the window and rewinds it. IsShowCompletely
 * tells callers when the text has moved far enough for another subtitle to follow.
 */
using UnityEngine;

public class UIRollingSubtitle : UIWindow
{
    private UILabel m_lbl;
    private TweenPosition m_tween;
    private bool m_isPlaying;
    private int m_textWidth;
    private float m_velocity;

    private Vector3 m_initPos = Vector3.zero;

    public UIRollingSubtitle() : base() { }

    public bool IsPlaying
    {
        get { return m_isPlaying; }
        private set { m_isPlaying = value; }
    }

    public bool IsShowCompletely
    {
        get 
        {
            if (!IsPlaying)
                return true;

            // True once the position has passed the start by the text width plus a 30-unit gap;
            // with start x 0 and text width 300, that means x below -330.
            if (m_tween.value.x < (m_initPos.x - (m_textWidth + 30)))
                return true;

            return false;
        }
    }

    public static UIRollingSubtitle LoadSelf()
    {
        return UIManager.Singleton.LoadUI<UIRollingSubtitle>("Prefabs/UI/UIRollingSubtitle.prefab");
    }

    public override void OnInit()
    {
        base.OnInit();

        m_lbl = this.FindChildComponent<UILabel>("Text");
        m_tween = WindowRoot.GetComponent<TweenPosition>();

        m_initPos = WindowRoot.transform.localPosition;

        m_tween.SetOnFinished(FinishPlayingTween);

        m_velocity = 150f;

        HUDTextManager.Instance.AddToHUD(WindowRoot.transform, HUDTextManager.HudType.RollingSubtitle);
    }

    public void Play(string text, int bgWidth)
    {
        IsPlaying = true;
        m_lbl.text = text;

        m_textWidth = m_lbl.width;

        m_tween.from = m_initPos;
        // The travel distance is the background width plus the text width, so the text fully
        // leaves the background. For example, 600 + 300 = 900 units take 900 / 150 = 6 seconds.
        m_tween.to = new Vector3(-(bgWidth + m_textWidth) + m_initPos.x, m_initPos.y, m_initPos.z);

        m_tween.duration = (bgWidth + m_textWidth) / m_velocity;

        m_tween.PlayForward();
    }

    private void FinishPlayingTween()
    {
        IsPlaying = false;
        // Hidden and rewound so that the next Play starts from the initial position.
        WindowRoot.SetActive(false);
        m_tween.ResetToBeginning();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
