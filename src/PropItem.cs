/*
 * Keeps the client's copy of the player's bag items, titles and shop listings in step with server
 * replies. The constructor registers OnNetPropertyChanged with PropertyNotifyManager. Each reply
 * code then has a case that casts the payload, updates the dictionaries or PropStatic user fields,
 * and refreshes any UI windows that are open. AddItemCount handles gains and SetItemCount handles
 * absolute totals. Both treat IDs up to VipExp as user resources, and other IDs as bag items or
 * titles according to their item-table type. The private IsNewItem flag links a synthesis or
 * item-use reply to the full item-list reply that follows it and rebuilds the bag view.
 */
using UnityEngine;
using System.Collections.Generic;
using GameServer_Player_Messages;
using System;

/// <summary>
/// Cached state of one shop: the scores sent with it and the goods on sale. The GetShopReply case
/// creates it and merges into it later.
/// </summary>
public class ShopData
{
    public EnShopType ShopType;//商店类型

    /// <summary>
    /// Entries are matched by ScoreID when a later reply arrives: a match is updated in place,
    /// otherwise a new entry is appended. Entries missing from a later reply keep their old values.
    /// </summary>
    public List<ScoreData> scoreList = new List<ScoreData>();
    /// <summary>
    /// Entries are matched by ShopID when merging. ItemID is always looked up from the shop table
    /// by ShopID, not taken from the reply.
    /// </summary>
    public List<ShopItemData> itemList = new List<ShopItemData>();
}

public class PropItem:IPropertyObject
{
    /// <summary>
    /// Bag items keyed by item ID. Only GetPlayerAllItemReply clears it. GetItemById and the count
    /// methods add entries on demand, so a key can exist with an ItemAmount of 0.
    /// </summary>
    private Dictionary<int, ItemData> itemDic = new Dictionary<int,ItemData>();		//背包道具
    /// <summary>
    /// Titles keyed by item ID. The title list reply, AddItemCount, SetItemCount and GetTitleById
    /// all add to it, and none of these paths removes entries.
    /// </summary>
    public Dictionary<int, TitleItemData> titleList = new Dictionary<int, TitleItemData>();     //称号

    /// <summary>
    /// Takes AddItemCount's result after synthesis or item use. While it is true, the next full
    /// item-list reply refreshes an open bag and clears the flag. If the bag is closed when that
    /// reply arrives, the flag stays true.
    /// </summary>
    private bool IsNewItem = false;            //是否新物品

    /// <summary>
    /// One ShopData per shop type. It is created on the first GetShopReply for that type and merged
    /// on later replies, never replaced.
    /// </summary>
    public Dictionary<EnShopType, ShopData> shopDic = new Dictionary<EnShopType, ShopData>();

    public PropItem()
    {
        // Every instance registers its own handler under the UI receiver type. The handler writes
        // counts through PropStatic.propItem, so those changes land on the shared instance
        // whichever object received the event.
        PropertyNotifyManager.Singleton.RegisterReceiver((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);
    }

    /// <summary>
    /// eventType is a NetworkConfig reply code and eventObj the matching reply object, which each
    /// case casts without a type check. objectID and obj are not read. Codes not listed reach the
    /// empty default and are ignored.
    /// </summary>
    private void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, System.Object eventObj)
    {
        switch (eventType)
        {
            #region 商店
            case NetworkConfig.PurchaseItemReply:
                {
                    // On success the reply's items are applied as totals. The error codes each map
                    // to a short HUD text, and any other code is only logged.
                    PurchaseItemReply reply = (PurchaseItemReply)eventObj;
                    if (reply.RetCode == (int)ErrorCode.Success)
                    {
                        List<ItemInfo> itemList = new List<ItemInfo>();
                        for (int i = 0; i < reply.ItemLength; i++)
                        {
                            ItemInfo info = reply.Item(i).Value;
                            itemList.Add(info);
                            // The gain shown to the player is the reply's new total minus what the
                            // bag held before the overwrite below. Holding 3 with a reply of 8
                            // gives 5. A reply of 2 gives -1, which the prompt clamps to 0. This
                            // must run before SetItemCount, or the difference would always be 0.
                            int count = ((int)info.ItemAmount - PropStatic.propItem.MyItemCountForId((int)info.ItemID));

                            // The amounts in this reply are treated as totals, so counts are
                            // overwritten rather than added to.
                            PropStatic.propItem.SetItemCount(ref info);

                            // Currency-like IDs get no item prompt; IsMoneyType decides which IDs
                            // count as currency.
                            if (!IsMoneyType((int)info.ItemID))
                            {
                                HUDTextManager.Instance.AddSystemPrompt_Item((int)info.ItemID, (count > 0 ? count : 0));
                            }
                        }

                        // An alliance purchase counts as one step of alliance-exchange task
                        // progress.
                        if (reply.ShopType == (int)EnShopType.Alliance)
                        {
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)TaskType.AllianceExchange, true, 1);
                        }
                        else if (reply.ShopType == (int)EnShopType.Party && UI_PartyRedeem.GetInstance() != null)
                        {
                            // The party redeem window gets the first reply entry as the bought
                            // item and the second entry's amount, so it relies on the reply order.
                            UI_PartyRedeem.GetInstance().RefreshShopItemUI(itemList[0], itemList[1].ItemAmount);
                        }

                        // A non-weekly purchase re-requests that shop's listing, and the
                        // GetShopReply that answers merges the new stock into shopDic. A weekly
                        // purchase instead advances the week-card task by one.
                        if (reply.ShopType != (int)EnShopType.Weekly)
                        {
                            AG_TcpManager.Singleton.SendGetShop(reply.ShopType);
                        }
                        else
                        {
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)TaskType.WeekCard, true, 1);
                        }

                        // LoadSelf is used here, so the main UI is refreshed whether or not its
                        // instance already existed.
                        UIMain.LoadSelf().RefreshUI();
                    }
                    else if (reply.RetCode == (int)ErrorCode.ItemNotEnough)
                    {
                        UI_ProgressHUD.ShowHud(
                                TableManager.LangTable.GetLang(719),
                                1.5f);
                    }
                    else if (reply.RetCode == (int)ErrorCode.ShopSoldOut)
                    {
                        // The weekly shop uses its own sold-out text; every other shop shares one.
                        if (reply.ShopType != (int)EnShopType.Weekly)
                        {
                            UI_ProgressHUD.ShowHud(
                                TableManager.LangTable.GetLang(867), //物品卖光了
                                1.5f);
                        }
                        else
                        {
                            UI_ProgressHUD.ShowHud(
                                TableManager.LangTable.GetLang(935), //物品卖光了
                                1.5f);
                        }
                    }
                    else if (reply.RetCode == (int)ErrorCode.ServerEvent_HaveTimer)
                    {
                        UI_ProgressHUD.ShowHud(
                                TableManager.LangTable.GetLang(934),
                                1.5f);
                    }
                    else
                    {
                        // Any other return code only produces a log line.
                        Debug.Log("PurchaseItemReply Code: " + reply.RetCode);
                    }
                    break;
                }
            case NetworkConfig.GetShopReply:
                {
                    GetShopReply reply = (GetShopReply)eventObj;
                    ShopData data;
                    // When the type is not cached yet, TryGetValue leaves data null, which selects
                    // the create branch below.
                    shopDic.TryGetValue((EnShopType)reply.ShopType, out data);

                    // First reply for this shop type: a new ShopData is stored, and every score
                    // and item in the reply is appended without matching.
                    if (data == null)
                    {
                        data = new ShopData();
                        shopDic.Add((EnShopType)reply.ShopType, data);

                        for (int i = 0; i < reply.ScoreLength; i++)
                        {
                            ScoreInfo info = reply.Score(i).Value;
                            // The stage score record is mirrored when its ScoreID appears in the
                            // reply, so other screens see the same value as the shop cache.
                            if (PropStatic.propStage.gScoreData.ScoreID == (int)info.ScoreID)
                            {
                                PropStatic.propStage.gScoreData.Score = info.Score;
                                PropStatic.propStage.gScoreData.HisScore = info.HisScore;
                            }
                            // The party score is mirrored into the collection data separately from
                            // the shop cache.
                            if (info.ScoreID == (int)ScoreEvent.PARTY_SCORE)
                            {
                                PropStatic.propCollection.party.Score = info.Score;
                            }
                            ScoreData score = new ScoreData();
                            score.ScoreID = (int)info.ScoreID;
                            score.Score = info.Score;
                            score.HisScore = info.HisScore;
                            data.scoreList.Add(score);
                        }

                        for (int i = 0; i < reply.ShopItemLength; i++)
                        {
                            ShopItemInfo info = reply.ShopItem(i).Value;
                            ShopItemData item = new ShopItemData();
                            // The shop ID must exist in ShopTable.upDic, or the dictionary indexer
                            // throws KeyNotFoundException and the rest of the reply is not
                            // applied.
                            item.ItemID = TableManager.ShopTable.upDic[(int)info.ShopID].ItemID;
                            item.ShopID = (int)info.ShopID;
                            item.ItemAmount = info.ItemAmount;
                            item.Currency = (short)info.Currency;
                            item.Price = (int)info.Price;
                            data.itemList.Add(item);
                        }
                    }
                    else
                    {
                        // Later reply for a cached shop: scores and items are merged into the
                        // existing lists instead of being rebuilt.
                        for (int i = 0; i < reply.ScoreLength; i++)
                        {
                            ScoreInfo info = reply.Score(i).Value;
                            if (PropStatic.propStage.gScoreData.ScoreID == (int)info.ScoreID)
                            {
                                PropStatic.propStage.gScoreData.Score = info.Score;
                                PropStatic.propStage.gScoreData.HisScore = info.HisScore;
                            }

                            if (info.ScoreID == (int)ScoreEvent.PARTY_SCORE)
                            {
                                PropStatic.propCollection.party.Score = info.Score;
                            }

                            // Linear search by ScoreID. A match is updated in place and the search
                            // stops at the first hit.
                            bool isExist = false;
                            for (int j = 0; j < data.scoreList.Count; j++)
                            {
                                ScoreData score = data.scoreList[j];
                                if (score.ScoreID == (int)info.ScoreID)
                                {
                                    score.Score = info.Score;
                                    score.HisScore = info.HisScore;
                                    isExist = true;
                                    break;
                                }
                            }

                            if (!isExist)
                            {
                                ScoreData score = new ScoreData();
                                score.ScoreID = (int)info.ScoreID;
                                score.Score = info.Score;
                                score.HisScore = info.HisScore;
                                data.scoreList.Add(score);
                            }
                        }

                        for (int i = 0; i < reply.ShopItemLength; i++)
                        {
                            ShopItemInfo info = reply.ShopItem(i).Value;
                            bool isExist = false;
                            // Items are matched by ShopID. Amount, currency and price are
                            // refreshed, and ItemID is looked up again from the table.
                            for (int j = 0; j < data.itemList.Count; j++)
                            {
                                ShopItemData item = data.itemList[j];
                                if (item.ShopID == (int)info.ShopID)
                                {
                                    item.ItemID = TableManager.ShopTable.upDic[item.ShopID].ItemID;
                                    item.ItemAmount = info.ItemAmount;
                                    item.Currency = (short)info.Currency;
                                    item.Price = (int)info.Price;
                                    isExist = true;
                                    break;
                                }
                            }

                            // A ShopID not yet in the cache is appended, so new stock from the
                            // server shows up in the list.
                            if (!isExist)
                            {
                                ShopItemData item = new ShopItemData();
                                item.ShopID = (int)info.ShopID;
                                item.ItemID = TableManager.ShopTable.upDic[item.ShopID].ItemID;
                                item.ItemAmount = info.ItemAmount;
                                item.Currency = (short)info.Currency;
                                item.Price = (int)info.Price;
                                data.itemList.Add(item);
                            }
                        }
                    }

                    // Windows are refreshed only after the cache is fully updated, so they read
                    // consistent data.
                    if (UI_FuBenExchange.GetInstance() != null)
                    {
                        UI_FuBenExchange.GetInstance().RefreshUI();
                    }

                    if (UI_AllianceExChange.GetInstance() != null)
                    {
                        // An existing alliance exchange window is shown if hidden, then
                        // re-initialised and refreshed. The alliance main window is refreshed in
                        // the same step.
                        if (!UI_AllianceExChange.GetInstance().IsVisiable())
                        {
                            UI_AllianceExChange.GetInstance().ShowWindow();
                        }
                        UI_AllianceExChange.GetInstance().InitUI();
                        UI_AllianceExChange.GetInstance().RefreshUI();
                        UI_AllianceMain.GetInstance().RefreshUI();
                    }

                    if (UI_PartyRedeem.GetInstance() != null)
                    {
                        UI_PartyRedeem.GetInstance().InitUI();
                    }
                    break;
                }
            case NetworkConfig.Msg_GetServerTimeReply:
                {
                    GetServerTimeReply reply = (GetServerTimeReply)eventObj;
                    // The server time is stored for use elsewhere.
                    PropStatic.serverTime = reply.ServerTime;
                    break;
                }
            #endregion
            #region 称号
            case NetworkConfig.TitleItemListReply:
                {
                    TitleItemListReply reply = (TitleItemListReply)eventObj;
                    // Titles are merged by ItemID. Existing entries get new amount, active state
                    // and valid time but keep their config.
                    for (int i = 0; i < reply.TitleItemLength; i++)
                    {
                        TitleItemInfo info = reply.TitleItem(i).Value;
                        if (titleList.ContainsKey((int)info.ItemID))
                        {
                            TitleItemData title = titleList[(int)info.ItemID];
                            title.ItemID = info.ItemID;
                            title.Amount = info.Amount;
                            title.Actived = info.Actived;
                            title.ValidTime = info.ValidTime;
                        }
                        else
                        {
                            TitleItemData title = new TitleItemData();
                            title.ItemID = info.ItemID;
                            title.Amount = info.Amount;
                            title.Actived = info.Actived;
                            title.ValidTime = info.ValidTime;
                            // The item-table config is looked up only when a title is first added.
                            title.cfg = TableManager.ItemTable.MyItemForId((int)info.ItemID);
                            titleList[(int)title.ItemID] = title;
                        }
                    }

                    // The title view is redrawn only when the bag is open and on the title tab.
                    if (UI_Bag.GetInstance() != null && UI_Bag.GetInstance().bagScrollClass.mType == EnItemType.Title)
                    {
                        UI_Bag.GetInstance().bagScrollClass.UpdateTitleUI();
                    }
                    break;
                }
            #endregion
            #region 物品
            case NetworkConfig.GetPlayerAllItemReply:
                {
                    GetPlayerAllItemReply reply = (GetPlayerAllItemReply)eventObj;
                    // This reply is a full snapshot, so bag items are cleared and rebuilt.
                    // Zero-count entries added earlier by GetItemById disappear. Titles are left
                    // untouched.
                    itemDic.Clear();

                    for (int i = 0; i < reply.ItemLength; i++)
                    {
                        ItemInfo info = reply.Item(i).Value;
                        ItemData item = new ItemData();
                        item.ItemID = (int)info.ItemID;
                        item.ItemAmount = (int)info.ItemAmount;
                        item.cfg = TableManager.ItemTable.MyItemForId(item.ItemID);
                        itemDic[item.ItemID] = item;
                    }
                    if (UIMain.GetInstance() != null)
                    {
                        UIMain.GetInstance().RefreshRed();
                    }
                    // This finishes the new-item path started by synthesis or item use, which
                    // asked for this full list after clearing the bag view.
                    if (IsNewItem)
                    {
                        if (UI_Bag.GetInstance() != null)
                        {
                            IsNewItem = false;
                            UI_Bag.GetInstance().bagScrollClass.UpdateUI(EnItemType.Item);
                            UI_Bag.GetInstance().UpdateBottomNum();
                        }
                    }
                    break;
                }
            #endregion
            #region 合成
            case NetworkConfig.ItemSynthesisReply:
                {
                    ItemSynthesisReply reply = (ItemSynthesisReply)eventObj;
                    if (reply.RetCode == (int)ErrorCode.Success)
                    {
                        // The crafted item is added as a gain, while ItemLeft sets an absolute
                        // remaining count.
                        ItemInfo info = reply.ItemGot.Value;
                        HUDTextManager.Instance.AddSystemPrompt_Item((int)info.ItemID, (int)info.ItemAmount);
                        IsNewItem = PropStatic.propItem.AddItemCount(ref info);

                        info = reply.ItemLeft.Value;
                        PropStatic.propItem.SetItemCount(ref info);

                        if (UI_BagItemMerge.GetInstance() != null)
                        {
                            UI_BagItemMerge.GetInstance().RefreshUI(UI_BagItemMerge.GetInstance().mCfg);
                        }

                        if (UI_Bag.GetInstance() != null)
                        {
                            // A first-time item makes the bag list clear itself and request the
                            // full item list; the redraw then happens in GetPlayerAllItemReply
                            // through IsNewItem. Otherwise the bag is redrawn at once from the
                            // cached counts.
                            if (IsNewItem)
                            {
                                UI_Bag.GetInstance().bagScrollClass.items.Clear();
                                AG_TcpManager.Singleton.SendGetPlayerAllItem();
                            }
                            else
                            {
                                UI_Bag.GetInstance().bagScrollClass.UpdateUI(EnItemType.Item);
                                UI_Bag.GetInstance().UpdateBottomNum();
                            }

                            UI_Bag.GetInstance().heChengClass.UpdateHeChengUI();
                        }
                    }
                    else
                    {
                        Debug.Log("ItemSynthesisRepl.RetCode: " + reply.RetCode);
                    }
                    break;
                }
            #endregion
            #region 使用道具
            case NetworkConfig.ItemUseReply:
                {
                    ItemUseReply reply = (ItemUseReply)eventObj;
                    if (reply.RetCode == (int)ErrorCode.Success)
                    {
                        // isNoti stays true only when no item was gained and no recognised other
                        // result came back. In that case the generic prompt for lang 880 is shown
                        // at the end.
                        bool isNoti = true;
                        for (int i = 0; i < reply.ItemGotLength; i++)
                        {
                            ItemInfo info = reply.ItemGot(i).Value;
                            // Each pass overwrites IsNewItem, so after the loop it holds the
                            // result for the last entry in ItemGot.
                            IsNewItem = PropStatic.propItem.AddItemCount(ref info);
                            HUDTextManager.Instance.AddSystemPrompt_Item((int)info.ItemID, (int)info.ItemAmount);
                            isNoti = false;
                        }
                        // ItemLeft is optional. When present it sets the used item's remaining
                        // count absolutely.
                        if (reply.ItemLeft.HasValue)
                        {
                            ItemInfo info = reply.ItemLeft.Value;
                            PropStatic.propItem.SetItemCount(ref info);
                        }

                        for (int i = 0; i < reply.OtherGotLength; i++)
                        {
                            ItemUseResult info = reply.OtherGot(i).Value;
                            // Each recognised result type looks up the hero or girl by info.ID,
                            // then formats its own lang string with the name and info.Value. The
                            // ID must exist in that table, or the dictionary indexer throws. Types
                            // not listed here leave isNoti unchanged.
                            if (info.Type == (int)ItemUseResultType.HeroActive)
                            {
                                HeroConfig config = TableManager.HeroTable.heroDic[(int)info.ID];
                                string name = TableManager.LangTable.GetLang(config.Name);
                                HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(939, name, info.Value));
                                isNoti = false;
                            }
                            else if (info.Type == (int)ItemUseResultType.AddHeroLevel)
                            {
                                HeroConfig config = TableManager.HeroTable.heroDic[(int)info.ID];
                                string name = TableManager.LangTable.GetLang(config.Name);
                                HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(940, name, info.Value));
                                isNoti = false;
                            }
                            else if (info.Type == (int)ItemUseResultType.HeroAdvance)
                            {
                                HeroConfig config = TableManager.HeroTable.heroDic[(int)info.ID];
                                string name = TableManager.LangTable.GetLang(config.Name);
                                HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(941, name, info.Value));
                                isNoti = false;
                            }
                            else if (info.Type == (int)ItemUseResultType.HeroAwakening)
                            {
                                HeroConfig config = TableManager.HeroTable.heroDic[(int)info.ID];
                                string name = TableManager.LangTable.GetLang(config.Name);
                                HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(942, name, info.Value));
                                isNoti = false;
                            }
                            else if (info.Type == (int)ItemUseResultType.ActivateHeroSkill)
                            {
                                HeroConfig config = TableManager.HeroTable.heroDic[(int)info.ID];
                                string name = TableManager.LangTable.GetLang(config.Name);
                                HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(943, name, info.Value));
                                isNoti = false;
                            }
                            else if (info.Type == (int)ItemUseResultType.AddHeroMastery)
                            {
                                HeroConfig config = TableManager.HeroTable.heroDic[(int)info.ID];
                                string name = TableManager.LangTable.GetLang(config.Name);
                                HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(944, name, info.Value));
                                isNoti = false;
                            }
                            else if (info.Type == (int)ItemUseResultType.GirlActive)
                            {
                                GirlConfig config = TableManager.GirlTable.dic[(int)info.ID];
                                string name = TableManager.LangTable.GetLang(config.Name);
                                HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(945, name, info.Value));
                                isNoti = false;
                            }
                            else if (info.Type == (int)ItemUseResultType.GirlAddLevel)
                            {
                                GirlConfig config = TableManager.GirlTable.dic[(int)info.ID];
                                string name = TableManager.LangTable.GetLang(config.Name);
                                HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(946, name, info.Value));
                                isNoti = false;
                            }
                            else if (info.Type == (int)ItemUseResultType.GirlAddMastery)
                            {
                                GirlConfig config = TableManager.GirlTable.dic[(int)info.ID];
                                string name = TableManager.LangTable.GetLang(config.Name);
                                HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(947, name, info.Value));
                                isNoti = false;
                            }
                        }

                        // Full girl and hero records from the reply are handed to their property
                        // holders so their screens can refresh below.
                        for (int i = 0; i < reply.GirlLength; i++)
                        {
                            GirlInfo info = reply.Girl(i).Value;
                            PropStatic.propGirl.UpdateGirlData(ref info);
                        }

                        for (int i = 0; i < reply.HeroLength; i++)
                        {
                            HeroInfo info = reply.Hero(i).Value;
                            PropStatic.propHero.UpdateOneHero(ref info);
                        }

                        if (reply.Player.HasValue)
                        {
                            PlayerInfo info = reply.Player.Value;
                            PropStatic.UpdateUserInfo(ref info);

                            // GetShiLi returns a string that ulong.Parse must be able to read;
                            // non-numeric text throws FormatException. The parsed value feeds both
                            // the achievement check and the fight-achieve task.
                            ulong shili = ulong.Parse(PropStatic.userInfo.GetShiLi());
                            AchievementTable.achievementRedNoti.AchievementChanged(AchievementModel.Actor_ShiLi, shili);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)TaskType.FightAchieve, false, shili);
                        }

                        if (UI_Bag.GetInstance() != null)
                        {
                            // This uses the same bag refresh choice as synthesis: a full reload
                            // for a first-time item, otherwise a redraw in place.
                            if (IsNewItem)
                            {
                                UI_Bag.GetInstance().bagScrollClass.items.Clear();
                                AG_TcpManager.Singleton.SendGetPlayerAllItem();
                            }
                            else
                            {
                                UI_Bag.GetInstance().bagScrollClass.UpdateUI(EnItemType.Item);
                                UI_Bag.GetInstance().UpdateBottomNum();
                            }
                        }

                        if (UI_HeroSelect.GetInstance() != null)
                        {
                            UI_HeroSelect.GetInstance().RefreshUI();
                        }

                        if (UI_GirlSelect.GetInstance() != null)
                        {
                            UI_GirlSelect.GetInstance().RefreshUI();
                        }

                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }

                        // Shown only when nothing above produced a prompt.
                        if (isNoti)
                        {
                            HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(880));
                        }
                    }
                    else
                    {
                        Debug.Log("ItemUseRepl.RetCode: " + reply.RetCode);
                    }
                    break;
                }
            #endregion
            #region 称号
            case NetworkConfig.TitleActiveReply:
                {
                    TitleActiveReply act = (TitleActiveReply)eventObj;
                    if (act.RetCode == (int)ErrorCode.Success)
                    {
                        TitleItemInfo info = act.TitleItem.Value;
                        TitleItemData title = null;
                        // If the title is not cached locally, no local data changes, but the
                        // success HUD below still appears.
                        titleList.TryGetValue((int)info.ItemID, out title);
                        if (title != null)
                        {
                            title.Amount = info.Amount;
                            title.Actived = info.Actived;
                            title.ValidTime = info.ValidTime;

                            bool isExist = false;
                            // Linear search of the user's owned title IDs. A first-time activation
                            // adds the ID and sets the PlayerPrefs flag under PropStatic.TitleRed
                            // to 1.
                            for (int i = 0; i < PropStatic.userInfo.titles.Count; i++)
                            {
                                if (PropStatic.userInfo.titles[i] == title.ItemID)
                                {
                                    isExist = true;
                                    break;
                                }
                            }

                            if (!isExist)
                            {
                                PropStatic.userInfo.titles.Add(info.ItemID);
                                PlayerPrefs.SetInt(PropStatic.TitleRed, 1);
                            }

                            if (UI_Bag.GetInstance() != null)
                            {
                                UI_Bag.GetInstance().titleScrollClass.UpdateTitleUI();

                                // A temporary ItemData is built from the title only to feed the
                                // bag's bottom panel. Its cfg stays null when the ID is not in the
                                // item table.
                                ItemData item = new ItemData();
                                item.ItemID = (int)title.ItemID;
                                item.ItemAmount = (int)title.Amount;
                                if (TableManager.ItemTable.ItemDic.ContainsKey(item.ItemID))
                                {
                                    item.cfg = TableManager.ItemTable.ItemDic[item.ItemID];
                                }

                                UI_Bag.GetInstance().titleScrollClass.UpdateBottomItem(item);

                            }
                        }

                        // This text is a literal, not taken from the lang table.
                        UI_ProgressHUD.ShowHud("Active Title Success!",
                                1.5f);
                    }
                    else
                    {
                        Debug.Log("TitleActiveRepl.RetCode: " + act.RetCode);
                    }
                    break;
                }

            case NetworkConfig.TitleSetReply:
                {
                    TitleSetReply set = (TitleSetReply)eventObj;
                    if (set.RetCode == (int)ErrorCode.Success)
                    {
                        // The chosen title is stored on the user info before the player info
                        // window is refreshed to read it.
                        PropStatic.userInfo.Title = set.Title;
                        if (UI_PlayerInfo.GetInstance() != null)
                        {
                            UI_PlayerInfo.GetInstance().RefreshUI();
                        }

                        HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(863));
                    }
                    else
                    {
                        Debug.Log("TitleSetRepl.RetCode: " + set.RetCode);
                    }
                    break;
                }

            // The remaining replies each have their own handler below.
            case NetworkConfig.PurchaseParcelReply:
                {
                    OnPurchaseParcelReply(eventObj);
                    break;
                }
            case NetworkConfig.SevenDaysFinishReply:
                {
                    OnSevenDaysFinishReply(eventObj);
                    break;
                }
            case NetworkConfig.FirstConsumeFinishReply:
                {
                    OnFirstConsumeFinishReply(eventObj);
                    break;
                }
            case NetworkConfig.ActivityTaskFinishReply:
                {
                    OnActivityTaskFinishReply(eventObj);
                    break;
                }
            #endregion
            default:
                {

                    break;
                }
        }
    }
    /// <summary>
    /// Handles a parcel purchase. On success each item is added as a gain, and every error code
    /// maps to a HUD text, a dialog or an error log.
    /// </summary>
    private void OnPurchaseParcelReply(object eventObj)
    {
        PurchaseParcelReply reply = (PurchaseParcelReply)eventObj;
        if (reply.RetCode == (int)ErrorCode.Success)
        {
            for (int i = 0; i < reply.ItemLength; i++)
            {
                ItemInfo info = reply.Item(i).Value;
                // These amounts are gains and are added, unlike PurchaseItemReply, which treats
                // its amounts as totals.
                PropStatic.propItem.AddItemCount(ref info);
                Debug.Log("item=" + info.ItemID + " amount=" + info.ItemAmount);

                if (!IsMoneyType((int)info.ItemID))
                {
                    HUDTextManager.Instance.AddSystemPrompt_Item((int)info.ItemID, (int)info.ItemAmount);
                }
            }
            // The diamond total is set after the loop, so the server's value replaces any diamonds
            // added by the items above.
            PropStatic.userInfo.Diamond = reply.Diamond;
            UIMain.LoadSelf().RefreshUI();
        }
        else if (reply.RetCode == (int)ErrorCode.ShopSoldOut || reply.RetCode == (int)ErrorCode.VipPurchaseLimit)
        {
            UI_ProgressHUD.ShowHud(
                TableManager.LangTable.GetLang(935), //物品卖光了
                1.5f);
        }
        else if (reply.RetCode == (int)ErrorCode.ServerEvent_HaveTimer)
        {
            UI_ProgressHUD.ShowHud(
                    TableManager.LangTable.GetLang(934),
                    1.5f);
        }
        else if (reply.RetCode == (int)ErrorCode.NotEnouthGold)
        {

            // Lack of funds opens a two-button dialog. Confirm opens the charge window, and cancel
            // does nothing beyond returning true.
            string diamondContent = TableManager.LangTable.GetLang(744);

            string okLg = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
            string noLg = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
            Func<string, bool> btnOk = delegate (string btText)
            {
                UI_Charge.LoadSelf().ShowWindow();
                return true;
            };
            Func<string, bool> btnNo = delegate (string bnText)
            {


                return true;
            };

            UIMessage.ShowTwo(0, diamondContent, okLg, noLg, btnOk, btnNo);

            return;
        }
        else
        {
            // The code is logged in hex: a RetCode of 26 prints as 0x1A.
            Debug.LogErrorFormat("PurchaseParcelReply RetCode = 0x{0:X}", reply.RetCode);
        }
    }
    /// <summary>
    /// Adds each reward item as a gain and prompts for every one, currencies included, since there
    /// is no IsMoneyType filter. The main UI is refreshed through GetInstance.
    /// </summary>
    private void OnSevenDaysFinishReply(object eventObj)
    {
        SevenDaysFinishReply reply = (SevenDaysFinishReply)eventObj;
        if (reply.RetCode == (int)ErrorCode.Success)
        {
            for (int i = 0; i < reply.ItemLength; i++)
            {
                ItemInfo info = reply.Item(i).Value;
                PropStatic.propItem.AddItemCount(ref info);
                HUDTextManager.Instance.AddSystemPrompt_Item((int)info.ItemID, (int)info.ItemAmount);
            }
            UIMain.GetInstance().RefreshUI();
        }
        else
        {
            Debug.LogErrorFormat("SevenDaysFinishReply RetCode = 0x{0:X} ", reply.RetCode);
        }
    }

    /// <summary>
    /// Handles first-consume rewards in the same way as the seven-days handler: gains, a prompt per
    /// item, then a main UI refresh through GetInstance.
    /// </summary>
    private void OnFirstConsumeFinishReply(object eventObj)
    {
        FirstConsumeFinishReply reply = (FirstConsumeFinishReply)eventObj;
        if (reply.RetCode == (int)ErrorCode.Success)
        {
            for (int i = 0; i < reply.ItemLength; i++)
            {
                ItemInfo info = reply.Item(i).Value;
                PropStatic.propItem.AddItemCount(ref info);
                HUDTextManager.Instance.AddSystemPrompt_Item((int)info.ItemID, (int)info.ItemAmount);
            }
            UIMain.GetInstance().RefreshUI();
        }
        else
        {
            Debug.LogErrorFormat("FirstConsumeFinishReply RetCode = 0x{0:X} ", reply.RetCode);
        }

    }
    /// <summary>
    /// Handles activity task rewards the same way, except that the main UI is reached through
    /// LoadSelf.
    /// </summary>
    private void OnActivityTaskFinishReply(object eventObj)
    {
        ActivityTaskFinishReply reply = (ActivityTaskFinishReply)eventObj;
        if (reply.RetCode == (int)ErrorCode.Success)
        {
            for (int i = 0; i < reply.ItemLength; i++)
            {
                ItemInfo info = reply.Item(i).Value;
                PropStatic.propItem.AddItemCount(ref info);
                HUDTextManager.Instance.AddSystemPrompt_Item((int)info.ItemID, (int)info.ItemAmount);
            }
            UIMain.LoadSelf().RefreshUI();
        }
        else
        {
            Debug.LogErrorFormat("ActivityTaskFinishReply RetCode = 0x{0:X}", reply.RetCode);
        }
    }
    //根据类型，获取一个道具，如果为空则返回null
    public ItemData GetFirstItemByType(EnItemType type)
    {
        return null;
    }

    //根据类型，获得一个字典
    public Dictionary<int, ItemData> GetDicByType(EnItemType type)
    {
        if (type == EnItemType.Item)
        {
            return PropStatic.propItem.itemDic;
        }

        return PropStatic.propItem.itemDic;
    }

    //根据道具ID，获得一个道具
    public ItemData GetItemById(int id)
    {
        // Returns the cached entry or creates, stores and returns one with ItemAmount 0, so the
        // result is never null. The ID must be in ItemTable.ItemDic, or the indexer throws. The
        // zero entry is what lets AddItemCount report a first-time item.
        if (itemDic.ContainsKey(id))
        {
            return itemDic[id];
        }

        ItemData data = new ItemData();
        data.ItemID = id;
        data.ItemAmount = 0;
        data.cfg = TableManager.ItemTable.ItemDic[id];
        itemDic.Add(id, data);

        return data;
    }

    //获得称号
    public TitleItemData GetTitleById(int id)
    {
        // Same pattern as GetItemById for titles: returns the cached title, or stores a new one
        // with Amount 0. The ID must be in the item table.
        if (titleList.ContainsKey(id))
        {
            return titleList[id];
        }

        TitleItemData data = new TitleItemData();
        data.ItemID = (uint)id;
        data.Amount = 0;
        data.cfg = TableManager.ItemTable.ItemDic[id];
        titleList.Add(id, data);

        return data;
    }

    //增加道具
    public bool AddItemCount(ref ItemInfo info)
    {
        // Adds a gain and returns true only when a bag item held 0 before the add, including one
        // GetItemById has just created. Example: held 0 and gained 2 returns true with 2 held;
        // held 4 and gained 2 returns false with 6. Resource and title gains always return false.
        bool isNew = false;

        // IDs up to VipExp are user resources added to PropStatic.userInfo. Cases with empty
        // bodies accept the ID but change nothing.
        if (info.ItemID <= (int)EnResourceType.VipExp)
        {
            switch ((EnResourceType)info.ItemID)
            {
                case EnResourceType.Money: PropStatic.userInfo.Money += info.ItemAmount; break;
                case EnResourceType.Food: PropStatic.userInfo.Food += info.ItemAmount; break;
                case EnResourceType.Soldier: PropStatic.userInfo.Soldier += info.ItemAmount; break;
                case EnResourceType.Diamond: PropStatic.userInfo.Diamond += info.ItemAmount; break;
                case EnResourceType.Honor: break;
                case EnResourceType.Exp: PropStatic.userInfo.Exp += info.ItemAmount; break;
                case EnResourceType.VipExp: PropStatic.userInfo.VIPExp += (uint)info.ItemAmount; break;
                case EnResourceType.Equipstone:// 装备合成石
                    break;
                case EnResourceType.WarHorn:// 战旗
                    break;
                case EnResourceType.SATE://名将印记
                    break;
                case EnResourceType.ArenaMoney://竞技点
                    break;
                case EnResourceType.Vit://体力
                    break;
            }
        }
        else if (TableManager.ItemTable.ItemDic.ContainsKey((int)info.ItemID))
        {
            ItemConfig cfg = TableManager.ItemTable.ItemDic[(int)info.ItemID];
            // Every item type except Title goes to the bag dictionary.
            if (cfg.Type != (int)EnItemType.Title)
            {
                ItemData data = GetItemById((int)info.ItemID);
                if (data != null)
                {
                    if (data.ItemAmount == 0)
                    {
                        isNew = true;
                    }
                    data.ItemAmount += (int)info.ItemAmount;
                }
                else
                {
                    ItemData item = new ItemData();
                    item.ItemID = (int)info.ItemID;
                    item.ItemAmount = (int)info.ItemAmount;
                    item.cfg = TableManager.ItemTable.MyItemForId(item.ItemID);
                    itemDic[item.ItemID] = item;
                }
            }
            else
            {
                // Title-type items add to the title's Amount instead of the bag.
                TitleItemData title = GetTitleById((int)info.ItemID);
                if (title != null)
                {
                    title.Amount += (uint)info.ItemAmount;
                }
                else
                {
                    TitleItemData item = new TitleItemData();
                    item.ItemID = info.ItemID;
                    item.Amount = (uint)info.ItemAmount;
                    item.cfg = TableManager.ItemTable.MyItemForId((int)item.ItemID);
                    titleList[(int)item.ItemID] = item;
                }
            }
        }
        else
        {
            Debug.LogError("ItemId is not exists: " + info.ItemID);
        }

        return isNew;
    }

    /// <summary>
    /// Returns true for exactly ten resource IDs, which the purchase handlers use to skip item
    /// prompts. SATE and ArenaMoney are not among them, so they still get prompts.
    /// </summary>
    private bool IsMoneyType(int type)
    {
        switch (type)
        {
            case (int)EnResourceType.Money:
            case (int)EnResourceType.Food:
            case (int)EnResourceType.Soldier:
            case (int)EnResourceType.Diamond:
            case (int)EnResourceType.Exp:
            case (int)EnResourceType.VipExp:
            case (int)EnResourceType.Honor:
            case (int)EnResourceType.Equipstone:
            case (int)EnResourceType.WarHorn:
            case (int)EnResourceType.Vit:
                {
                    return true;
                }
            default:
                {
                    return false;
                }
        }
    }

    //设置物品数量
    public void SetItemCount(ref ItemInfo info)
    {
        // Mirrors AddItemCount but assigns the amount as an absolute total instead of adding it.
        // It returns nothing, so first-time items are not reported.
        if (info.ItemID <= (int)EnResourceType.VipExp)
        {
            switch ((EnResourceType)info.ItemID)
            {
                case EnResourceType.Money: PropStatic.userInfo.Money = info.ItemAmount; break;
                case EnResourceType.Food: PropStatic.userInfo.Food = info.ItemAmount; break;
                case EnResourceType.Soldier: PropStatic.userInfo.Soldier = info.ItemAmount; break;
                case EnResourceType.Diamond: PropStatic.userInfo.Diamond = info.ItemAmount; break;
                case EnResourceType.Honor: break;
                case EnResourceType.Exp: PropStatic.userInfo.Exp = info.ItemAmount; break;
                case EnResourceType.VipExp: PropStatic.userInfo.VIPExp = (uint)info.ItemAmount; break;
                case EnResourceType.Equipstone:// 装备合成石
                    break;
                case EnResourceType.WarHorn:// 战旗
                    break;
                case EnResourceType.SATE://名将印记
                    break;
                case EnResourceType.ArenaMoney://竞技点
                    break;
                case EnResourceType.Vit://体力
                    break;
            }
        }
        else if (TableManager.ItemTable.ItemDic.ContainsKey((int)info.ItemID))
        {
            ItemConfig cfg = TableManager.ItemTable.ItemDic[(int)info.ItemID];
            // Only type values below Title go to the bag. Unlike AddItemCount, which sends only
            // Title itself to titles, here every type at or above Title goes to titles.
            if (cfg.Type < (int)EnItemType.Title)
            {
                ItemData data = GetItemById((int)info.ItemID);
                if (data != null)
                {
                    data.ItemAmount = (int)info.ItemAmount;
                }
                else
                {
                    ItemData item = new ItemData();
                    item.ItemID = (int)info.ItemID;
                    item.ItemAmount = (int)info.ItemAmount;
                    item.cfg = TableManager.ItemTable.MyItemForId(item.ItemID);
                    itemDic[item.ItemID] = item;
                }
            }
            else
            {
                TitleItemData title = GetTitleById((int)info.ItemID);
                if (title != null)
                {
                    title.Amount = (uint)info.ItemAmount;
                }
                else
                {
                    TitleItemData item = new TitleItemData();
                    item.ItemID = info.ItemID;
                    item.Amount = (uint)info.ItemAmount;
                    item.cfg = TableManager.ItemTable.MyItemForId((int)item.ItemID);
                    titleList[(int)item.ItemID] = item;
                }
            }
        }
        else
        {
            Debug.LogError("ItemId is not exists: " + info.ItemID);
        }
    }

    //根据ID，获取道具数量
    public int MyItemCountForId(int id)
    {
        // Goes through GetItemById, so asking about a never-held item returns 0 but also leaves a
        // zero entry in itemDic. An ID missing from the item table throws.
        ItemData item = GetItemById(id);
        if (item != null)
        {
            return item.ItemAmount;
        }

        return 0;
    }

    public void UpdateShopScore(EnShopType type, int score)
    {
    }
}
