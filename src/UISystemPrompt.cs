/*
 * Drives one floating system prompt. Load instantiates a prefab and OnInit caches its child
 * widgets, the clip length and the starting Y. ShowSystemPrompt then fills in either an item icon
 * with a "+count" label or plain text, shows the window and stamps LiveTime. SetTarget chains
 * prompts by anchoring this label onto an earlier one, and IsEnoughHigh reports when that earlier
 * prompt has risen far enough. HideWindow clears the content, resets the position and releases any
 * follower. Static counters give every instance a new ID and every shown prompt a higher panel
 * depth.
 */
using UnityEngine;


/// <summary>
/// 系统提示UI , 用来显示系统飘字的UI界面 .
/// </summary>
public class UISystemPrompt
{

  /// <summary>
  /// Shared by all instances and incremented before each assignment, so the first prompt created
  /// gets ID 974.
  /// </summary>
  private static int ms_seedUID = 973;

  public delegate string TimingCallback();

  public GameObject WindowRoot;		//自身根节点
  private UILabel m_prompt;			//自身的UILabel组件
  private ShowNetImage m_image;
  private UILabel m_promptLabel;
  private GameObject ItemParent;
  private UILabel ItemLab;
  private UI_Item mItem;
  private static int InterPanelDepth = 1;
  private UIPanel InterPanel;
  public Animation m_anim;
  private float m_animLength;
  private float m_initY;				//初始Y坐标

  /// 停留的时间 在 LiveTime 基础上 加上 StayTime
  public static float StayTime = 1f;

  /// 预留的序号 用来拼接前缀 以扩展不同格式的字符串
  public static string Prefix = "Item|";

  public UISystemPrompt FollowMeUI;		//被依赖的UI
  public TimingCallback TimingFunction;	//实时更新的方法
  private int Type;                     //类型

  public UISystemPrompt()
  {
    ms_seedUID++;
    ID = ms_seedUID;
  }
  public int ID { get; private set; }

  public float LiveTime { get; set; }	//存活时间戳

  /// <summary>
  /// 自动上升方法的时间戳
  /// </summary>
  public float HideTime { get { return LiveTime + StayTime; } }

  public float Height
  {
    get
    {
      if (m_prompt != null)
      {
        // A fontSize of 22 gives 25, the same value returned when no label was found.
        return m_prompt.fontSize + 3;
      }
      return 25;
    }
  }

  public bool IsEnoughHigh
  {
    get
    {
      if (WindowRoot != null)
      {
        // With m_initY 0 and Height 25, a y of 26 returns true. A missing WindowRoot always
        // returns false.
        if (!WindowRoot.activeSelf || (WindowRoot.transform.localPosition.y - m_initY > Height))
        {
          return true;
        }
      }
      return false;
    }
  }

  /// <summary>
  /// 加载自身 没有被完整初始化 需要被依赖时的调用
  /// </summary>
  public static UISystemPrompt LoadSelf(UnityEngine.Object res)
  {
    UISystemPrompt ret = new UISystemPrompt();
    ret.Load(res);
    return ret;
  }

  /// <summary>
  /// 加载自身 没有被完整初始化 需要被依赖时的调用
  /// </summary>
  private void Load(UnityEngine.Object res)
  {
    // With a null resource nothing is instantiated and OnInit is not run, so every component stays
    // unset.
    if (res == null)
    {
      return;
    }
    WindowRoot = Object.Instantiate(res) as GameObject;
    WindowRoot.transform.localScale = Vector3.one;
    UnityUtil.ChangeLayerRecursively(WindowRoot.transform, LayerMask.NameToLayer("UI"));
    OnInit();
  }

  /// <summary>
  /// 设置跟随和被跟随
  /// </summary>
  /// <param name="targetUI"></param>
  public void SetTarget(UISystemPrompt targetUI)
  {
    targetUI.FollowMeUI = this;
    // Both this prompt and the target must already be loaded. Both anchors point at the target
    // root, and the offsets below set how far above it this label sits.
    m_prompt.bottomAnchor.target = targetUI.WindowRoot.transform;
    m_prompt.topAnchor.target = targetUI.WindowRoot.transform;
    m_prompt.ResetAndUpdateAnchors();
    // Offsets depend on the pair of types. Two item prompts use 8 to 64, two text prompts use 8 to
    // 32, and any mixed or unset pair uses 8 to 40.
    if (targetUI.Type == Type && Type == 1) //重叠提示(物品 跟 物品重叠)
    {
      m_prompt.bottomAnchor.absolute = 8;
      m_prompt.topAnchor.absolute = 64;
    }
    else if (targetUI.Type == Type && Type == 2)
    {
      m_prompt.bottomAnchor.absolute = 8;
      m_prompt.topAnchor.absolute = 32;
    }
    else
    {
      m_prompt.bottomAnchor.absolute = 8;
      m_prompt.topAnchor.absolute = 40;
    }

    if (m_anim != null)
    {
      // The animation is stopped so that the anchor, not the clip, decides where the label sits.
      m_anim.Stop();
    }
  }

  /// <summary>
  /// 销毁
  /// </summary>
  public void Destroy()
  {
    if (WindowRoot != null)
    {
      GameObject.Destroy(WindowRoot);
      WindowRoot = null;
    }
  }

  /// <summary>
  /// 初始化方法 查找 组件
  /// </summary>
  public void OnInit()
  {
    // Every lookup here assumes the prefab has children with exactly these names.
    InterPanel = UIWindow.FindChild(WindowRoot.transform, "InterPanel").GetComponent<UIPanel>();
    ItemParent = UIWindow.FindChild(WindowRoot.transform, "ItemParent").gameObject;
    ItemLab = UIWindow.FindChild(WindowRoot.transform, "ItemLab").GetComponent<UILabel>();
    m_image = UIWindow.FindChild(WindowRoot.transform, "Sprite").GetComponent<ShowNetImage>();
    m_promptLabel = UIWindow.FindChild(WindowRoot.transform, "Prompt_Label").GetComponent<UILabel>();
    m_prompt = WindowRoot.GetComponent<UILabel>();
    m_anim = WindowRoot.GetComponent<Animation>();
    if (m_anim != null && m_anim.clip != null)
    {
      m_animLength = m_anim.clip.length;
    }
    // This resting height is what IsEnoughHigh measures the rise from, and what HideWindow
    // restores.
    m_initY = WindowRoot.transform.localPosition.y;
    HUDTextManager.Instance.AddToHUD(WindowRoot.transform, HUDTextManager.HudType.Prompt);
  }

  /// <summary>
  /// 持续更新
  /// </summary>
  /// <returns>停止更新 true 继续更新 false</returns>
  public bool Timing()
  {
    // Returns true, meaning stop, when there is no callback or the callback gives empty text. The
    // label is still set to that empty text first.
    if (TimingFunction != null)
    {
      string txt = TimingFunction();
      m_prompt.text = txt;
      if (string.IsNullOrEmpty(txt))
      {
        return true;
      }
      return false;
    }

    return true;
  }

  /// <summary>
  /// app 推送到UI头上的系统提示信息 ( 带存活时间戳 + StayTime )
  /// </summary>
  /// <param name="str">app 推送到UI头上的系统提示信息</param>
  public void ShowSystemPrompt(string str)
  {
    if (m_prompt != null)
    {
      // The item form is the prefix, an item id and a count, split by '|'. For example
      // "Item|1001|5" shows item 1001 with "+5". When m_prompt is null the content is skipped, but
      // the window is still shown.
      if (str != null && str.StartsWith(Prefix))     //初始化道具显示的UI
      {
        Type = 1;
        var tempStr = str.Split('|');
        mItem = UI_Item.LoadSelf();
        mItem.InitItem(int.Parse(tempStr[1]), 0, ItemParent);
        ItemLab.text = "+" + tempStr[2];
        m_promptLabel.text = string.Empty;
      }
      else										//显示纯文本标签
      {
        Type = 2;
        m_promptLabel.text = str;
        if (mItem != null)
        {
          mItem.Destroy(true, true);
          mItem = null;
        }
        ItemLab.text = string.Empty;
      }
    }
    ShowWindow();
    // If time is 10 and the clip lasts 1.5, LiveTime is 11.5 and HideTime is 12.5.
    LiveTime = TimeWrap.time + m_animLength;
  }

  /// <summary>
  /// 显示方法 开启交互和渲染 即 WindowRoot.SetActive(true)
  /// </summary>
  public virtual void ShowWindow()
  {
    if (WindowRoot != null)
    {
      // The static depth only grows, so each newly shown prompt draws above the ones before it.
      InterPanel.depth = InterPanelDepth++;
      WindowRoot.SetActive(true);
    }
  }

  /// <summary>
  /// 隐藏方法 关闭交互和渲染 即 WindowRoot.SetActive(false)
  /// </summary>
  public virtual void HideWindow()
  {
    if (mItem != null)
    {
      mItem.Destroy(true, false);
      mItem = null;
    }
    if (ItemLab != null)
    {
      ItemLab.text = string.Empty;
    }
    if (m_promptLabel != null)
    {
      m_promptLabel.text = string.Empty;
    }
    // Only an active window is unanchored and moved back. Its x and z are set to 0 and its y to
    // the recorded start.
    if (WindowRoot != null && WindowRoot.activeSelf)
    {
      GameObject target = null;
      m_prompt.SetAnchor(target);
      WindowRoot.transform.localPosition = new Vector3(0, m_initY, 0);
      WindowRoot.SetActive(false);
    }
    // The follower is unanchored so it stops tracking this hidden prompt, and the link is dropped.
    if (FollowMeUI != null)
    {
      GameObject target = null;
      FollowMeUI.m_prompt.SetAnchor(target);
      FollowMeUI = null;
    }
  }
}
