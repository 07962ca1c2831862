/*
 * Floating notice that shows a line of text and moves it up 90 units. Play rewinds both tweens,
 * sets the text and starts the alpha tween. When the alpha tween finishes it starts the position
 * tween, and when that one finishes the window is hidden, both tweens are rewound and IsPlaying is
 * cleared. Both durations are 0.6 seconds, so one Play takes about 1.2 seconds.
 */
using System.Linq;
using UnityEngine;

public class UISystemExp : UIWindow
{
    const int m_textMoveHeight = 90;

    private UILabel m_lbl;
    private TweenPosition m_tweenPos;
    private TweenAlpha m_tweenAlp;
    private bool m_isPlaying;


    private Vector3 m_initPos = Vector3.zero;

    public UISystemExp() : base() { }

    public bool IsPlaying
    {
        get{ return m_isPlaying;}
        private set{ m_isPlaying = value;}
    }

    public static UISystemExp LoadSelf()
    {
        return UIManager.Singleton.LoadUI<UISystemExp>("Prefabs/UI/UISystemExp.prefab");
    }

    public override void OnInit()
    {
        base.OnInit();
       
        m_lbl = this.FindChildComponent<UILabel>("Text");
        m_tweenPos = WindowRoot.GetComponent<TweenPosition>();
        m_tweenAlp = WindowRoot.GetComponent<TweenAlpha>();

        m_initPos = WindowRoot.transform.localPosition;

        // Chaining the callbacks makes the two tweens run one after the other rather than
        // together.
        m_tweenAlp.SetOnFinished(PlayPosTween);
        m_tweenPos.SetOnFinished(FinishPlayingTween);

        HUDTextManager.Instance.AddToHUD(WindowRoot.transform, HUDTextManager.HudType.SystemExp);
    }

    public void Play(string text)
    {
        // Rewinding both tweens first lets Play restart from the beginning even if a previous run
        // is still in progress.
        m_tweenPos.ResetToBeginning();
        m_tweenAlp.ResetToBeginning();

        IsPlaying = true;
        m_lbl.text = text;

        m_tweenPos.from = m_initPos;
        // The text moves straight up by m_textMoveHeight from the initial position; x and z stay
        // fixed.
        m_tweenPos.to = new Vector3(m_initPos.x, m_initPos.y + m_textMoveHeight, m_initPos.z);
        m_tweenPos.duration = 0.6f;

        m_tweenAlp.from = 1f;
        m_tweenAlp.to = 1f;
        m_tweenAlp.duration = m_tweenPos.duration;

        m_tweenAlp.PlayForward();
    }

    private void PlayPosTween()
    {
        m_tweenPos.PlayForward(); 
    }

    private void FinishPlayingTween()
    {
        IsPlaying = false;
        WindowRoot.SetActive(false);
        m_tweenPos.ResetToBeginning();
        m_tweenAlp.ResetToBeginning();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
