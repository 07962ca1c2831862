/*
 * Keeps client-side copies of many server-driven features and keeps them in step with network
 * replies, including daily tasks, achievements, sign-in, main line, mail, VIP awards, arena,
 * affairs, production, parties and time cards. The constructor registers OnNetPropertyChanged with
 * PropertyNotifyManager's UI receiver. That handler switches on the event type, casts the payload
 * to the matching reply type and copies its fields into the public containers. It also adjusts
 * inventory and user totals through PropStatic and refreshes whichever views currently have an
 * instance. Progress events fan out to DailyTaskChanged and to the achievement and main-task
 * red-dot trackers, and most replies act only on RetCode 0, with chosen codes turned into HUD
 * messages or prompts and the rest logged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameServer_Player_Messages;
using UnityEngine.UI;

/// <summary>
/// All state here is public and written only from reply handling and DailyTaskChanged, so views
/// read these fields after the handler has refreshed them. m_objectID and NotifyChanged are used
/// without being declared in this class.
/// </summary>
public class PropCollection : IPropertyObject
{
    /// <summary>
    /// Each successful GetDailyTaskReply rebuilds Point, Bonus and Task. DailyTaskFinishReply
    /// overwrites Point, and DailyTaskBonusReply flips single Bonus slots.
    /// </summary>
    public GetDailyTaskData dailyTaskData = new GetDailyTaskData();
    /// <summary>
    /// Keyed by daily task ID. GetDailyTaskReply points this field at dailyTaskData.taskDic, after
    /// which both names refer to one dictionary, so DailyTaskChanged edits the same entries the
    /// task data holds. While it is empty, DailyTaskChanged returns early for any type it finds in
    /// the table.
    /// </summary>
    public Dictionary<int, AwardInfoData> awardDic = new Dictionary<int, AwardInfoData>();
    /// <summary>
    /// Keyed by achievement type cast to int. GetAchievementReply replaces whole entries per type,
    /// while AchievementFinishReply only updates Finished on an entry that must already exist.
    /// </summary>
    public Dictionary<int, AchievementData> AchievementDic = new Dictionary<int, AchievementData>();
    /// <summary>
    /// Days and Status come from GetSigninReply; after a successful claim Days comes from the reply
    /// and Status is set to 1 locally.
    /// </summary>
    public SigninData signinData = new SigninData();
    public MainLineData mainLineData = new MainLineData();
    /// <summary>
    /// Rebuilt from scratch on every successful mail list reply, in reply order. Processing a mail
    /// flips Processed on the matching entries instead of reloading.
    /// </summary>
    public List<SysMailData> mailDataList = new List<SysMailData>();
    /// <summary>
    /// Position i of the VIP status reply is stored under key i + 1, so the first status sits at
    /// key 1. A successful claim writes 2 for the claimed key without asking the server again.
    /// </summary>
    public Dictionary<int, int> vipDic = new Dictionary<int, int>();
    /// <summary>
    /// Replaced wholesale by ArenaGetDefendInfoReply; the enemy list below works the same way with
    /// ArenaGetEnemyInfoReply.
    /// </summary>
    public List<ArenaDefendInfo> ArenaDefendList = new List<ArenaDefendInfo>();
    public List<ArenaEnemyInfo> ArenaEnemyList = new List<ArenaEnemyInfo>();
    /// <summary>
    /// RetCode is stored on every ArenaGetInfoReply, success or not. The other fields change only
    /// on the branches that write them, so after an error the previous values remain.
    /// </summary>
    public ArenaGetInfoData arenaInfoData = new ArenaGetInfoData();
    /// <summary>
    /// Filled by ArenaLaunchReply; ChoiceAddtion is also updated by ArenaChoiceAddtionReply.
    /// HerosLeft feeds the WinNum calculation in both arena info and launch handling.
    /// </summary>
    public ArenaLaunchData launchData = new ArenaLaunchData();
    /// <summary>
    /// Hero IDs from the last successful ArenaGetHerosReply, cleared and refilled each time.
    /// </summary>
    public List<uint> HerosList = new List<uint>();
    /// <summary>
    /// Board entries from ArenaGetBoardReply, replaced in full on success and kept as they were on
    /// failure.
    /// </summary>
    public List<ArenaBoardInfo> arenaBoards = new List<ArenaBoardInfo>();
    /// <summary>
    /// Replaced only by a successful ArenaGetPlayerInfoReply, so a failed lookup leaves the
    /// previous player's data here.
    /// </summary>
    public ArenaGetPlayerInfoReply huntPlayer = new ArenaGetPlayerInfoReply();
    public int showtemporary = 1;

    /// <summary>
    /// Operation info for production types 1, 2 and 3 respectively. GetProduceReply,
    /// TakeProduceReply and RecoveryProduceReply all choose the field with that same type-to-field
    /// mapping.
    /// </summary>
    public OperationColdingInfo moneyColding = new OperationColdingInfo();
    public OperationColdingInfo foodColding = new OperationColdingInfo();
    public OperationColdingInfo soldierColding = new OperationColdingInfo();

    /// <summary>
    /// Type, value and operation info from get, take and recovery affair replies; only
    /// RecoveryAffairReply writes Item.
    /// </summary>
    public TakeAffairData affairData = new TakeAffairData();

    /// <summary>
    /// Holds the player's room, status, score, room list and available heroes from
    /// PartyGetListReply.
    /// </summary>
    public Party party = new Party();

    /// <summary>
    /// Computed as arenaInfoData.OpponentHeros minus launchData.HerosLeft; for example, 5 opponent
    /// heroes with 2 left gives 3. Arena info code 512 resets it to 0.
    /// </summary>
    public int WinNum;
    /// <summary>
    /// Arrival flags for the three GetProduceReply types, read together through ProduceShow. Inside
    /// the TakeProduceReply case, locals of the same names hide these fields.
    /// </summary>
    public bool money;
    public bool food;
    public bool soldier;

    /// <summary>
    /// End times taken from time-card ValidTime by card type in the 7172 case. They stay 0 until a
    /// card of that type is received and are not cleared when a later reply leaves that type out.
    /// </summary>
    public long MonthEndTime;
    public long YearEndTime;
    /// <summary>
    /// Registration happens in the constructor, so replies are handled from the moment the object
    /// exists, with no separate start call.
    /// </summary>
    public PropCollection()
    {
        m_objectID = 21;
        PropertyNotifyManager.Singleton.RegisterReceiver((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);
    }
    /// <summary>
    /// Reads true only when all three flags are set. Assigning sets all three at once, which the
    /// error path uses to reset them together. Example: after the type 1 and type 2 replies it
    /// reads false; the type 3 reply makes it true.
    /// </summary>
    public bool ProduceShow
    {
        get
        {
            return money && food && soldier;
        }
        set
        {
            money = value;
            food = value;
            soldier = value;
        }
    }

    /// <summary>
    /// Adds number to the progress of the daily task whose table entry has TaskType equal to
    /// TeskType. It raises the red-dot notice when a task with Status 0 reaches its NeedNum.
    /// Example: NeedNum 5, Value 4 and number 1 give Value 5; if ShowReds[ID-1] was false, RedCount
    /// grows by one and the flag is set, so repeat calls do not count the same task twice. Status
    /// is not changed here, so later calls still send NotifyChanged with the unchanged count.
    /// </summary>
    public void DailyTaskChanged(int TeskType, ushort number)
    {
        AwardInfoData taskData = new AwardInfoData();
        DailyTaskConfig config = new DailyTaskConfig();
        // The loop stops at the first table entry with a matching TaskType; if several entries
        // shared a type, dictionary enumeration order would decide which one is used.
        foreach (int key in TableManager.DailyTaskTable.dailyTaskDic.Keys)
        {
            config = TableManager.DailyTaskTable.dailyTaskDic[key];
            if (config.TaskType == TeskType)
            {
                // A type that exists in the table but has no entry from the server ends the call
                // without any change or notification.
                if (awardDic.ContainsKey(key))
                {
                    taskData = awardDic[key];
                    break;
                }
                else
                {
                    return;
                }
            }
        }
        // Callers pass 1 for single actions, or a production TimesAvailable count when all three
        // kinds are collected at once.
        taskData.Value += number;
        if (taskData.Status == 0 && taskData.Value >= config.NeedNum)
        {
            // ShowReds is indexed by ID - 1, so task IDs are 1-based and must fall within the
            // array that InitShowReds prepares.
            if (!TaskAddNum.ShowReds[taskData.ID - 1])
            {
                TaskAddNum.RedCount++;
                TaskAddNum.ShowReds[taskData.ID - 1] = true;
            }
            // Sends the task's ID together with the running red count, in contrast with the
            // whole-list updates that pass 0.
            NotifyChanged(taskData.ID, TaskAddNum.RedCount);
        }

    }

    /// <summary>
    /// Dispatches on eventType alone. Each case casts eventObj straight to its reply type, so a
    /// payload of the wrong type throws InvalidCastException. Event types not listed pass through
    /// the switch with no effect.
    /// </summary>
    void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, System.Object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.PartyGetListReply:
            {
                PartyGetListReply parL = (PartyGetListReply)eventObj;
                if (parL.RetCode == 0)
                {
                    // The player's own room is read only when Staus is positive. Otherwise
                    // party.MyPartyRoom keeps whatever it held before, while Staus records the new
                    // value.
                    if (parL.Staus > 0)
                    {
                        PartyRoomDetailInfo creat = parL.MyPartyRoom.Value;
                        party.MyPartyRoom = creat;
                    }
                    party.Staus = parL.Staus;
                    party.Score = parL.Score;
                    // Clearing before refilling keeps rooms from an older reply out of the list;
                    // AvailableHeros is handled the same way below.
                    party.PartyRoom.Clear();
                    for (int i = 0; i < parL.PartyRoomLength; i++)
                    {
                        PartyRoomBriefInfo room = parL.PartyRoom(i).Value;
                        party.PartyRoom.Add(room);
                    }
                    party.AvailableHeros.Clear();
                    for (int i = 0; i < parL.AvailableHerosLength; i++)
                    {
                        party.AvailableHeros.Add(parL.AvailableHeros(i));
                    }
                    // The list view is refreshed only if an instance exists; otherwise the data
                    // waits for the view to read it when opened.
                    if (UI_PartyList.GetInstance() != null)
                    {
                        UI_PartyList.GetInstance().RefreshUI();
                    }
                }
                else
                {
                    // In this case the waiting indicator is hidden only on failure, together with
                    // the error log.
                    UICWaiting.HideWaiting();
                    Debug.LogError("PartyGetListReply Error: " + parL.RetCode);
                }
                break;
            }
            case NetworkConfig.PartyGetRoomInfoReply:
            {
                PartyGetRoomInfoReply partyView = (PartyGetRoomInfoReply)eventObj;
                if (partyView.RetCode == 0)
                {
                    // The number alert is closed before the room view opens with the room data
                    // from the reply.
                    UI_PartyNumberAlert.Cleanup();
                    UI_GoPartyView.LoadSelf(partyView.Party.Value).ShowWindow();
                }
                else
                {
                    Debug.LogError("PartyGetRoomInfoReply Error: " + partyView.RetCode);
                }
                break;
            }
            case NetworkConfig.PartyCreateRoomReply:
            {
                PartyCreateRoomReply create = (PartyCreateRoomReply)eventObj;
                if (create.RetCode == 0)
                {
                    // A fresh list is requested right away, so the PartyGetListReply case later
                    // rebuilds party from the server. Item counts returned by the create reply are
                    // applied here in the meantime.
                    AG_TcpManager.Singleton.SendPartyGetList();

                    for (int i = 0; i < create.ItemLength; i++)
                    {
                        ItemInfo item = create.Item(i).Value;
                        // Uses SetItemCount, as the exchange, special-launch and recovery replies
                        // do, while reward replies such as task, achievement, VIP and sign-in call
                        // AddItemCount.
                        PropStatic.propItem.SetItemCount(ref item);
                    }

                    UI_PartyHoldAlert.Cleanup();
                    UI_PartyView.LoadSelf(true).InitUI(true, create.Party.Value);
                    if (UIMain.GetInstance() != null)
                    {
                        UIMain.GetInstance().RefreshUI();
                    }
                    // Counts one unit of daily task type 20. The join branch below does the same,
                    // so both creating and joining a room advance it.
                    PropStatic.propCollection.DailyTaskChanged(20, 1);
                }
                else if (create.RetCode == 774)//key不足
                {
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_ItemNone), 1.5f, true);
                }
                else if (create.RetCode == 775)//钻石不足
                {
                    // Shows a two-button prompt whose confirm callback opens the charge window;
                    // both callbacks return true. The join and addition-choice branches use the
                    // same prompt for code 775.
                    string lang_770 = TableManager.LangTable.GetLang(744);
                    string lang_7771 = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                    string lang_7772 = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                    UIMessage.ShowTwo(0, lang_770, lang_7771, lang_7772, (string btText) =>
                    {
                        UI_Charge.LoadSelf().ShowWindow();
                        return true;
                    }, (string bnText) =>
                    {
                        return true;
                    });
                }
                else if (create.RetCode == 801)
                {
                    // Code 801 is only logged; no message is shown to the player.
                    Debug.LogError("没有加入联盟");
                }
                else
                {
                    Debug.LogError("PartyCreateRoomReply Error: " + create.RetCode);
                }
                break;
            }
            case NetworkConfig.PartyJoinRoomReply:
            {
                PartyJoinRoomReply join = (PartyJoinRoomReply)eventObj;
                if (join.RetCode == 0)
                {
                    // The diamond balance is taken as the server's absolute value instead of being
                    // reduced locally.
                    PropStatic.userInfo.Diamond = join.Diamond;
                    // Opens the feast alert with the room and the score from the reply, then asks
                    // for a fresh room list as the create branch does.
                    UI_PartyFeastAlert.LoadSelf(join.Party.Value, join.Score).ShowWindow();
                    AG_TcpManager.Singleton.SendPartyGetList();
                    if (UIMain.GetInstance() != null)
                    {
                        UIMain.GetInstance().RefreshUI();
                    }
                    PropStatic.propCollection.DailyTaskChanged(20, 1);
                }
                else if (join.RetCode == 800)//未加入联盟
                {
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(851), 1.5f, true);
                }
                else if (join.RetCode == 817)//名额满
                {
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(806), 1.5f, true);
                }
                else if (join.RetCode == 775)
                {
                    // Same recharge prompt as the create branch for code 775: confirm opens the
                    // charge window and both buttons close the prompt by returning true.
                    string lang_770 = TableManager.LangTable.GetLang(744);
                    string lang_7771 = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                    string lang_7772 = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                    UIMessage.ShowTwo(0, lang_770, lang_7771, lang_7772, (string btText) =>
                    {
                        UI_Charge.LoadSelf().ShowWindow();
                        return true;
                    }, (string bnText) =>
                    {
                        return true;
                    });
                }
                else
                {
                    Debug.LogError("PartyJoinRoomReply Error: " + join.RetCode);
                }

                break;
            }
            case NetworkConfig.ActivityHeroExchangeReply:
                {
                    ActivityHeroExchangeReply heroExc = (ActivityHeroExchangeReply)eventObj;
                    if (heroExc.RetCode == 0)
                    {
                        // The item count and the new hero record are applied first. The hero's
                        // four attributes are then added to the user's totals, so a hero with
                        // Attack 120 raises userInfo.Attack by exactly 120.
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(855), 1.5f, true);

                        ItemInfo item = heroExc.Item.Value;
                        PropStatic.propItem.SetItemCount(ref item);
                        HeroInfo propHero = heroExc.Hero.Value;
                        HeroData newHero = PropStatic.propHero.UpdateOneHero(ref propHero);

                        PropStatic.userInfo.Attack += newHero.Attack;
                        PropStatic.userInfo.Intelligence += newHero.Intelligence;
                        PropStatic.userInfo.Policy += newHero.Policy;
                        PropStatic.userInfo.Charm += newHero.Charm;

                        // The second argument is -1 because no girl comes with an exchanged hero,
                        // matching the default used in the VIP branch.
                        UI_HeroGetAlert.LoadSelf().ShowNewHero((int)propHero.HeroID, -1);
                        if (UI_HeroExchange.GetInstance() != null)
                        {
                            UI_HeroExchange.GetInstance().RefreshUI();
                        }
                        if (UIMain.GetInstance() != null)
                            UIMain.GetInstance().RefreshUI();

                        // GetShiLi returns a string that is parsed to ulong; a non-numeric string
                        // makes ulong.Parse throw and skips both progress reports. The parsed
                        // total goes to type 3 as an absolute value, with false as the flag, as in
                        // every absolute-value call in this handler.
                        ulong roleshili = ulong.Parse(PropStatic.userInfo.GetShiLi());
                        AchievementTable.achievementRedNoti.AchievementChanged(3, roleshili);
                        MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(3, false, roleshili);
                    }
                    else if (heroExc.RetCode == 805)//活动以及结束，兑换失败
                    {
                        // Code 805 closes the exchange window instead of leaving it open with
                        // stale data.
                        UI_HeroExchange.Cleanup();
                        Debug.LogError("活动时间到 ");
                    }
                    else
                    {
                        Debug.LogError("ActivityHeroExchangeReply Error: " + heroExc.RetCode);
                    }
                    break;
                }
            case NetworkConfig.SocietyGetInfoReply:
                {
                    SocietyGetInfoReply team = (SocietyGetInfoReply)eventObj;
                    if (team.RetCode == 0)
                    {
                        // A non-zero PlayerID leads to that player's team view; zero opens the
                        // list view and asks it for its data.
                        if (team.PlayerID != 0)
                        {
                            Debug.Log("翰林院信息获取~~~~~~~");
                            UI_HanLinView.LoadSelf().RequestGetTeamInfo(team.PlayerID);
                        }
                        else
                        {
                            Debug.Log("翰林院信息获取~~~~~~~");
                            UI_HanLinList.LoadSelf().RequestData();
                        }
                    }
                    else
                    {
                        // The waiting indicator is hidden only on failure in this case.
                        UICWaiting.HideWaiting();
                        Debug.LogError("SocietyGetInfoReply Error: " + team.RetCode);
                    }
                    break;
                }
            case NetworkConfig.SysMailGetListReply:
                {
                    SysMailGetListReply mailList = (SysMailGetListReply)eventObj;
                    if (mailList.RetCode == 0)
                    {
                        // The list is rebuilt from scratch, so mails the server no longer returns
                        // disappear locally.
                        mailDataList.Clear();
                        for (int j = 0; j < mailList.MailsLength; j++)
                        {
                            SysMailInfo mailInfo = mailList.Mails(j).Value;
                            SysMailData data = new SysMailData();
                            data.MailID = mailInfo.MailID;
                            data.Time = mailInfo.Time;
                            data.Subject = mailInfo.Subject;
                            data.Content = mailInfo.Content;
                            data.Processed = mailInfo.Processed;
                            // Attachments are copied field by field into SysMailAttachData,
                            // keeping the reply's order.
                            for (int i = 0; i < mailInfo.AttachsLength; i++)
                            {
                                SysMailAttachInfo attach = mailInfo.Attachs(i).Value;
                                SysMailAttachData attachData = new SysMailAttachData();
                                attachData.Type = attach.Type;
                                attachData.id = attach.Id;
                                attachData.amount = attach.Amount;
                                data.Attachs.Add(attachData);
                            }
                            mailDataList.Add(data);
                        }
                        // The main UI's red state is refreshed only when at least one mail exists;
                        // an empty list leaves it as it was.
                        if (mailDataList.Count > 0)
                        {
                            if (UIMain.GetInstance() != null)
                            {
                                UIMain.GetInstance().RefreshRed();
                            }
                        }
                        // The mail alert refreshes whether or not the list is empty, so it can
                        // show an empty state.
                        if (UI_MailAlert.GetInstance() != null)
                        {
                            UI_MailAlert.GetInstance().RefreshUI();
                        }
                    }
                    else
                    {
                        Debug.LogError("SysMailGetListReply Error: " + mailList.RetCode);
                    }
                    break;
                }
            case NetworkConfig.SysMailProcessReply:
                {
                    SysMailProcessReply mailReply = (SysMailProcessReply)eventObj;
                    if (mailReply.RetCode == 0)
                    {
                        // Every entry whose MailID matches is marked with Processed 1, so
                        // duplicates would all be marked. The list is reached through
                        // PropStatic.propCollection, while the count check below reads this
                        // object's own mailDataList.
                        for (int i = 0; i < PropStatic.propCollection.mailDataList.Count; i++)
                        {
                            SysMailData d = PropStatic.propCollection.mailDataList[i];

                            if (d.MailID == mailReply.MailID)
                            {
                                d.Processed = 1;
                            }
                        }
                        if (mailDataList.Count > 0)
                        {
                            if (UI_MailAlert.GetInstance() != null)
                            {
                                UI_MailAlert.GetInstance().RefreshCell();
                            }
                            if (UI_MailReadAlert.GetInstance() != null)
                            {
                                UI_MailReadAlert.GetInstance().ReceiveAwardUI();
                            }
                        }
                        // After a mail is processed, VIP award info is requested again, and its
                        // reply rebuilds vipDic and the VIP red dots.
                        AG_TcpManager.Singleton.SendVIPAwardGetInfo();
                    }
                    else
                    {
                        Debug.LogError("SysMailProcessReply Error: " + mailReply.RetCode);
                    }
                    break;
                }
            case NetworkConfig.NotifyNewMail:
                {
                    NotifyNewMail mail = (NotifyNewMail)eventObj;
                    // A new-mail notice only triggers a full list request; the reply is handled by
                    // the SysMailGetListReply case.
                    AG_TcpManager.Singleton.SendSysMailGetList();
                    break;
                }
            case NetworkConfig.ActivityTaskGetRankReply:
                {
                    ActivityTaskGetRankReply aTaskGet = (ActivityTaskGetRankReply)eventObj;
                    // There is no RetCode check here: the rank window is opened if it has no
                    // instance, then handed the reply by reference to refresh.
                    if (UI_ActivityRank.GetInstance() == null)
                    {
                        UI_ActivityRank.LoadSelf().ShowWindow();
                    }
                    UI_ActivityRank.LoadSelf().RefreshUI(ref aTaskGet);
                    break;
                }
            case NetworkConfig.GetDailyTaskReply:
                {
                    GetDailyTaskReply getTask = (GetDailyTaskReply)eventObj;
                    if (getTask.RetCode == 0)
                    {
                        // Rebuilds Point, Bonus states and the task list, and recomputes both red
                        // indicators from scratch instead of adjusting the old ones.
                        dailyTaskData.Point = getTask.Point;
                        dailyTaskData.Bonus.Clear();
                        TaskAddNum.BonusRed = false;
                        // dropList is indexed in step with Bonus, so the table needs at least
                        // BonusLength entries. Example: with Point 60, a slot with Integral 50 and
                        // Bonus 0 sets BonusRed, while a slot with Bonus 1 never does.
                        for (int i = 0; i < getTask.BonusLength; i++)
                        {
                            dailyTaskData.Bonus.Add(getTask.Bonus(i));
                            DailyTaskDropConfig condif = TableManager.DailyTaskDropTable.dropList[i];
                            if (getTask.Bonus(i) == 0 && dailyTaskData.Point >= condif.Integral)
                            {
                                TaskAddNum.BonusRed = true;
                            }
                        }
                        dailyTaskData.Task.Clear();
                        // RedCount and ShowReds are reset before the loop so that each task that
                        // meets its goal is counted exactly once below.
                        TaskAddNum.RedCount = 0;
                        TaskAddNum.InitShowReds();
                        for (int i = 0; i < getTask.TaskLength; i++)
                        {
                            AwardInfo task = getTask.Task(i).Value;
                            AwardInfoData taskInfo = new AwardInfoData();
                            taskInfo.ID = task.ID;
                            taskInfo.Value = task.Value;
                            // The table lookup throws KeyNotFoundException if the server sends a
                            // task ID that DailyTaskTable lacks.
                            DailyTaskConfig config = TableManager.DailyTaskTable.dailyTaskDic[(int)taskInfo.ID];
                            // A server Status of 1 is kept. Any other status becomes 2 when Value
                            // has reached NeedNum, which also counts one red, or 0 otherwise.
                            // Example: NeedNum 3, Value 3 and server Status 0 give Status 2 and
                            // one more red.
                            if (task.Status == 1)
                            {
                                taskInfo.Status = 1;
                            }
                            else
                            {
                                if (taskInfo.Value >= config.NeedNum)
                                {
                                    taskInfo.Status = 2;
                                    TaskAddNum.RedCount++;
                                    TaskAddNum.ShowReds[taskInfo.ID - 1] = true;
                                }
                                else
                                {
                                    taskInfo.Status = 0;
                                }
                            }
                            dailyTaskData.Task.Add(taskInfo);
                            // taskDic is assigned by key, so a repeated ID overwrites the earlier
                            // entry while Task keeps both. awardDic is pointed at taskDic on each
                            // pass, making them one dictionary.
                            dailyTaskData.taskDic[(int)task.ID] = taskInfo;
                            awardDic = dailyTaskData.taskDic;
                        }
                        // The task view is refreshed and its table rebuilt only if an instance
                        // exists.
                        if (UI_TaskView.GetInstance() != null)
                        {
                            UI_TaskView.GetInstance().RefreshUI();
                            UI_TaskView.GetInstance().CreatTableView();
                        }
                        // ID 0 marks a whole-list update, here and after a bonus claim, while
                        // per-task updates pass the task's ID.
                        NotifyChanged(0, TaskAddNum.RedCount);
                    }
                    else
                    {
                        Debug.LogError("GetDailyTaskReply Error: " + getTask.RetCode);
                    }
                    break;
                }
            case NetworkConfig.DailyTaskFinishReply:
                {
                    DailyTaskFinishReply finishTask = (DailyTaskFinishReply)eventObj;

                    if (finishTask.RetCode == 0)
                    {
                        // Point is replaced by the server value, and BonusRed is then recomputed
                        // against it, because finishing a task can make a bonus slot reachable.
                        dailyTaskData.Point = finishTask.Point;
                        ItemInfo item = finishTask.GotItem.Value;
                        PropStatic.propItem.AddItemCount(ref item);
                        TaskAddNum.BonusRed = false;
                        for (int i = 0; i < dailyTaskData.Bonus.Count; i++)
                        {
                            DailyTaskDropConfig condif = TableManager.DailyTaskDropTable.dropList[i];
                            if (dailyTaskData.Bonus[i] == 0 && dailyTaskData.Point >= condif.Integral)
                            {
                                TaskAddNum.BonusRed = true;
                            }
                        }

                        // RedCount drops by one per finished task and never goes below zero.
                        if (TaskAddNum.RedCount > 0)
                        {
                            TaskAddNum.RedCount--;
                        }

                        NotifyChanged((int)finishTask.TaskID, TaskAddNum.RedCount);

                        if (UI_TaskView.GetInstance() != null)
                        {
                            // The task view gets the finished task's ID and the reward item so it
                            // can update that one cell.
                            UI_TaskView.GetInstance().UpdateCellIndexPath((int)finishTask.TaskID, ref item);
                        }
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }
                    else
                    {
                        Debug.LogError("DailyTaskFinishReply Error: " + finishTask.RetCode);
                    }

                    break;
                }
            case NetworkConfig.DailyTaskBonusReply:
                {
                    DailyTaskBonusReply letsDailyTask = (DailyTaskBonusReply)eventObj;
                    if (letsDailyTask.RetCode == 0)
                    {
                        // BonusID is 1-based: BonusID 2 marks Bonus[1] as claimed, so the
                        // recomputation that follows skips it.
                        dailyTaskData.Bonus[(int)letsDailyTask.BonusID - 1] = 1;
                        TaskAddNum.BonusRed = false;
                        for (int i = 0; i < dailyTaskData.Bonus.Count; i++)
                        {
                            DailyTaskDropConfig condif = TableManager.DailyTaskDropTable.dropList[i];
                            if (dailyTaskData.Bonus[i] == 0 && dailyTaskData.Point >= condif.Integral)
                            {
                                TaskAddNum.BonusRed = true;
                            }
                        }

                        // Each reward item is added to the inventory and shown as a HUD prompt, in
                        // reply order.
                        for (int i = 0; i < letsDailyTask.ItemLength; i++)
                        {
                            ItemInfo item = letsDailyTask.Item(i).Value;
                            PropStatic.propItem.AddItemCount(ref item);
                            HUDTextManager.Instance.AddSystemPrompt_Item((int)item.ItemID, (int)item.ItemAmount);
                        }

                        if (UI_TaskView.GetInstance() != null)
                        {
                            UI_TaskView.GetInstance().RefreshUI();
                        }
                        NotifyChanged(0, TaskAddNum.RedCount);
                    }
                    else
                    {
                        Debug.LogError("DailyTaskBonusReply Error: " + letsDailyTask.RetCode);
                    }

                    break;
                }
            case NetworkConfig.GetAchievementReply:
                {
                    GetAchievementReply getAch = (GetAchievementReply)eventObj;
                    if (getAch.RetCode == 0)
                    {
                        // The achievement red state is reset before the loop so that each stored
                        // type is evaluated fresh.
                        AchievementTable.achievementRedNoti.RedCount = 0;
                        AchievementTable.achievementRedNoti.InitShowReds();

                        for (int i = 0; i < getAch.AchievementLength; i++)
                        {
                            AchievementInfo achInfo = getAch.Achievement(i).Value;
                            AchievementData theData = new AchievementData();
                            theData.Type = achInfo.Type;
                            theData.Finished = achInfo.Finished;
                            theData.Value = achInfo.Value;
                            AchievementDic[(int)theData.Type] = theData;
                            // Type 3 forwards its stored Value while other types pass 0, matching
                            // the hero-exchange branch that reports type 3 with the parsed
                            // GetShiLi total.
                            if (theData.Type == 3)
                            {
                                AchievementTable.achievementRedNoti.AchievementChanged(theData.Type, theData.Value);
                            }
                            else
                            {
                                AchievementTable.achievementRedNoti.AchievementChanged(theData.Type, 0);
                            }
                        }
                        if (UI_AchievementView.GetInstance() != null)
                        {
                            UI_AchievementView.GetInstance().UpdateCell();
                        }
                    }
                    else
                    {
                        Debug.LogError("GetAchievementReply Error: " + getAch.RetCode);
                    }
                    break;
                }
            case NetworkConfig.AchievementFinishReply:
                {
                    AchievementFinishReply achReply = (AchievementFinishReply)eventObj;
                    // The waiting indicator is hidden before the code check, so it clears on every
                    // outcome.
                    UICWaiting.HideWaiting();
                    if (achReply.RetCode == 0)
                    {
                        // Indexing throws KeyNotFoundException if GetAchievementReply has not yet
                        // stored this type.
                        AchievementData theData = AchievementDic[(int)achReply.Type];
                        theData.Finished = achReply.Finished;
                        // The red state for this type is re-evaluated with the same type-3 rule as
                        // the list reply, so the change in Finished is reflected.
                        if (theData.Type == 3)
                        {
                            AchievementTable.achievementRedNoti.AchievementChanged(theData.Type, theData.Value);
                        }
                        else
                        {
                            AchievementTable.achievementRedNoti.AchievementChanged(theData.Type, 0);
                        }
                        for (int i = 0; i < achReply.ItemLength; i++)
                        {
                            ItemInfo item = achReply.Item(i).Value;
                            PropStatic.propItem.AddItemCount(ref item);
                            HUDTextManager.Instance.AddSystemPrompt_Item((int)item.ItemID, (int)item.ItemAmount);
                        }
                        if (UI_AchievementView.GetInstance() != null)
                        {
                            UI_AchievementView.GetInstance().UpdateCell();
                        }
                        if (UI_AchievementAlert.GetInstance() != null)
                        {
                            UI_AchievementAlert.GetInstance().ReceiveUpdateCell(achReply.Finished);
                        }
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }
                    else if (achReply.RetCode == 796)
                    {
                        // Code 796 is only logged; nothing is shown to the player.
                        Debug.Log("未达成");
                    }
                    else
                    {
                        Debug.LogError("AchievementFinishReply Error: " + achReply.RetCode);
                    }
                    break;
                }
            case NetworkConfig.GetMainLineReply:
                {
                    GetMainLineReply mainLine = (GetMainLineReply)eventObj;
                    if (mainLine.RetCode == 0)
                    {
                        // The main-line ID is stored in two places, on userInfo and in
                        // mainLineData.
                        PropStatic.userInfo.MainLineID = mainLine.MainLineID;
                        mainLineData.MainLineID = mainLine.MainLineID;
                        mainLineData.Value = mainLine.Value;
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                        // The lookup throws if the ID is missing from MainTaskTable. The current
                        // Value goes to the red tracker as an absolute amount, so false is passed.
                        MainTaskConfig config = TableManager.MainTaskTable.taskDic[(int)mainLine.MainLineID];

                        MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(config.TaskType, false, mainLine.Value);
                    }
                    else if (mainLine.RetCode == 804)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(875), 1.5f, true);
                    }
                    else
                    {
                        Debug.LogError("GetMainLineReply Error: " + mainLine.RetCode);
                    }

                    break;
                }
            case NetworkConfig.VIPAwardGetInfoReply:
                {
                    // There is no RetCode check. The dictionary is cleared and rebuilt from
                    // Status, with position i stored under key i + 1; for example, three statuses
                    // fill keys 1, 2 and 3.
                    VIPAwardGetInfoReply vip = (VIPAwardGetInfoReply) eventObj;
                    vipDic.Clear();
                    for (int i = 0; i < vip.StatusLength; i++)
                    {
                        vipDic[i + 1] = (int)vip.Status(i);
                    }
                    if (UIMain.GetInstance() != null)
                    {
                        UIMain.GetInstance().RefreshRed();
                    }
                    if (UI_WelfareView.GetInstance() != null)
                    {
                        UI_WelfareView.GetInstance().RefreshVipRed();
                    }
                    break;
                }
            case NetworkConfig.VIPAwardFinishReply:
                {
                    VIPAwardFinishReply vipGift = (VIPAwardFinishReply)eventObj;
                    if (vipGift.RetCode != 0)
                    {
                        Debug.LogError("VIPAwardFinishRepl.RetCode: " + vipGift.RetCode);
                    }
                    else
                    {
                        // The claimed entry is set to 2 locally, so red dots update without
                        // another info request.
                        vipDic[(int)vipGift.VIPAward] = 2;
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshRed();
                        }
                        if (UI_WelfareView.GetInstance() != null)
                        {
                            UI_WelfareView.GetInstance().RefreshVipRed();
                        }
                        for (int i = 0; i < vipGift.ItemLength; i++)
                        {
                            ItemInfo item = vipGift.Item(i).Value;
                            PropStatic.propItem.AddItemCount(ref item);
                            HUDTextManager.Instance.AddSystemPrompt_Item((int)item.ItemID, (int)item.ItemAmount);
                        }
                        // -1 reaches the hero alert whenever no girl came with the hero.
                        int girlTempId = -1;
                        if (vipGift.GotGirl.HasValue)
                        {
                            GirlInfo g = vipGift.GotGirl.Value;
                            PropStatic.propGirl.UpdateGirlData(ref g);
                            // When a girl and a hero arrive together, the girl's own alert is
                            // skipped and her ID is passed to the hero alert instead; a girl alone
                            // gets her own alert.
                            if (vipGift.GotHero.HasValue)
                            {
                                girlTempId = (int)g.GirlID;
                            }
                            else
                            {
                                UI_GirlGetlAlert.LoadSelf((int)g.GirlID).ShowWindow();
                            }
                        }
                        if (vipGift.GotHero.HasValue)
                        {
                            HeroInfo h = vipGift.GotHero.Value;
                            PropStatic.propHero.UpdateOneHero(ref h);

                            UI_HeroGetAlert.LoadSelf().ShowNewHero((int)h.HeroID, girlTempId);
                        }
                    }
                    break;
                }
            case NetworkConfig.GetSigninReply:
                {
                    GetSigninReply getSign = (GetSigninReply)eventObj;
                    if (getSign.RetCode == 0)
                    {
                        // Both fields come straight from the reply before the main and welfare
                        // views refresh.
                        signinData.Days = getSign.Days;
                        signinData.Status = getSign.Status;
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                        if (UI_WelfareView.GetInstance() != null)
                        {
                            UI_WelfareView.GetInstance().RefreshSignUI();
                        }
                    }
                    else
                    {
                        Debug.LogError("GetSigninReply Error: " + getSign.RetCode);
                    }
                    break;
                }
            case NetworkConfig.SigninBonusReply:
                {
                    SigninBonusReply bonus = (SigninBonusReply)eventObj;
                    if (bonus.RetCode == 0)
                    {
                        signinData.Days = bonus.Days;
                        // Status is set to 1 locally after a claim rather than taken from the
                        // reply; Days does come from the reply.
                        signinData.Status = 1;
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                        for (int i = 0; i < bonus.ItemLength; i++)
                        {
                            ItemInfo item = bonus.Item(i).Value;
                            PropStatic.propItem.AddItemCount(ref item);
                            HUDTextManager.Instance.AddSystemPrompt_Item((int)item.ItemID, (int)item.ItemAmount);
                        }

                        if (UI_WelfareView.GetInstance() != null)
                        {
                            // The sign-in sub-view of the welfare window is refreshed directly,
                            // unlike GetSigninReply, which calls RefreshSignUI on the window.
                            UI_WelfareView.GetInstance().signinView.RefreshSigninView();
                        }
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }
                    else
                    {
                        Debug.LogError("SigninBonusReply Error: " + bonus.RetCode);
                    }
                    break;
                }
            case NetworkConfig.ArenaGetInfoReply:
                {
                    ArenaGetInfoReply arInfo = (ArenaGetInfoReply)eventObj;
                    // The code is stored before branching, so arenaInfoData carries the latest
                    // code on every path, including the non-zero ones that still refresh the
                    // views.
                    arenaInfoData.RetCode = arInfo.RetCode;
                    if (arenaInfoData.RetCode == 0)
                    {
                        arenaInfoData.Launched = arInfo.Launched;
                        arenaInfoData.HeroID = arInfo.HeroID;
                        arenaInfoData.Type = arInfo.Type;
                        arenaInfoData.HeroRankID = arInfo.HeroRankID;
                        arenaInfoData.HeroLevel = arInfo.HeroLevel;
                        arenaInfoData.HeroQua = arInfo.HeroQua;
                        // Hero status is copied field by field into the existing HeroStatus;
                        // ArenaChoiceAddtionReply updates it the same way.
                        ArenaHeroStatusInfo hInfo = arInfo.HeroStatus.Value;
                        arenaInfoData.HeroStatus.HP = hInfo.HP;
                        arenaInfoData.HeroStatus.HPLeft = hInfo.HPLeft;
                        arenaInfoData.HeroStatus.AttackAddtion = hInfo.AttackAddtion;
                        arenaInfoData.HeroStatus.SkillAddtion = hInfo.SkillAddtion;
                        arenaInfoData.OpponentPlayerID = arInfo.OpponentPlayerID;
                        arenaInfoData.OpponentNickname = arInfo.OpponentNickname;
                        arenaInfoData.OpponentArenaScore = arInfo.OpponentArenaScore;
                        arenaInfoData.OpponentHeros = arInfo.OpponentHeros;
                        // Uses HerosLeft from the last launch reply; for example, OpponentHeros 6
                        // and HerosLeft 6 give WinNum 0.
                        WinNum = arenaInfoData.OpponentHeros - (int)launchData.HerosLeft;
                        arenaInfoData.ArenaScore = arInfo.ArenaScore;
                        arenaInfoData.ArenaItem = arInfo.ArenaItem.Value;
                        if (UI_YaMenView.GetInstance() != null)
                        {
                            UI_YaMenView.GetInstance().RefreshUI();
                        }
                        if (UI_YMChaseView.GetInstance() != null)
                        {
                            UI_YMChaseView.GetInstance().RefreshUI();
                        }
                    }
                    else if (arenaInfoData.RetCode == 512)
                    {
                        // Code 512 stores the operation info and resets WinNum to 0 before
                        // refreshing both arena views.
                        arenaInfoData.OperationInfo = arInfo.OperationInfo.Value;
                        WinNum = 0;
                        if (UI_YaMenView.GetInstance() != null)
                        {
                            UI_YaMenView.GetInstance().RefreshUI();
                        }
                        if (UI_YMChaseView.GetInstance() != null)
                        {
                            UI_YMChaseView.GetInstance().RefreshUI();
                        }
                    }
                    else if (arenaInfoData.RetCode == 776)
                    {
                        if (UI_YaMenView.GetInstance() != null)
                        {
                            UI_YaMenView.GetInstance().RefreshUI();
                        }
                    }
                    else if (arenaInfoData.RetCode == 796)
                    {
                        // Code 796 stores the recovery info and refreshes only the main arena
                        // view.
                        arenaInfoData.RecoveryInfo = arInfo.RecoveryInfo.Value;
                        if (UI_YaMenView.GetInstance() != null)
                        {
                            UI_YaMenView.GetInstance().RefreshUI();
                        }
                    }
                    else if (arenaInfoData.RetCode == 257)
                    {
                        // Code 257 shows a HUD message and closes the arena view; any other
                        // unknown code also closes it, after logging.
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(891), 1.5f, true);
                        UI_YaMenView.Cleanup();
                    }
                    else
                    {
                        Debug.LogError("ArenaGetInfoReply Error: " + arInfo.RetCode);
                        UI_YaMenView.Cleanup();
                    }
                    break;
                }
            case NetworkConfig.ArenaGetDefendInfoReply:
                {
                    ArenaGetDefendInfoReply arDefend = (ArenaGetDefendInfoReply)eventObj;
                    if (arDefend.RetCode == 0)
                    {
                        // Rebuilt in reply order; the visit alert then updates its defender
                        // display if it is open.
                        ArenaDefendList.Clear();
                        for (int i = 0; i < arDefend.DefendInfoLength; i++)
                        {
                            ArenaDefendInfo info = arDefend.DefendInfo(i).Value;
                            ArenaDefendList.Add(info);
                        }
                        if (UI_YMVisitAlert.GetInstance() != null)
                        {
                            UI_YMVisitAlert.GetInstance().UpdateFangShow();
                        }
                    }
                    else
                    {
                        Debug.LogError("ArenaGetDefendInfoReply Error: " + arDefend.RetCode);
                    }
                    break;
                }
            case NetworkConfig.ArenaGetEnemyInfoReply:
                {
                    ArenaGetEnemyInfoReply arEnem = (ArenaGetEnemyInfoReply)eventObj;
                    if (arEnem.RetCode == 0)
                    {
                        // Rebuilt in reply order; the visit alert then updates its enemy display
                        // if it is open.
                        ArenaEnemyList.Clear();
                        for (int i = 0; i < arEnem.EnemyInfoLength; i++)
                        {
                            ArenaEnemyInfo info = arEnem.EnemyInfo(i).Value;
                            ArenaEnemyList.Add(info);
                        }
                        if (UI_YMVisitAlert.GetInstance() != null)
                        {
                            UI_YMVisitAlert.GetInstance().UpdateChouRen();
                        }
                    }
                    else
                    {
                        Debug.LogError("ArenaGetEnemyInfoReply Error: " + arEnem.RetCode);
                    }
                    break;
                }
            case NetworkConfig.ArenaLaunchReply:
                {
                    ArenaLaunchReply arLaunch = (ArenaLaunchReply)eventObj;
                    if (arLaunch.RetCode == 0)
                    {
                        launchData.HerosLeft = arLaunch.HerosLeft;
                        // Heroes and additions are cleared before refilling so entries from an
                        // earlier launch don't carry over.
                        launchData.Heros.Clear();
                        for (int i = 0; i < arLaunch.HerosLength; i++)
                        {
                            ArenaOpponentHeroInfo info = arLaunch.Heros(i).Value;
                            launchData.Heros.Add(info);
                        }
                        launchData.Addtion.Clear();
                        for (int i = 0; i < arLaunch.AddtionLength; i++)
                        {
                            launchData.Addtion.Add(arLaunch.Addtion(i));
                        }
                        launchData.ChoiceAddtion = arLaunch.ChoiceAddtion;
                        launchData.Bonus = arLaunch.Bonus;
                        // Only the first launch, while Launched is 0, counts toward type 11
                        // progress. The flag is then set locally, so later launch replies don't
                        // count again until an info reply brings a new Launched value.
                        if (arenaInfoData.Launched == 0)
                        {
                            arenaInfoData.Launched = 1;

                            PropStatic.propCollection.DailyTaskChanged(11, 1);
                            AchievementTable.achievementRedNoti.AchievementChanged(11, 1);

                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(11, true, 1);

                        }

                        // Recomputed from the new HerosLeft; for example, 5 opponent heroes with 1
                        // left gives WinNum 4.
                        WinNum = arenaInfoData.OpponentHeros - (int)launchData.HerosLeft;

                        if (UI_YaMenView.GetInstance() != null)
                        {
                            UI_YaMenView.GetInstance().RefreshUI();
                        }
                        if (UI_YMChaseView.GetInstance() != null)
                        {
                            UI_YMChaseView.GetInstance().RefreshUI();
                        }
                    }
                    else
                    {
                        Debug.LogError("ArenaLaunchReply Error: " + arLaunch.RetCode);
                    }
                    break;
                }
            case NetworkConfig.ArenaChoiceAddtionReply:
                {
                    ArenaChoiceAddtionReply choice = (ArenaChoiceAddtionReply)eventObj;
                    if (choice.RetCode == 0)
                    {
                        launchData.ChoiceAddtion = choice.Choice;
                        ArenaHeroStatusInfo l = choice.HeroStatus.Value;
                        arenaInfoData.HeroStatus.HP = l.HP;
                        arenaInfoData.HeroStatus.HPLeft = l.HPLeft;
                        arenaInfoData.HeroStatus.AttackAddtion = l.AttackAddtion;
                        arenaInfoData.HeroStatus.SkillAddtion = l.SkillAddtion;

                        ItemInfo item = choice.Item.Value;
                        // An item with the arena item's ID replaces arenaInfoData.ArenaItem and is
                        // not written to the inventory; any other item's count is set in the
                        // inventory.
                        if (item.ItemID == arenaInfoData.ArenaItem.ItemID)
                        {
                            arenaInfoData.ArenaItem = item;
                        }
                        else
                        {
                            PropStatic.propItem.SetItemCount(ref item);
                        }
                        if (UI_YMChaseView.GetInstance() != null)
                        {
                            UI_YMChaseView.GetInstance().RefreshUI();
                        }
                        if (UI_YMTemporaryAlert.GetInstance() != null)
                        {
                            UI_YMTemporaryAlert.GetInstance().RefreshUI();
                        }
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }
                    else if (choice.RetCode == 774)
                    {
                        // Code 774 shows the shared item-shortage HUD text, as the create-room and
                        // affair-recovery branches do.
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_ItemNone), 1.5f, true);
                    }
                    else if (choice.RetCode == 775)
                    {
                        string lang_770 = TableManager.LangTable.GetLang(744);
                        string lang_7771 = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                        string lang_7772 = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                        UIMessage.ShowTwo(0, lang_770, lang_7771, lang_7772, (string btText) =>
                        {
                            UI_Charge.LoadSelf().ShowWindow();
                            return true;
                        }, (string bnText) =>
                        {
                            return true;
                        });
                    }
                    else
                    {
                        Debug.LogError("ArenaChoiceAddtionReply Error: " + choice.RetCode);
                    }
                    break;
                }
            case NetworkConfig.ArenaChioceBonusReply:
                {
                    break;
                }
            case NetworkConfig.ArenaAttackReply:
                {
                    break;
                }
            case NetworkConfig.ArenaGetHerosReply:
                {
                    ArenaGetHerosReply get = (ArenaGetHerosReply)eventObj;
                    if (get.RetCode == 0)
                    {
                        HerosList.Clear();
                        for (int i = 0; i < get.HerosLength; i++)
                        {
                            HerosList.Add(get.Heros(i));
                        }
                        if (UI_YMHeroSelect.GetInstance() != null)
                        {
                            UI_YMHeroSelect.GetInstance().UpDataHeroList();
                        }
                    }
                    else if (get.RetCode != 776)
                    {
                        Debug.LogError("ArenaGetHerosReply Error: " + get.RetCode);
                    }
                    break;
                }
            case NetworkConfig.ArenaSpecialLaunchReply:
                {
                    ArenaSpecialLaunchReply special = (ArenaSpecialLaunchReply)eventObj;
                    if (special.RetCode == 0)
                    {
                        // On success, arena info and the main line are requested again, the chase
                        // view is opened and the returned item's count is set.
                        AG_TcpManager.Singleton.SendArenaGetInfo();
                        UI_YMChaseView.LoadSelf(false).ShowWindow();
                        AG_TcpManager.Singleton.SendGetMainLine();
                        ItemInfo item = special.Item.Value;
                        PropStatic.propItem.SetItemCount(ref item);
                    }
                    else if (special.RetCode == 257)
                    {
                        // Codes 257, 795 and 823 each map to their own HUD text; any other failure
                        // is only logged.
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(872), 1.5f, true);
                    }
                    else if (special.RetCode == 795)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(873), 1.5f, true);
                    }
                    else if (special.RetCode == 823)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(951), 1.5f, true);
                    }
                    else
                    {
                        Debug.LogError("ArenaSpecialLaunchReply Error: " + special.RetCode);
                    }

                    break;
                }
            case NetworkConfig.ArenaGetBoardReply:
                {
                    ArenaGetBoardReply get = (ArenaGetBoardReply)eventObj;
                    if (get.RetCode == 0)
                    {
                        // The board list is replaced only on success, and the kill list in the
                        // arena view is then updated.
                        arenaBoards.Clear();
                        for (int i = 0; i < get.BoardLength; i++)
                        {
                            ArenaBoardInfo temp = get.Board(i).Value;
                            arenaBoards.Add(temp);
                        }
                        if (UI_YaMenView.GetInstance() != null)
                        {
                            UI_YaMenView.GetInstance().UpdateKillList();
                        }
                    }
                    else
                    {
                        Debug.LogError("ArenaGetBoardReply Error: " + get.RetCode);
                    }
                    break;
                }
            case NetworkConfig.Msg_G_GetPlayerInfoReply:
                {
                    GetPlayerInfoReply info = (GetPlayerInfoReply)eventObj;
                    if (info.RetCode == 0)
                    {
                        PlayerInfo temp = info.Player.Value;
                        // Another player's info goes to the top bar of the GuanJia view when it is
                        // open. The player's own info updates PropStatic user data and refreshes
                        // the charge and main views.
                        if (UI_GuanJiaMain.GetInstance() != null && temp.PlayerID != PropStatic.userInfo.PlayerID)
                        {
                            UI_GuanJiaMain.GetInstance().ShowTopUI(ref temp);
                        }

                        if (temp.PlayerID == PropStatic.userInfo.PlayerID)
                        {
                            PropStatic.UpdateUserInfo(ref temp);
                            if (UI_Charge.GetInstance() != null)
                            {
                                UI_Charge.GetInstance().RefreshUI();
                            }
                            if (UIMain.GetInstance() != null)
                            {
                                UIMain.GetInstance().RefreshUI();
                            }
                        }
                    }
                    else if (info.RetCode == 257)
                    {
                        UI_ProgressHUD.ShowHud("Player is not exists!", 1.5f, true);
                    }
                    else if (info.RetCode == 17)
                    {
                        // Code 17 shows a one-button message; confirming moves the game to the
                        // login state unless it is already there, then closes the message.
                        UIMessage.ShowOne(TableManager.LangTable.GetLang(967), TableManager.LangTable.GetLang(LangKey.UI_Confirm), (string btnText) =>
                        {
                            if (MainGame.Singleton.CurrentState != StateLogin.Instance)
                            {
                                MainGame.Singleton.TranslateTo(StateLogin.Instance);
                            }
                            UIMessage.Cleanup();
                            return true;
                        }, 0);
                    }
                    else
                    {
                        Debug.LogError("GetPlayerInfoReply Error: " + info.RetCode);
                    }
                    break;
                }
            case NetworkConfig.ArenaGetPlayerInfoReply:
                {
                    ArenaGetPlayerInfoReply info = (ArenaGetPlayerInfoReply)eventObj;
                    // The hunt view is told the result on every outcome, so it can react to
                    // failures too, while huntPlayer changes only on success.
                    bool isSuccess = false;
                    if (info.RetCode == 0)
                    {
                        huntPlayer = info;
                        isSuccess = true;
                    }
                    else if (info.RetCode == 257)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(872), 1.5f, true);
                    }
                    else if (info.RetCode == 819)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(659), 1.5f, true);
                    }
                    else
                    {
                        Debug.LogError("ArenaGetPlayerInfoReply Error: " + info.RetCode);
                    }
                    if (UI_YMVisitAlert.GetInstance() != null)
                    {
                        UI_YMVisitAlert.GetInstance().huntView.UpDataPlayerInfo(isSuccess);
                    }
                    break;
                }
            case NetworkConfig.GetAffairReply:
                {
                    GetAffairReply gAffair = (GetAffairReply)eventObj;
                    if (gAffair.RetCode == 0)
                    {
                        // On success the affair state is replaced from the reply; on failure the
                        // affair view is closed.
                        affairData.AffairType = gAffair.AffairType;
                        affairData.AffairValue = gAffair.AffairValue;
                        affairData.OperationInfo = gAffair.OperationInfo.Value;

                        if (UI_ArrairView.GetInstance() != null)
                        {
                            UI_ArrairView.GetInstance().RefreshUI();
                        }
                    }
                    else
                    {
                        UI_ArrairView.Cleanup();
                        Debug.LogError("GetAffairReply Error: " + gAffair.RetCode);
                    }
                    break;
                }
            case NetworkConfig.TakeAffairReply:
                {
                    TakeAffairReply tAffair = (TakeAffairReply)eventObj;
                    if (tAffair.RetCode == 0)
                    {
                        ItemInfo item = tAffair.Item.Value;

                        // Item IDs 6, 1, 2 and 3 are added straight to userInfo Exp, Money, Food
                        // and Soldier; any other ID goes through the item store. The HUD prompt is
                        // shown for all of them.
                        if (item.ItemID == 6)
                        {
                            PropStatic.userInfo.Exp += item.ItemAmount;
                        }
                        else if (item.ItemID == 1)
                        {
                            PropStatic.userInfo.Money += item.ItemAmount;
                        }
                        else if (item.ItemID == 2)
                        {
                            PropStatic.userInfo.Food += item.ItemAmount;
                        }
                        else if (item.ItemID == 3)
                        {
                            PropStatic.userInfo.Soldier += item.ItemAmount;
                        }
                        else
                        {
                            PropStatic.propItem.AddItemCount(ref item);
                        }
                        HUDTextManager.Instance.AddSystemPrompt_Item((int)item.ItemID, (int)item.ItemAmount);
                        affairData.AffairType = tAffair.AffairType;
                        affairData.AffairValue = tAffair.AffairValue;
                        affairData.OperationInfo = tAffair.OperationInfo.Value;

                        if (UI_ArrairView.GetInstance() != null)
                        {
                            UI_ArrairView.GetInstance().RefreshUI();
                        }
                        // Progress for type 9 is reported only while the main UI exists, in the
                        // same block that refreshes it.
                        if (UIMain.GetInstance() != null)
                        {
                            DailyTaskChanged(9, 1);
                            AchievementTable.achievementRedNoti.AchievementChanged(9, 1);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(9, true, 1);
                            UIMain.GetInstance().RefreshUI();
                        }
                    }
                    else
                    {
                        Debug.Log("TakeAffairReply Code: " + tAffair.RetCode);
                    }
                    break;
                }
            case NetworkConfig.GetProduceReply:
                {
                    GetProduceReply gProduce = (GetProduceReply)eventObj;
                    if (gProduce.RetCode == 0)
                    {
                        OperationColdingInfo produce = gProduce.OperationInfo.Value;
                        // Each reply covers one produce type, 1, 2 or 3, and sets that type's flag
                        // and operation info; other type values change nothing.
                        if (gProduce.ProduceType == 1)
                        {
                            money = true;
                            moneyColding = produce;
                        }
                        else if (gProduce.ProduceType == 2)
                        {
                            food = true;
                            foodColding = produce;
                        }
                        else if (gProduce.ProduceType == 3)
                        {
                            soldier = true;
                            soldierColding = produce;
                        }
                        // Views refresh and the waiting indicator hides only once all three types
                        // have arrived. In this file the flags are set only here and cleared only
                        // through the ProduceShow setter on the error path.
                        if (ProduceShow)
                        {
                            if (UI_ProduceView.GetInstance() != null)
                            {
                                UI_ProduceView.GetInstance().RefreshUI();
                            }
                            UICWaiting.HideWaiting();
                        }
                    }
                    else
                    {
                        UICWaiting.HideWaiting();
                        // A failure clears all three flags at once, so the next round waits for
                        // three fresh replies.
                        ProduceShow = false;
                        UI_ProduceView.Cleanup();
                        Debug.LogError("GetProduceReply Error: " + gProduce.RetCode);
                    }

                    break;
                }
            case NetworkConfig.TakeProduceReply:
                {
                    TakeProduceReply tProduce = (TakeProduceReply)eventObj;
                    if (tProduce.RetCode == 0)
                    {
                        List<ItemInfo> items = new List<ItemInfo>();
                        // These locals hide the bool fields of the same names for the rest of this
                        // case, so ProduceShow is unaffected here.
                        ulong money = 0;
                        ulong food = 0;
                        ulong soldier = 0;
                        for (int i = 0; i < tProduce.ItemLength; i++)
                        {
                            ItemInfo item = tProduce.Item(i).Value;
                            PropStatic.propItem.AddItemCount(ref item);
                            items.Add(item);
                            if (item.ItemID == 3)
                            {
                                PropStatic.userInfo.Food -= item.ItemAmount;
                            }
                            // For item IDs 1, 2 and 3 the last matching item sets the amount later
                            // passed to PlayAnimation; an ID that doesn't appear leaves 0.
                            if (item.ItemID == 1)
                            {
                                money = item.ItemAmount;
                            }
                            else if (item.ItemID == 2)
                            {
                                food = item.ItemAmount;
                            }
                            else if (item.ItemID == 3)
                            {
                                soldier = item.ItemAmount;
                            }
                        }
                        // Type 0 collects all three kinds. Progress for types 6, 7 and 8 is
                        // credited with each kind's TimesAvailable from the stored info, before
                        // that info is overwritten by OperationInfo(0), (1) and (2) in money,
                        // food, soldier order. Example: TimesAvailable 3, 2 and 4 credit 3, 2 and
                        // 4.
                        if (tProduce.Type == 0)
                        {
                            DailyTaskChanged(6, moneyColding.TimesAvailable);
                            DailyTaskChanged(7, foodColding.TimesAvailable);
                            DailyTaskChanged(8, soldierColding.TimesAvailable);
                            AchievementTable.achievementRedNoti.AchievementChanged(6, moneyColding.TimesAvailable);
                            AchievementTable.achievementRedNoti.AchievementChanged(7, foodColding.TimesAvailable);
                            AchievementTable.achievementRedNoti.AchievementChanged(8, soldierColding.TimesAvailable);

                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(6, true, moneyColding.TimesAvailable);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(7, true, foodColding.TimesAvailable);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(8, true, soldierColding.TimesAvailable);

                            moneyColding = tProduce.OperationInfo(0).Value;
                            foodColding = tProduce.OperationInfo(1).Value;
                            soldierColding = tProduce.OperationInfo(2).Value;
                        }
                        // A single-kind collection credits one unit and reads the new info from
                        // OperationInfo(0).
                        if (tProduce.Type == 1)//金钱
                        {
                            moneyColding = tProduce.OperationInfo(0).Value;
                            DailyTaskChanged(6, 1);
                            AchievementTable.achievementRedNoti.AchievementChanged(6, 1);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(6, true, 1);
                            UI_NoticeBoot.TriggerNotice(UI_ProduceView.GetInstance());
                        }
                        if (tProduce.Type == 2)//粮食
                        {
                            foodColding = tProduce.OperationInfo(0).Value;
                            DailyTaskChanged(7, 1);
                            AchievementTable.achievementRedNoti.AchievementChanged(7, 1);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(7, true, 1);
                            UI_NoticeBoot.TriggerNotice(UI_ProduceView.GetInstance());
                        }
                        if (tProduce.Type == 3)//军队
                        {
                            soldierColding = tProduce.OperationInfo(0).Value;
                            DailyTaskChanged(8, 1);
                            AchievementTable.achievementRedNoti.AchievementChanged(8, 1);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(8, true, 1);
                            UI_NoticeBoot.TriggerNotice(null);
                        }
                        // When Miracle is 1, the UI_ShenJi window is loaded and refreshed with the
                        // two fixed arguments.
                        if (tProduce.Miracle == 1)
                        {
                            UI_ShenJi.LoadSelf().RefreshUI(2201, 2221);
                        }
                        if (UI_ProduceView.GetInstance() != null)
                        {
                            UI_ProduceView.GetInstance().RefreshUI();
                            // The produce view gets the collection type and the three recorded
                            // amounts for its animation.
                            UI_ProduceView.GetInstance().PlayAnimation(tProduce.Type, money, food, soldier);
                        }
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }
                    else if (tProduce.RetCode == 512)
                    {
                        // Codes 512 and 770 map to their own HUD texts; any other failure is only
                        // logged.
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(691), 1.5f, true);
                    }
                    else if (tProduce.RetCode == 770)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(692), 1.5f, true);
                    }
                    else
                    {
                        Debug.LogError("TakeProduceReply Error: " + tProduce.RetCode);
                    }
                    // The produce view's flag is cleared after every outcome, including failures.
                    if (UI_ProduceView.GetInstance() != null)
                    {
                        UI_ProduceView.GetInstance().flag = false;
                    }
                    break;
                }

            case NetworkConfig.RecoveryAffairReply:
                {
                    RecoveryAffairReply rAffair = (RecoveryAffairReply)eventObj;
                    if (rAffair.RetCode == 0)
                    {
                        affairData.AffairType = rAffair.AffairType;
                        affairData.AffairValue = rAffair.AffairValue;
                        affairData.OperationInfo = rAffair.OperationInfo.Value;
                        affairData.Item = rAffair.Item.Value;

                        // affairData.Item is passed by ref, so any change SetItemCount makes to
                        // its argument is made to that field itself.
                        PropStatic.propItem.SetItemCount(ref affairData.Item);
                        if (UI_ArrairView.GetInstance() != null)
                        {
                            UI_ArrairView.GetInstance().RefreshUI();
                        }
                        // After a recovery, the main line is requested again so its progress reply
                        // can update the red tracker.
                        AG_TcpManager.Singleton.SendGetMainLine();
                    }
                    else if (rAffair.RetCode == 774)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_ItemNone), 1.5f, true);
                    }
                    else
                    {
                        Debug.LogError("RecoveryAffairReply Error: " + rAffair.RetCode);
                    }
                    break;
                }
            case NetworkConfig.RecoveryProduceReply:
                {
                    RecoveryProduceReply rProduce = (RecoveryProduceReply)eventObj;
                    if (rProduce.RetCode == 0)
                    {
                        // The item count is set first, then the operation info goes to the field
                        // for produce type 1, 2 or 3; other types only update the item.
                        OperationColdingInfo produce = rProduce.OperationInfo.Value;
                        ItemInfo item = rProduce.Item.Value;

                        PropStatic.propItem.SetItemCount(ref item);
                        if (rProduce.ProduceType == 1)
                        {
                            moneyColding = produce;
                        }
                        else if (rProduce.ProduceType == 2)
                        {
                            foodColding = produce;
                        }
                        else if (rProduce.ProduceType == 3)
                        {
                            soldierColding = produce;
                        }
                        if (UI_ProduceView.GetInstance() != null)
                        {
                            UI_ProduceView.GetInstance().RefreshUI();
                        }
                    }
                    else
                    {
                        Debug.LogError("RecoveryProduceReply Error: " + rProduce.RetCode);
                    }
                    break;
                }
            case 7172:
                {
                    TimeCardGetInfoReply e = (TimeCardGetInfoReply)eventObj;
                    if (e.RetCode == 0)
                    {
                        // Only card types 1 and 2 are read. A later card of the same type
                        // overwrites the earlier one, and a type missing from the reply keeps its
                        // old end time.
                        for (int i = 0; i < e.CardsLength; i++)
                        {
                            TimeCardInfo temp = e.Cards(i).Value;
                            if (temp.CardType == 1)//月卡
                            {
                                MonthEndTime = (long)temp.ValidTime;
                            }
                            else if (temp.CardType == 2)//年卡
                            {
                                YearEndTime = (long)temp.ValidTime;
                            }
                        }
                    }
                    // The charge and welfare views refresh even when RetCode is non-zero, showing
                    // whatever end times are stored.
                    if (UI_Charge.GetInstance() != null)
                    {
                        UI_Charge.GetInstance().RefreshMonthAndYear(true);
                    }
                    if (UI_WelfareView.GetInstance() != null)
                    {
                        UI_WelfareView.GetInstance().RefreshMonthAndYear();
                    }
                    break;
                }
        }
    }
}
