/*
 * Loading-progress window. LoadSelf loads it through UIManager, and OnInit caches the bar sprite,
 * label and slider. It also records the sprite's starting width as the full-bar width.
 */
using UnityEngine;

class UIUpdataGame : UIWindow
{
    public UISprite m_foreBar;  //资源进度条 前面条完 这里每帧滑动条会动
    public UILabel m_upDataGame_Label;
    public UISlider m_upDataGame_Slider;
    private int m_maxSpriteWidth;
    public int MaxSpriteWidth
    {
        get { return m_maxSpriteWidth; }
    }

    public static UIUpdataGame LoadSelf()
    {
        return UIManager.Singleton.LoadUI<UIUpdataGame>("UIUpdataGame.prefab", false, false);
    }

    public override void OnInit()
    {
        base.OnInit();
        m_foreBar = this.FindChildComponent<UISprite>("Foreground");
        m_upDataGame_Label = this.FindChildComponent<UILabel>("Label_tl");
        m_upDataGame_Slider = this.FindChildComponent<UISlider>("JinD");
        // Read once at init, so this is the prefab's width before any progress is drawn.
        m_maxSpriteWidth = m_foreBar.width;
    }
}
