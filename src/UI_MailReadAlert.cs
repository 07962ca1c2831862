/*
 * Shows one system mail in a single shared popup: its subject, time, body and a grid with one
 * reward cell per attachment. LoadSelf creates or reuses the static instance, stores the mail and
 * calls RefreshUI. A mail with no attachments is reported as processed as soon as it is shown. The
 * receive button only sends a request, and ReceiveAwardUI then applies each attachment to local
 * player state and turns off the cells' effects. RewardItem reads the mail through the static
 * instance, so cells can only be built while that instance is set.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class UI_MailReadAlert : UIWindow
{
    /// <summary>
    /// Set in LoadSelf and cleared in Cleanup and OnDestroy, so GetInstance returns null whenever
    /// no popup is open.
    /// </summary>
    private static UI_MailReadAlert _instance;
    UILabel titleLabel;//标题
    UISprite complete;
    UISprite bigKuang;
    UISprite topKuang;
    UISprite contentBg;
    UISprite receiveBtn;
    UILabel receiveLab;
    UILabel mailTitleLab;//邮件标题
    UILabel MailTimeLab;//邮件时间
    GameObject rewardItemObj;
    UIScrollView ItemScrollView;
    UIGrid mGrid;
    UILabel mailContent;//内容
    /// <summary>
    /// Starts as an empty object so the field is never null; LoadSelf replaces it before any
    /// refresh.
    /// </summary>
    public SysMailData sysMailData = new SysMailData();
    /// <summary>
    /// Holds one entry per attachment, in attachment order, and is rebuilt by CreatTableView.
    /// </summary>
    public List<RewardItem> rewardItems = new List<RewardItem>();
    public UI_MailReadAlert()
    {
        WindowLayer = UIManager.LayerID.main;
    }
    public static void Cleanup()
    {
        if (_instance != null)
        {
            // Clearing the reference also happens in OnDestroy, so later LoadSelf calls load a new
            // window instead of reusing a destroyed one.
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_MailReadAlert GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// On a repeated call the open window is reused, and only its mail data and contents are
    /// replaced.
    /// </summary>
    public static UI_MailReadAlert LoadSelf(SysMailData sysMailData)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_MailReadAlert>("Prefabs/UI/MailChat/UI_MailReadAlert.prefab", true, false);
        }

        // _instance must be assigned before RefreshUI, because RewardItem reads the mail through
        // _instance while the cells are built.
        _instance.sysMailData = sysMailData;
        _instance.RefreshUI();
        return _instance;
    }

    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        complete = FindChildComponent<UISprite>("complete");
        bigKuang = FindChildComponent<UISprite>("bigKuang");
        topKuang = FindChildComponent<UISprite>("topKuang");
        contentBg = FindChildComponent<UISprite>("contentBg");
        mailTitleLab = FindChildComponent<UILabel>("mailTitleLab");
        MailTimeLab = FindChildComponent<UILabel>("MailTimeLab");
        receiveBtn = FindChildComponent<UISprite>("receiveBtn");
        receiveLab = FindChildComponent<UILabel>("receiveLab");
        // Hidden by default; RefreshUI or UpdateBtnUI decide whether it is shown.
        receiveBtn.gameObject.SetActive(false);

        rewardItemObj = FindChild("rewardItemObj");
        // The template stays inactive so it never shows in the layout, and each copy is activated
        // in InitRewardItem.
        rewardItemObj.SetActive(false);
        ItemScrollView = FindChildComponent<UIScrollView>("ItemScrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        mailContent = FindChildComponent<UILabel>("mailContent");
    }

    /// <summary>
    /// Depends on the child references that OnInit looks up.
    /// </summary>
    public void RefreshUI()
    {
        titleLabel.text = TableManager.LangTable.GetLang(623);
        receiveLab.text = TableManager.LangTable.GetLang(624);
        mailTitleLab.text = sysMailData.Subject;
        MailTimeLab.text = PropStatic.GetTimeStr(sysMailData.Time);
        mailContent.text = sysMailData.Content;
        // A mail with no attachments has nothing to claim, so merely opening it is sent as
        // processing unless Processed is already 1.
        if (sysMailData.Attachs.Count == 0)
        {
            receiveBtn.gameObject.SetActive(false);
            complete.enabled = false;
            CreatTableView();
            if (sysMailData.Processed != 1)//1  已领取
            {
                AG_TcpManager.Singleton.SendSysMailProcess(sysMailData.MailID);
                //vip系统邮件 发送查看角色请求
                if (sysMailData.Subject.Contains("VIP"))
                {
                    AG_TcpManager.Singleton.SendGetPlayerInfo(PropStatic.userInfo.PlayerID);
                }
            }
        }
        else
        {
            if (sysMailData.Processed == 1)//1  已领取
            {
                receiveBtn.gameObject.SetActive(false);
                complete.enabled = true;
            }
            else//0 未领取
            {
                receiveBtn.gameObject.SetActive(true);
                complete.enabled = false;
            }
            CreatTableView();
        }
    }

    /// <summary>
    /// Shows the receive button while Processed is not 1. Once it is 1, the complete mark is shown
    /// only for a mail that has attachments.
    /// </summary>
    public void UpdateBtnUI()
    {
        if (sysMailData.Processed == 1)//1  已领取
        {
            receiveBtn.gameObject.SetActive(false);
            if (sysMailData.Attachs.Count > 0)
            {
                complete.enabled = true;
            }
            else
            {
                complete.enabled = false;
            }
        }
        else//0 未领取
        {
            receiveBtn.gameObject.SetActive(true);
            complete.enabled = false;
        }
    }

    /// <summary>
    /// Applies every attachment to local state by its Type: 0 adds items, 1 and 2 open a new-hero
    /// or girl popup, and 132 and 133 add the amount to a hero's QuaExp or SkillExp. Attachments of
    /// any other Type are skipped.
    /// </summary>
    public void ReceiveAwardUI()
    {
        if (sysMailData.Processed == 1)
        {
            receiveBtn.gameObject.SetActive(false);
            if (sysMailData.Attachs.Count > 0)
            {
                complete.enabled = true;
            }
            else
            {
                complete.enabled = false;
            }
        }
        for (int i = 0; i < sysMailData.Attachs.Count; i++)
        {
            SysMailAttachData awardData = sysMailData.Attachs[i];
            if (awardData.Type == 0)
            {
                //领取道具
                FlatBuffers.FlatBufferBuilder builder = new FlatBuffers.FlatBufferBuilder(11);
                FlatBuffers.Offset<GameServer_Player_Messages.ItemInfo> id = GameServer_Player_Messages.ItemInfo.CreateItemInfo(builder, awardData.id, awardData.amount);
                builder.Finish(id.Value);
                GameServer_Player_Messages.ItemInfo serverItem = GameServer_Player_Messages.ItemInfo.GetRootAsItemInfo(builder.DataBuffer);
                PropStatic.propItem.AddItemCount(ref serverItem);
                HUDTextManager.Instance.AddSystemPrompt_Item((int)serverItem.ItemID, (int)serverItem.ItemAmount);
            }
            else if (awardData.Type == 1)
            {
                UI_HeroGetAlert.LoadSelf().ShowNewHero((int)awardData.id, -1);
            }
            else if (awardData.Type == 2)
            {
                UI_GirlGetlAlert.LoadSelf((int)awardData.id).ShowWindow();
            }
            else if (awardData.Type == 132)
            {
                // For 132 and 133, id selects the hero in heroDic and amount is added to that
                // hero's experience, for example 50 raises QuaExp by 50.
                HeroData heroData = PropStatic.propHero.heroDic[(int)awardData.id];
                heroData.QuaExp += awardData.amount;
                HUDTextManager.Instance.AddSystemPrompt_Item(132, (int)awardData.amount);
            }
            else if (awardData.Type == 133)
            {
                HeroData heroData = PropStatic.propHero.heroDic[(int)awardData.id];
                heroData.SkillExp += awardData.amount;
                HUDTextManager.Instance.AddSystemPrompt_Item(133, (int)awardData.amount);
            }
        }

        // The main screen is refreshed only when it is open.
        if (UIMain.GetInstance() != null)
        {
            UIMain.GetInstance().RefreshUI();
        }
        // The cells are updated in place rather than rebuilt, so the effects turn off when
        // Processed is 1.
        UpdateTableView();
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
        AddChildMouseClickEvent("receiveBtn", OnReceiveBtn);
    }

    //关闭
    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    //领取奖励
    public void OnReceiveBtn(object sender, EventArgs e)
    {
        AG_TcpManager.Singleton.SendSysMailProcess(sysMailData.MailID);
    }

    public void CreatTableView()
    {
        // Removes earlier cells so that reopening the window with a new mail does not stack grids;
        // for three attachments, cells 0, 1 and 2 are then created.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        rewardItems.Clear();
        for (int i = 0; i < sysMailData.Attachs.Count; i++)
        {
            AddCell(i);
        }
        mGrid.Reposition();
    }

    public void AddCell(int index)
    {
        GameObject itemObj = UnityEngine.Object.Instantiate(rewardItemObj) as GameObject;
        // SetParent keeps the world position, which is why InitRewardItem resets the local
        // position and scale afterwards.
        itemObj.transform.SetParent(mGrid.gameObject.transform);
        RewardItem item = new RewardItem();
        item.InitRewardItem(itemObj, index);
        rewardItems.Add(item);
    }

    public void UpdateTableView()
    {
        foreach (RewardItem item in rewardItems)
        {
            item.UpdateItemCell();
        }
    }

    public class RewardItem
    {
        UI_Item uI_Item;
        public RewardItem()
        {
        }

        /// <summary>
        /// The index selects the attachment from the current instance's mail. An attachment whose
        /// Type is 0, 132 or 133 also opens an item description when clicked.
        /// </summary>
        public void InitRewardItem(GameObject itemObj, int index)
        {
            itemObj.SetActive(true);
            itemObj.transform.localPosition = Vector3.zero;
            itemObj.transform.localScale = Vector3.one;
            SysMailAttachData itemData = UI_MailReadAlert._instance.sysMailData.Attachs[index];
            if (itemData.Type == 0)
            {
                uI_Item = UI_Item.LoadSelf();
                uI_Item.InitItem((int)itemData.id, (int)itemData.amount, itemObj);
                uI_Item.m_clickCallBack = (UI_Item itemObjs) =>
                {
                    UI_BagItemDesc.LoadSelf(itemObjs.mItemId).ShowWindow();
                };
            }
            else if (itemData.Type == 1)
            {
                uI_Item = UI_Item.LoadSelf();
                uI_Item.InitHeroOrHongYan(1, (int)itemData.id, itemObj);
            }
            else if (itemData.Type == 2)
            {
                uI_Item = UI_Item.LoadSelf();
                uI_Item.InitHeroOrHongYan(0, (int)itemData.id, itemObj);
            }
            else if (itemData.Type == 132)
            {
                uI_Item = UI_Item.LoadSelf();
                // Types 132 and 133 pass the Type itself as the item id, so the cell shows the
                // item with that id and the attachment's amount.
                uI_Item.InitItem((int)itemData.Type, (int)itemData.amount, itemObj);
                uI_Item.m_clickCallBack = (UI_Item itemObjs) =>
                {
                    UI_BagItemDesc.LoadSelf(itemObjs.mItemId).ShowWindow();
                };
            }
            else if (itemData.Type == 133)
            {
                uI_Item = UI_Item.LoadSelf();
                uI_Item.InitItem((int)itemData.Type, (int)itemData.amount, itemObj);
                uI_Item.m_clickCallBack = (UI_Item itemObjs) =>
                {
                    UI_BagItemDesc.LoadSelf(itemObjs.mItemId).ShowWindow();
                };
            }
            UpdateItemCell();
        }

        /// <summary>
        /// The effect stays on while the mail is unclaimed and turns off once Processed is 1.
        /// </summary>
        public void UpdateItemCell()
        {
            if (UI_MailReadAlert._instance.sysMailData.Processed == 1)//1  已领取
            {
                uI_Item.SetEffect(false);
            }
            else//0 未领取
            {
                uI_Item.SetEffect(true);
            }
        }
    }
}
