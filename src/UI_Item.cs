/*
 * A reusable slot widget that shows either an item from the item table or a hero or girl portrait
 * inside a parent object. Callers usually go through LoadClick, which loads the prefab with
 * LoadSelf, fills it with InitItem, toggles the effect and sets the click callback. InitItem
 * relies on OnInit having found the child components. AttachEvent sends clicks on the
 * DragGoodBackground child to OnClickItem, which calls m_clickCallBack. Count, gray tint,
 * countdown text and selection frame can be changed later through the setters, and OnDestroy
 * detaches the downloaded icon texture.
 */
using System;
using UnityEngine;

public class UI_Item : UIWindow
{
    UISprite DragGoodBackground;
    ShowNetImage GoodNetImage;
    UILabel GoodNum;
    public UILabel ActiveTime;
    UISprite GoodLock;
    UISprite Quality;

    UISprite Quality2;

    /// <summary>
    /// 选择框
    /// </summary>
    UISprite Select_Bg;

    GameObject Effect;

    ShowNetImage HeroImage;

    public OnClickCallbacked m_clickCallBack;

    public int mItemId;
    public int mItemNum;

    public ItemConfig cfg;

    /// <summary>
    /// Zero means no countdown: UpdateTime leaves ActiveTime untouched while this is zero.
    /// </summary>
    public ulong mEndTime = 0;

    static OnClickCallbacked ach;

    /// <summary>
    /// Opaque black, used by SetGray to darken both the quality frame and the icon.
    /// </summary>
    private static Color TmpColor = new Color(0, 0, 0, 1);

    public UI_Item()
    {
        WindowLayer = UIManager.LayerID.ChildNone;
        // Turns off automatic texture destruction; OnDestroy clears the icon texture itself.
        this.m_autoDestroyTexture = false;
    }

    public static UI_Item LoadSelf()
    {
        return UIManager.Singleton.LoadUI<UI_Item>("Prefabs/UI/UI_Item.prefab");
    }

    public override void OnInit()
    {
        base.OnInit();
        this.HeroImage = this.FindChildComponent<ShowNetImage>("HeroImage");
        this.DragGoodBackground = this.FindChildComponent<UISprite>("DragGoodBackground");
        this.GoodNetImage = this.FindChildComponent<ShowNetImage>("GoodNetImage");
        this.GoodNum = this.FindChildComponent<UILabel>("GoodNum");
        this.ActiveTime = this.FindChildComponent<UILabel>("ActiveTime");
        // Starts blank, so no time shows unless SetActiveTime gets a nonzero end and UpdateTime is
        // then called.
        this.ActiveTime.text = string.Empty;
        this.GoodLock = this.FindChildComponent<UISprite>("GoodLock");
        this.Quality = this.FindChildComponent<UISprite>("Quality");
        this.Quality2 = this.FindChildComponent<UISprite>("Quality2");
        this.Select_Bg = this.FindChildComponent<UISprite>("Select_Bg");
        this.Effect = FindChild("Effect");
        // The effect starts hidden until SetEffect(true) is called.
        this.Effect.SetActive(false);
    }

    public void InitItem(int itemId, int itemNum, GameObject parent)
    {
        mItemId = itemId;
        mItemNum = itemNum;
        // TryGetValue leaves cfg null for an unknown id, so the else branch hides the window, but
        // it is still parented below.
        TableManager.ItemTable.ItemDic.TryGetValue(itemId, out cfg);
        if (cfg != null)
        {
            // A count of zero shows an empty label; any other count is shortened by
            // ConvertToShortStr.
            this.GoodNum.text = (mItemNum == 0 ? string.Empty : PropStatic.ConvertToShortStr(mItemNum));
            this.Quality.spriteName = GetQualityImgName(cfg.Quality);
            // Quality2 is only shown in portrait mode by InitHeroOrHongYan, so item mode hides it.
            this.Quality2.gameObject.SetActive(false);
            this.GoodNetImage.StartCorTexture(cfg.Icon);
        }
        else
        {
            HideWindow();
        }

        // Parenting runs in both branches and resets position to zero and scale to one, so the
        // slot sits at the parent's origin.
        this.SetParent(parent);
        this.SetLocalPosition(Vector3.zero);
        this.SetLocalScale(Vector3.one);
    }

    public void InitHeroOrHongYan(int type,int ID, GameObject parent)
    {
        this.SetParent(parent);
        this.SetLocalPosition(Vector3.zero);
        this.SetLocalScale(Vector3.one);
        // Portrait mode swaps the item icon for HeroImage and uses a fixed gezi_2 frame with a
        // kuang_2 overlay, whatever the quality.
        this.HeroImage.gameObject.SetActive(true);
        this.GoodNetImage.gameObject.SetActive(false);
        this.GoodNum.text = string.Empty; ;
        this.Quality.spriteName = "gezi_2";
        this.Quality2.gameObject.SetActive(true);
        this.Quality2.spriteName = "kuang_2"; 

        //根据类型区分出来的是红颜还是英雄
        if(type==0) //红颜
        {
            GirlConfig girlConfig = TableManager.GirlTable.dic[ID];
            this.HeroImage.StartCorTexture(girlConfig.Icon1);
            // Offset and texture size come from the girl config, so each portrait is framed by its
            // table row.
            this.HeroImage.gameObject.transform.localPosition = new Vector3(girlConfig.ItemX, girlConfig.ItemY, 0);
            this.HeroImage.m_uiTexture.width = girlConfig.ItemSize1;
            this.HeroImage.m_uiTexture.height = girlConfig.ItemSize2;
        }
        else        //英雄
        {
            HeroConfig cfg = TableManager.HeroTable.heroDic[ID];
            this.HeroImage.StartCorTexture(cfg.Icon2);
            this.HeroImage.gameObject.transform.localPosition = new Vector3(cfg.ItemX, cfg.ItemY, 0);

            this.HeroImage.m_uiTexture.width = cfg.ItemSize1;
            this.HeroImage.m_uiTexture.height = cfg.ItemSize2;
        }
    }

    public void SetItemNum(int num)
    {
        mItemNum = num;
        this.GoodNum.text = (mItemNum == 0 ? string.Empty : PropStatic.ConvertToShortStr(mItemNum));
        // Unlike InitItem, this grays the slot when the count drops to zero and restores white
        // otherwise.
        this.SetGray(mItemNum == 0);
    }

    public void SetActiveTime(ulong endTime)
    {
        this.mEndTime = endTime;
    }

    /// <summary>
    /// Nothing in this class calls this, so the owner must call it repeatedly to keep the countdown
    /// text current.
    /// </summary>
    public void UpdateTime()
    {
        if (this.mEndTime > 0)
        {
            this.ActiveTime.text = PropStatic.GetDiffTimeStr(this.mEndTime);
        }
    }


    public void SetEffect(bool flag)
    {
        this.Effect.SetActive(flag);
    }

    public void SetGray(bool isGray)
    {
        if (isGray)
        {
            this.Quality.color = TmpColor;
            this.GoodNetImage.m_uiTexture.color = TmpColor;
        }
        else
        {
            this.Quality.color = Color.white;
            this.GoodNetImage.m_uiTexture.color = Color.white;
        }
    }

    /// <summary>
    /// 添加禁用后Tips也失效
    /// </summary>
    public void DisabledClick()
    {
        // The collider is looked up again on each call instead of being cached in OnInit.
        this.FindChildComponent<BoxCollider2D>("DragGoodBackground").enabled = false;
    }

    /// <summary>
    /// 设置选中框
    /// </summary>
    /// <param name="state"></param>
    public void SetSelectBg(bool state, string spriteName = null)
    {
        // The sprite is only replaced when a non-empty name is given; otherwise the previous frame
        // sprite stays.
        NGUITools.SetActive(Select_Bg.gameObject, state);
        if (!string.IsNullOrEmpty(spriteName))
        {
            Select_Bg.spriteName = spriteName;
        }
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        this.AddChildMouseClickEvent("DragGoodBackground", OnClickItem);
    }

    private void OnClickItem(object sender, EventArgs e)
    {
        // A slot with no callback ignores clicks.
        if (m_clickCallBack != null)
        {
            m_clickCallBack(this);
        }
    }

    /// <summary>
    /// Maps quality to a frame sprite, for example 3 gives gezi_3 and 6, 7 or 8 give gezi_7; any
    /// other value, such as 0 or 9, keeps the gezi_1 default.
    /// </summary>
    public static string GetQualityImgName(int qualityType)
    {
        string imageName = "gezi_1";
        switch (qualityType)
        {
            case 1:
                imageName = "gezi_1";
                break;
            case 2:
                imageName = "gezi_2";
                break;
            case 3:
                imageName = "gezi_3";
                break;
            case 4:
                imageName = "gezi_4";
                break;
            case 5:
                imageName = "gezi_5";
                break;
            case 6:
                imageName = "gezi_7";
                break;
            case 7:
                imageName = "gezi_7";
                break;
            case 8:
                imageName = "gezi_7";
                break;
        }

        return imageName;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        
        // GoodNetImage is only assigned in OnInit, so this guards a window destroyed before
        // initialisation.
        if(this.GoodNetImage!=null)
        {
            UITexture uiTexture = GoodNetImage.GetComponent<UITexture>();
            // The texture is passed to DontDestroyTexture2D before the reference is cleared.
            UnityUtil.DontDestroyTexture2D(uiTexture.mainTexture);
            uiTexture.mainTexture = null;
        }
    }

    public void HideQuality()
    {
        Quality.gameObject.SetActive(false);
    }
    public void HideGoodNum()
    {
        GoodNum.gameObject.SetActive(false);
    }
    public void HideDragGoodBackground()
    {
        // An empty sprite name hides the background image while the object stays active.
        DragGoodBackground.spriteName = string.Empty;
    }

    /// <summary>
    /// 当预制体加载点击事件
    /// </summary>
    /// <param name="id"></param>
    /// <param name="number"></param>
    /// <param name="node"></param>
    /// <param name="effect"></param>
    /// <param name="callback"></param>
    /// <returns></returns>
    public static UI_Item LoadClick(int id, int number, GameObject node, bool effect, OnClickCallbacked callback = null)
    {
        // Non-positive ids load nothing and return null, so callers must check the result.
        if (id <= 0)
        {
            return null;
        }
        UI_Item itemWindow = LoadSelf();

        itemWindow.InitItem(id, number, node);
        itemWindow.SetEffect(effect);
        if (callback == null)
        {
            // Without a callback, clicking opens the item description window for the slot's
            // current mItemId.
            itemWindow.m_clickCallBack = delegate(UI_Item itemObj)
            {
                UI_BagItemDesc.LoadSelf(itemObj.mItemId).ShowWindow();
            };
        }
        else
        {
            itemWindow.m_clickCallBack = callback;
        }
        return itemWindow;
    }


    /// <summary>
    /// The clicked slot is passed in, so one handler can serve many slots.
    /// </summary>
    public delegate void OnClickCallbacked(UI_Item sender);
}
