/*
 * Holds the client cache of girls, exile seats, children, adult children, proposals, visit luck
 * and in-law relations, and keeps it in step with server replies. The constructor registers
 * OnNetPropertyChanged with PropertyNotifyManager, so replies arrive there, are cast by event
 * type, written into this object's dictionaries and lists, and then refresh whichever windows
 * currently exist. Many handlers also write shared player state in PropStatic, such as diamonds
 * and item counts, or send follow-up requests through AG_TcpManager. Wedding and encounter pop-ups
 * are chained one after another through coroutines started on MainGame.Singleton.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameServer_Player_Messages;
using System.Linq;

/// <summary>
/// The static Cleanup and the two reward helpers work on the shared PropStatic.propGirl instance,
/// while the reply cases in OnNetPropertyChanged edit the fields of the instance that registered
/// the handler.
/// </summary>
public class PropGirl : IPropertyObject
{

    /// <summary>
    /// girlID作为索引
    /// </summary>
    public Dictionary<uint, GirlData> girlDic = new Dictionary<uint, GirlData>();

    /// <summary>
    /// 放逐费用
    /// </summary>
    public ushort exiledAddCost;
    /// <summary>
    /// 生子福利添加花费
    /// </summary>
    public ushort childAddCost;
    /// <summary>
    /// Girl operation counters, copied together from OperationColdingInfo only when
    /// GetGirlOperationReply succeeds; a failed reply leaves the previous values in place.
    /// </summary>
    public ushort TimesLimited;
    public ushort TimesAvailable;
    public ulong AvailableTime;

    /// <summary>
    /// Time in realtimeSinceStartup seconds before which Update returns early; it starts at 0f, the
    /// float default.
    /// </summary>
    private float lastTime;

    /// <summary>
    /// 索引ID
    /// </summary>
    public Dictionary<int,ExiledGirlData> exiledDic = new Dictionary<int,ExiledGirlData>();

    /// <summary>
    /// Children not yet adult, in the order of the last full refresh. ChildrenData is a class,
    /// since its entries are edited through the list indexer, so after GetPlayerAllBabyChildReply
    /// this list and childrenDic share the same objects. TrainChild swaps a new object into both,
    /// RecoveryChildOperation edits the shared objects, and TestChild removes a child from this
    /// list only.
    /// </summary>
    public List<ChildrenData> childList = new List<ChildrenData>();
    /// <summary>
    /// 子列玩家角色数据
    /// </summary>
    public Dictionary<ulong, ChildrenData> childrenDic = new Dictionary<ulong, ChildrenData>();
    /// <summary>
    /// 子女对话
    /// </summary>
    public Dictionary<ulong, string> childTalkDic = new Dictionary<ulong, string>();
    /// <summary>
    /// 成年子女列表
    /// </summary>
    public Dictionary<ulong, ChildAdultData> adultChildDic = new Dictionary<ulong, ChildAdultData>();
    /// <summary>
    /// 可有可提亲的子女
    /// </summary>
    public List<ChildPropsalData> propsalChildList = new List<ChildPropsalData>();

    /// <summary>
    /// 子女的数量
    /// </summary>
    public ushort ChildSeatLimit;

    /// <summary>
    /// 女儿是否可以进行培训 ，培训男孩子的数量
    /// </summary>
    public bool TrainChildType = false;

    /// <summary>
    /// 来访的玩家的数据
    /// </summary>
    public VisitOperationData visitOperation = new VisitOperationData();
    /// <summary>
    /// 关系列表已登场
    /// </summary>
    public List<RelationData> relationQinJia = new List<RelationData>();
    /// <summary>
    /// 关系列表未登场
    /// </summary>
    public List<RelationData> relationNoQinJia = new List<RelationData>();
    /// <summary>
    /// 有人来访的子女
    /// </summary>
    public List<ChildVisitData> relationVisits = new List<ChildVisitData>();
    /// <summary>
    /// 亲家来信
    /// </summary>
    public List<RelationMailData> relationMails = new List<RelationMailData>();

    /// <summary>
    /// Registers this instance's handler under the UI receiver type; from then on each property
    /// notification sent to that receiver group reaches OnNetPropertyChanged, keyed by eventType.
    /// </summary>
    public PropGirl()
    {
        PropertyNotifyManager.Singleton.RegisterReceiver((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);
    }

    /// <summary>
    /// 清除
    /// </summary>
    public static void Cleanup()
    {
        // Acts on the PropStatic.propGirl instance and only empties collections: costs, seat
        // limits, operation counters, lastTime and visitOperation keep their values until later
        // replies overwrite them.
        PropStatic.propGirl.girlDic.Clear();
        PropStatic.propGirl.exiledDic.Clear();
        PropStatic.propGirl.childList.Clear();
        PropStatic.propGirl.childrenDic.Clear();
        PropStatic.propGirl.childTalkDic.Clear();
        PropStatic.propGirl.adultChildDic.Clear();
        PropStatic.propGirl.propsalChildList.Clear();
        PropStatic.propGirl.relationQinJia.Clear();
        PropStatic.propGirl.relationNoQinJia.Clear();
        PropStatic.propGirl.relationVisits.Clear();
        PropStatic.propGirl.relationMails.Clear();
        // Also clears the title list of PropStatic.propItem, so titles are reset along with the
        // girl data.
        PropStatic.propItem.titleList.Clear();
    }

    /// <summary>
    /// Switches on eventType only; objectID and obj are not read. Each case casts eventObj to the
    /// reply type paired with its event code, so the sender must deliver the matching payload, and
    /// event types with no case here are ignored.
    /// </summary>
    void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, System.Object eventObj)
    {
        switch (eventType)
        {
            // Merges the girl list into girlDic: girls in the reply are updated or added, and
            // girls already cached but absent from the reply are kept. This case has no RetCode
            // check.
            case NetworkConfig.GetPlayerAllGirlReply:
                {
                    GetPlayerAllGirlReply reply = (GetPlayerAllGirlReply)eventObj;

                    for (int i = 0; i < reply.GirlsLength; i++)
                    {
                        GirlInfo Info = reply.Girls(i).Value;
                        //list
                        if (girlDic.ContainsKey(Info.GirlID))
                        {
                            // An existing entry is updated field by field, so the object already
                            // stored keeps its identity; skills and skins are cleared before
                            // refilling so they match the reply exactly rather than accumulating.
                            GirlData oldGirl = girlDic[Info.GirlID];
                            oldGirl.GirlID = Info.GirlID;   //girl id
                            oldGirl.SkillExp = Info.SkillExp; //技能经验
                            oldGirl.LastReceive = Info.LastReceive;
                            oldGirl.skills.Clear();
                            for (int t = 0; t < Info.SkillLength; t++)
                            {
                                GirlSkillInfo skilInfo = Info.Skill(t).Value;
                                GirlSkillData data = new GirlSkillData();
                                data.SkillID = skilInfo.SkillID;
                                data.SkillLevel = skilInfo.SkillLevel;
                                data.SkillValue = skilInfo.SkillValue;
                                oldGirl.skills.Add(data);
                            }
                            oldGirl.Exiled = Info.Exiled;     //上次被遣散的时间
                            oldGirl.Title = Info.Title;         //称号
                            oldGirl.Intimacy = Info.Intimacy;   //亲密度
                            oldGirl.Charm = Info.Charm;         //魅力值
                            oldGirl.Children = Info.Children;   //子女数量

                            oldGirl.SkinID = Info.SkinID;       //当前皮肤ID
                            oldGirl.SkinList.Clear();
                            for (int j = 0; j < Info.SkinListLength; j++)
                            {
                                //所有拥有的皮肤
                                oldGirl.SkinList.Add(Info.SkinList(j));
                            }
                        }
                        else
                        {
                            // Same copy as the branch above, for a girl not yet cached.
                            // UpdateGirlData copies the same fields except LastReceive, so a field
                            // added to GirlInfo needs copying in both branches and there.
                            GirlData newGirl = new GirlData();
                            newGirl.GirlID = Info.GirlID;   //girl id
                            newGirl.SkillExp = Info.SkillExp; //技能经验
                            newGirl.LastReceive = Info.LastReceive;
                            for (int t = 0; t < Info.SkillLength; t++)
                            {
                                GirlSkillInfo skilInfo = Info.Skill(t).Value;
                                GirlSkillData data = new GirlSkillData();
                                data.SkillID = skilInfo.SkillID;
                                data.SkillLevel = skilInfo.SkillLevel;
                                data.SkillValue = skilInfo.SkillValue;
                                newGirl.skills.Add(data);
                            }

                            newGirl.Exiled = Info.Exiled;     //上次被遣散的时间
                            newGirl.Title = Info.Title;         //称号
                            newGirl.Intimacy = Info.Intimacy;   //亲密度
                            newGirl.Charm = Info.Charm;         //魅力值
                            newGirl.Children = Info.Children;   //子女数量

                            newGirl.SkinID = Info.SkinID;       //当前皮肤ID
                            for (int j = 0; j < Info.SkinListLength; j++)
                            {
                                //所有拥有的皮肤
                                newGirl.SkinList.Add(Info.SkinList(j));
                            }

                            girlDic[newGirl.GirlID] = newGirl;
                        }
                    }

                    // UI_GuanJiaGirlList is shown and refreshed only when it exists but is hidden;
                    // an already visible instance is left untouched by this reply.
                    if(UI_GuanJiaGirlList.GetInstance() != null
                       && !UI_GuanJiaGirlList.GetInstance().IsVisiable())
                    {
                        UI_GuanJiaGirlList.GetInstance().ShowWindow();
                        UI_GuanJiaGirlList.GetInstance().RefreshUI();
                    }

                    // UI_GirlListView refreshes whenever it exists, independent of the visibility
                    // check above.
                    if (UI_GirlListView.GetInstance() != null)
                    {
                        UI_GirlListView.GetInstance().RefreshAlready();
                    }

                }
                break;
            // Writes each listed seat into exiledDic by ExileID, overwriting a seat with the same
            // ID; seats missing from the reply stay. IDs are cast to int because exiledDic and
            // ExiledGirlData use int, while girlDic is keyed by uint, so lookups across the two
            // cast back. A non-zero RetCode changes nothing.
            case NetworkConfig.GetExiledGirlReply:
                {
                    GetExiledGirlReply reply = (GetExiledGirlReply)eventObj;
                    if (reply.RetCode == 0)
                    {
                        for (int i = 0; i < reply.ExileListLength; i++)
                        {
                            ExiledGirlInfo info = reply.ExileList(i).Value;
                            ExiledGirlData exiledData = new ExiledGirlData();
                            exiledData.ExileID = (int)info.ExileID;
                            exiledData.GirlID = (int)info.GirlID;
                            exiledData.ExileTime = info.ExileTime;
                            exiledDic[exiledData.ExileID] = exiledData;
                        }
                        // The seat-add cost comes from this reply, and AddGirlExileSeatReply
                        // overwrites the same field after each purchase.
                        exiledAddCost = reply.AddCost;
                        if (UI_GirlExiledView.GetInstance() != null)
                        {
                            UI_GirlExiledView.GetInstance().RefreshUI();
                        }
                    }
                }
                break;
            // On success the seat and the girl are updated together: exiledDic gets the seat under
            // its ExileID and the girl's Exiled field takes the same ExileTime, so both caches
            // name the same exile.
            case NetworkConfig.ExileGirlReply:
                {
                    ExileGirlReply reply = (ExileGirlReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        ExiledGirlInfo info = reply.ExileInfo.Value;
                        ExiledGirlData exiledData = new ExiledGirlData();
                        exiledData.ExileID = (int)info.ExileID;
                        exiledData.GirlID  = (int)info.GirlID;
                        exiledData.ExileTime = info.ExileTime;
                        // Either branch leaves one entry for this ExileID holding the new data.
                        if (exiledDic.ContainsKey(exiledData.ExileID))
                        {
                            exiledDic[exiledData.ExileID] = exiledData;
                        }else
                        {
                            exiledDic.Add(exiledData.ExileID, exiledData);
                        }

                        // GirlID is stored as int in the seat and cast back to uint for girlDic; a
                        // girl who is not cached is skipped, and only the seat records her.
                        if (girlDic.ContainsKey((uint)exiledData.GirlID))
                        {
                            GirlData girlData = girlDic[(uint)exiledData.GirlID];
                            girlData.Exiled = info.ExileTime;
                        }

                        // The success window opens before the exile view refreshes; the exile
                        // alert is cleaned up only when the exile view exists.
                        UI_GirlExiledSuccess.LoadSelf(exiledData.GirlID).ShowWindow();
                        
                        if (UI_GirlExiledView.GetInstance() != null)
                        {
                            UI_GirlExiledView.GetInstance().RefreshUI();
                            UI_GirlExiledAlert.Cleanup();
                        }
                    }
                    else if (reply.RetCode == 777)
                    {
                        // Code 777 and the generic failure each show a different localized HUD
                        // text; only the generic branch also logs the code.
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(973));
                    }
                    else
                    {
                        Debug.Log("ExileGirlReply:"+ reply.RetCode);
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(693));
                    }
                }
                break;
            // Recall frees the seat: the girl's Exiled becomes 0 and a new seat record with GirlID
            // 0 is written under the returned ExileID, which ExiledGirlCount then treats as empty.
            case NetworkConfig.RecallGirlReply:
                {
                    RecallGirlReply reply = (RecallGirlReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        UI_GirlRecall.LoadSelf((int)reply.GirlID).ShowWindow();
                        // Diamond is set to the balance the server reports rather than reduced
                        // locally, so the client total follows the server.
                        PropStatic.userInfo.Diamond = reply.Diamond;
                        if(girlDic.ContainsKey(reply.GirlID))
                        {
                            GirlData girl = girlDic[reply.GirlID];
                            girl.Exiled = 0;
                            girlDic[reply.GirlID] = girl;
                        }
                        // A fresh ExiledGirlData replaces the old seat object instead of editing
                        // it.
                        ExiledGirlData exiledData = new ExiledGirlData();
                        exiledData.ExileID = (int)reply.ExileID;
                        exiledData.GirlID = 0;
                        if (exiledDic.ContainsKey(exiledData.ExileID))
                        {
                            exiledDic[exiledData.ExileID] = exiledData;
                        }
                        else
                        {
                            exiledDic.Add(exiledData.ExileID, exiledData);
                        }
                        if (UI_GirlExiledView.GetInstance() != null)
                        {
                            UI_GirlExiledView.GetInstance().RefreshUI();
                        }
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }else if (reply.RetCode == 775) //钻石不够
                    {
                        string strMsg = TableManager.LangTable.GetLang(744);
                        string strOk = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                        string strCancle = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                        UIMessage.ShowTwo(0, strMsg, strOk, strCancle, (string btText) =>
                                                                      {
                                                                          UI_Charge.LoadSelf().ShowWindow();
                                                                          return true;
                                                                      }, (string bnText) =>
                                                                          {
                                                                              return true;
                                                                          });
                    }else if (reply.RetCode == 260) //被召回红颜原数据不存在
                    {
                        // Code 260 logs and shows a HUD text; any remaining code is only logged,
                        // with nothing shown to the player.
                        Debug.Log("红颜不存在");
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(695));
                    }else
                    {
                        Debug.Log("RecallGirlReply:" + reply.RetCode);
                    }
                }
                break;
            // A bought seat arrives empty, with GirlID 0, and the reply also carries the next
            // seat-add cost and the new diamond balance, both stored before the windows refresh.
            case NetworkConfig.AddGirlExileSeatReply:
                {
                    AddGirlExileSeatReply reply = (AddGirlExileSeatReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        ExiledGirlData exiledData = new ExiledGirlData();
                        exiledData.ExileID = (int)reply.ExileID;
                        exiledData.GirlID  = 0;
                        exiledAddCost = reply.AddCost;
                        if (exiledDic.ContainsKey(exiledData.ExileID))
                        {
                            exiledDic[exiledData.ExileID] = exiledData;
                        }
                        else
                        {
                            exiledDic.Add(exiledData.ExileID, exiledData);
                        }
                        PropStatic.userInfo.Diamond = reply.Diamond;
                        if (UI_GirlExiledView.GetInstance() != null)
                        {
                            // The exile view gets AddSeatRefresh here, not the RefreshUI used by
                            // the other exile replies.
                            UI_GirlExiledView.GetInstance().AddSeatRefresh();
                        }
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }else if (reply.RetCode == 775) //钻石不够
                    {
                        string strMsg = TableManager.LangTable.GetLang(744);
                        string strOk = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                        string strCancle = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                        UIMessage.ShowTwo(0, strMsg, strOk, strCancle, (string btText) =>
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
                        // Failures other than code 775 are only logged.
                        Debug.Log("AddGirlExileSeatReply ErrorCode: "+reply.RetCode);
                    }
                }
                break;
            // Stores the counters only on success, but opens UI_GirlListView whenever no instance
            // exists, whatever RetCode says; the notice trigger runs on the newly loaded window.
            // An existing window is not refreshed.
            case NetworkConfig.GetGirlOperationReply:
                {
                    GetGirlOperationReply replay = (GetGirlOperationReply) eventObj;
                    if (replay.RetCode == 0)
                    {
                        OperationColdingInfo info = replay.OperationInfo.Value;
                        TimesLimited = info.TimesLimited;
                        TimesAvailable = info.TimesAvailable;
                        AvailableTime = info.AvailableTime;
                    }
                    if (UI_GirlListView.GetInstance() == null)
                    {
                        UI_GirlListView.LoadSelf().ShowWindow();
                        UI_NoticeBoot.TriggerNotice(UI_GirlListView.GetInstance());
                    }
                }
                break;

            // Rebuilds the child caches from scratch: seat limit and seat-add cost are stored,
            // childrenDic and childList are cleared, and each child is added to both in reply
            // order. childTalkDic is not cleared, so a child keeps the talk line picked on its
            // first appearance across refreshes.
            case NetworkConfig.GetPlayerAllBabyChildReply:
                {
                    GetPlayerAllBabyChildReply replay = (GetPlayerAllBabyChildReply) eventObj;
                    if (replay.RetCode == 0)
                    {
                        ChildSeatLimit = replay.SeatLimit;
                        childAddCost = replay.AddCost;
                        childrenDic.Clear();
                        childList.Clear();
                        for (int i = 0; i < replay.ChildrenLength; i++)
                        {
                            BabyChildInfo child = replay.Children(i).Value;
                            ChildrenData childData = new ChildrenData();
                            childData.LevelLimit = child.LevelLimit;
                            childData.Level = child.Level;
                            childData.Exp = child.Exp;
                            ChildInfo info = child.Child.Value;
                            childData.ChildID = info.ChildID;
                            childData.GirlID = info.GirlID;
                            childData.Name = info.Name;
                            childData.Sex = info.Sex;
                            childData.Attack = info.Attack;
                            childData.Intelligence = info.Intelligence;
                            childData.Policy = info.Policy;
                            childData.Charm = info.Charm;
                            // attributes is the plain sum of the four stats: Attack 10,
                            // Intelligence 20, Policy 5 and Charm 15 give 50. TrainChild,
                            // GetProposal and UpdateAdultChild compute it the same way.
                            childData.attributes = info.Attack + info.Intelligence + info.Policy + info.Charm;
                            OperationColdingInfo operation = child.OperationInfo.Value;
                            childData.TimesLimited = operation.TimesLimited;
                            childData.TimesAvailable = operation.TimesAvailable;
                            childData.AvailableTime = operation.AvailableTime;

                            childData.Visit = child.Visit;
                            childData.LastVisit = child.LastVisit;
                            childrenDic[childData.ChildID] = childData;
                            childList.Add(childData);
                            if (!childTalkDic.ContainsKey(childData.ChildID))
                            {
                                // Unity's integer Random.Range excludes its upper bound, so this
                                // picks one of the three lang IDs 9926, 9927 or 9928.
                                int id = Random.Range(9926, 9929);
                                childTalkDic[childData.ChildID] = TableManager.LangTable.GetLang(id);
                            }
                        }

                        if (UI_ChildList.GetInstance() != null)
                        {
                            UI_ChildList.GetInstance().UpdateRefreshData(childList);
                        }

                        // UI_GuanJiaStudy is shown and refreshed whenever it exists, hidden or
                        // not, unlike the girl list refresh.
                        if (UI_GuanJiaStudy.GetInstance() != null)
                        {
                            UI_GuanJiaStudy.GetInstance().ShowWindow();
                            UI_GuanJiaStudy.GetInstance().RefreshUI();
                        }
                    }
                    else
                    {
                        // On failure the child list window is cleaned up and the existing child
                        // caches are left as they were.
                        UI_ChildList.Cleanup();
                        Debug.Log("ErrorCode: "+replay.RetCode);
                    }
                }
                break;

            // Stores the new seat limit, diamond balance and next seat-add cost, then
            // reinitialises UI_ChildList, which this case calls without a null check and so
            // expects to be open.
            case NetworkConfig.AddChildSeatReply:
                {
                    AddChildSeatReply reply = (AddChildSeatReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        ChildSeatLimit = reply.SeatLimit;
                        PropStatic.userInfo.Diamond = reply.Diamond;
                        childAddCost = reply.AddCost;
                        UI_ChildList.GetInstance().InitUI();
                        // Reports one added seat to the main task tracker; UIMain is refreshed
                        // afterwards because the diamond balance changed.
                        MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)MainTaskCond.SubChildrenNumberIncr, true, 1);
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }else if (reply.RetCode == 775) // 钻石不足
                    {
                        string strMsg = TableManager.LangTable.GetLang(744);
                        string strOk = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                        string strCancle = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                        UIMessage.ShowTwo(0, strMsg, strOk, strCancle, (string btText) =>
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
                        Debug.Log("ErrorCode: "+reply.RetCode);
                    }
                }
                break;
            //改名
            case NetworkConfig.ChangeChildNameReply:
                {
                    // Renames the child through childList; since the ChildrenData objects are
                    // shared, the childrenDic entry changes too when both came from the same
                    // refresh. Find returns null for an unknown ID and the result is used
                    // directly, so the child must be in childList.
                    ChangeChildNameReply reply = (ChangeChildNameReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        ChildrenData childData = childList.Find((children) =>
                                                                {
                                                                    return children.ChildID == reply.ChildID;
                                                                });
                        childData.Name = reply.ChildName;

                        PropStatic.userInfo.Diamond = reply.Diamond;
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }

                        // UpdateEnergy on UI_ChildList is called without a null check, as in the
                        // seat reply.
                        UI_ChildList.GetInstance().UpdateEnergy();
                    }else if (reply.RetCode == 775) //钻石不够
                    {
                        string strMsg = TableManager.LangTable.GetLang(744);
                        string strOk = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                        string strCancle = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                        UIMessage.ShowTwo(0, strMsg, strOk, strCancle, (string btText) =>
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
                        Debug.Log("ErrorCode: "+reply.RetCode);
                    }
                }
                break;

            //培训子女
            case NetworkConfig.TrainChildReply:
                {
                    TrainChildReply reply = (TrainChildReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        // Training replies carry only the trained children. Each one replaces its
                        // entry in the dictionary. In the list, a child is only swapped in where
                        // its ID is already present, so a child not in childList is not added to
                        // it. Visit and LastVisit are copied from the reply as well, so a
                        // replaced entry keeps its visit state.
                        for (int i = 0; i < reply.ChildrenLength; i++)
                        {
                            BabyChildInfo child = reply.Children(i).Value;
                            ChildrenData childData = new ChildrenData();
                            childData.LevelLimit = child.LevelLimit;
                            childData.Level = child.Level;
                            childData.Exp = child.Exp;
                            ChildInfo info = child.Child.Value;
                            childData.ChildID = info.ChildID;
                            childData.GirlID = info.GirlID;
                            childData.Name = info.Name;
                            childData.Sex = info.Sex;
                            childData.Attack = info.Attack;
                            childData.Intelligence = info.Intelligence;
                            childData.Policy = info.Policy;
                            childData.Charm = info.Charm;
                            childData.attributes = info.Attack + info.Intelligence + info.Policy + info.Charm;
                            OperationColdingInfo operation = child.OperationInfo.Value;
                            childData.TimesLimited = operation.TimesLimited;
                            childData.TimesAvailable = operation.TimesAvailable;
                            childData.AvailableTime = operation.AvailableTime;
                            childData.Visit = child.Visit;
                            childData.LastVisit = child.LastVisit;
                            childrenDic[childData.ChildID] = childData;
                            int index = childList.FindIndex((children) =>
                                                             {
                                                                return children.ChildID == childData.ChildID;
                                                             });
                            if (index != -1)
                            {
                                childList[index] = childData;
                            }
                        }

                        // When the reply carries player info, shared user info is refreshed first
                        // and shili is read afterwards, so achievement and main-task progress use
                        // the values from this reply. ulong.Parse needs GetShiLi to return plain
                        // digits.
                        if (reply.Player != null)
                        {
                            var player = reply.Player.Value;
                            PropStatic.UpdateUserInfo(ref player);
                            var shili = ulong.Parse(PropStatic.userInfo.GetShiLi());
                            AchievementTable.achievementRedNoti.AchievementChanged((int)AchievemtntCond.Shili, shili);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)MainTaskCond.SubRolePowerUpgrade, false, shili);
                        }

                        // Only MiracleState.GoldMiracle opens UI_ShenJi; the two fixed numbers are
                        // passed straight to RefreshUI.
                        if (reply.Miracle == (int) MiracleState.GoldMiracle)
                        {
                            //Show shen ji
                            UI_ShenJi.LoadSelf().RefreshUI(2204, 2224);
                        }

                        // UI_ChildList and UIMain are used here without null checks, so a training
                        // reply expects both windows to exist.
                        UI_ChildList.GetInstance().TrainChildRefresh(childList);
                        UIMain.GetInstance().RefreshUI();

                        // Daily-task and main-task progress are added after the UI refresh and
                        // only on success.
                        PropStatic.propCollection.DailyTaskChanged((int)DailyTaskCond.TrainOwnSon, TaskAddNum.DailyChild);

                        MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int) MainTaskCond.TrainOwnSon, true, MainTaskRedNoti.TrainChildNum);
                    }
                    else
                    {
                        Debug.Log("ErrorCode: "+reply.RetCode);
                    }
                }
                break;
            //还原子女培训次数
            case NetworkConfig.RecoveryChildOperationReply:
                {
                    RecoveryChildOperationReply reply = (RecoveryChildOperationReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        // Resets each listed child's TimesAvailable to its TimesLimited, e.g. 0 of
                        // 3 becomes 3 of 3. The lookup is in childList, so IDs not found there are
                        // skipped; childrenDic sees the change through the shared objects.
                        for (int i = 0; i < reply.ChildrenLength; i++)
                        {
                            ulong childrenid = reply.Children(i);
                            int index = childList.FindIndex((children) =>
                                                             {
                                                                return children.ChildID == childrenid;
                                                             });
                            if (index != -1)
                            {
                                childList[index].TimesAvailable = childList[index].TimesLimited;
                            }
                        }
                        // The item count is set to the value in the reply, then the main-line
                        // state is requested again from the server.
                        ItemInfo itemLeft = reply.Item.Value;
                        PropStatic.propItem.SetItemCount(ref itemLeft);
                        if (UI_ChildList.GetInstance() != null)
                        {
                            UI_ChildList.GetInstance().UpdateEnergy();
                        }

                        AG_TcpManager.Singleton.SendGetMainLine();
                    }else if (reply.RetCode == 774) //道具不足
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_ItemNone));
                    }
                    else
                    {
                        Debug.Log("RecoveryChildOperationReply ErrorCode: "+reply.RetCode);
                    }
                }
                break;
            //子女参加科举考试
            case NetworkConfig.TestChildReply:
                {
                    // Moves a child that passed into adultChildDic under its ChildId and removes
                    // it from childList; its childrenDic entry stays until the next full child
                    // refresh clears it.
                    GameServer_Player_Messages.TestChildReply reply = (GameServer_Player_Messages.TestChildReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        AdultChildInfo adultChild = reply.Child.Value;
                        ChildAdultData adultData = UpdateAdultChild(adultChild);
                        adultChildDic.Add(adultData.ChildId, adultData);
                        int index = childList.FindIndex((cdata) =>
                                                         {
                        return cdata.ChildID == adultData.ChildId;
                                                         });
                        if (index != -1)
                        {
                            childList.RemoveAt(index);
                        }
                        if (UI_ChildList.GetInstance() != null)
                        {
                            UI_ChildList.GetInstance().UpdateRefreshData(childList);
                        }
                        // The result alert receives the new adult data built by UpdateAdultChild
                        // from the reply.
                        UI_ChidExaminationAlert.LoadSelf(adultData).ShowWindow();
                    }
                    else
                    {
                        Debug.Log("ErrorCode: "+reply.RetCode);
                    }
                }
                break;
            //获取自己家里子女
            case NetworkConfig.GetPlayerAllAdultChildReply:
                {
                    // Rebuilds adultChildDic from scratch. With at least one adult child it
                    // requests wedding notices, whose reply lands in the GetWeddingNotifyReply
                    // case, and re-sorts an open marriage view; with none it closes the marriage
                    // view and shows a HUD text.
                    GetPlayerAllAdultChildReply reply = (GetPlayerAllAdultChildReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        adultChildDic.Clear();
                        for (int i = 0; i < reply.ChildrenLength; i++)
                        {
                            AdultChildInfo adultInfo = reply.Children(i).Value;
                            ChildAdultData td = UpdateAdultChild(adultInfo);
                            adultChildDic.Add(td.ChildId, td);
                        }
                        if (adultChildDic.Count > 0)
                        {
                            AG_TcpManager.Singleton.SendGetWeddingNotify();
                            if (UI_MarriageView.GetInstance() != null)
                            {
                                UI_MarriageView.GetInstance().ChildListSort();
                            }
                        }
                        else
                        {
                            UI_MarriageView.Cleanup();
                            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(696));
                        }
                    }
                    else
                    {
                        Debug.Log("ErrorCode: "+reply.RetCode);
                        // A failed reply also closes the marriage view but leaves adultChildDic as
                        // it was.
                        UI_MarriageView.Cleanup();
                    }
                }
                break;
            //提亲列表
            case NetworkConfig.GetProposalReply:
                {
                    // Replaces propsalChildList with the offers in the reply, each carrying the
                    // father, the validity time and a copy of the child's stats.
                    GetProposalReply reply = (GetProposalReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        propsalChildList.Clear();
                        for (int i = 0; i < reply.OtherChildrenLength; i++)
                        {
                            ProposalChildInfo info = reply.OtherChildren(i).Value;
                            ChildPropsalData data = new ChildPropsalData();
                            data.FatherID = info.FatherID;
                            data.FatherName = info.FatherName;
                            data.ValidTime  = info.ValidTime;
                            ChildInfo child = info.Child.Value;
                            data.ChildId = child.ChildID;
                            data.Child.ChildID = child.ChildID;
                            data.Child.GirlID = child.GirlID;
                            data.Child.Name = child.Name;
                            data.Child.Sex = child.Sex;
                            data.Child.Attack = child.Attack;
                            data.Child.Intelligence = child.Intelligence;
                            data.Child.Policy = child.Policy;
                            data.Child.Charm = child.Charm;
                            data.Child.attributes = child.Attack + child.Intelligence + child.Policy + child.Charm;
                            propsalChildList.Add(data);
                        }
                        // Each of the two marriage alerts that currently exists is refreshed.
                        if (UI_MarRecruitListAlert.GetInstance() != null)
                        {
                            UI_MarRecruitListAlert.GetInstance().RefreshUI();
                        }

                        if (UI_MarRequestListAlert.GetInstance() != null)
                        {
                            UI_MarRequestListAlert.GetInstance().RefreshUI();
                        }
                    }else
                    {
                        Debug.Log("ErrorCode: "+reply.RetCode);
                    }
                }
                break;
            //子女提亲
            case NetworkConfig.ProposalRequestReply:
                {
                    // The item count from the reply is applied first; the adult child's new state
                    // then replaces the cached entry only if that ChildID is already in
                    // adultChildDic, so an unknown child is not added.
                    ProposalRequestReply reply = (ProposalRequestReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        ItemInfo itemInfo = reply.Item.Value;
                        PropStatic.propItem.SetItemCount(ref itemInfo);
                        AdultChildInfo adultInfo = reply.Child.Value;
                        ChildAdultData td = UpdateAdultChild(adultInfo);
                        ChildInfo info = adultInfo.Child.Value;
                        if (adultChildDic.ContainsKey(info.ChildID))
                        {
                            adultChildDic[td.ChildId] = td;
                        }
                        if (UI_MarriageView.GetInstance() != null) 
                        {
                            UI_MarriageView.GetInstance().ChildListSort();
                        }
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(697));
                        // The propose alert closes on success and on the generic failure, but
                        // stays open for codes 257 and 775.
                        UI_MarProposeAlert.Cleanup();

                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }else if (reply.RetCode == 257)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(698));
                    }else if (reply.RetCode == 775) //钻石不足
                    {
                        string strMsg = TableManager.LangTable.GetLang(744);
                        string strOk = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                        string strCancle = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                        UIMessage.ShowTwo(0, strMsg, strOk, strCancle, (string btText) =>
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
                        Debug.Log("ErrorCode: "+reply.RetCode);
                        UI_MarProposeAlert.Cleanup();
                    }
                }
                break;
            //提亲求婚拒绝
            case NetworkConfig.ProposalRejectReply:
                {
                    ProposalRejectReply reply = (ProposalRejectReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        if (UI_MarRequestListAlert.GetInstance() != null)
                        {
                            UI_MarRequestListAlert.GetInstance().RejectReply(0);
                        }
                    }
                    else
                    {
                        Debug.Log("ErrorCode: "+reply.RetCode);
                    }
                }
                break;
            //提亲求婚同意
            case NetworkConfig.ProposalApproveReply:
                {
                    // Applies the remaining item count and player info before anything else, then
                    // gathers the reward items into a list that the open marriage alerts receive.
                    ProposalApproveReply reply = (ProposalApproveReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        ItemInfo itemLeft = reply.ItemLeft.Value;
                        PropStatic.propItem.SetItemCount(ref itemLeft);
                        PlayerInfo playerInfo = reply.Player.Value;
                        PropStatic.UpdateUserInfo(ref playerInfo);
                        List<ItemInfo> itemList = new List<ItemInfo>();
                        for (int i = 0; i < reply.ItemRewardLength; i++)
                        {
                            ItemInfo item = reply.ItemReward(i).Value;
                            itemList.Add(item);
                        }
                        #region 成就
                        AchievementTable.achievementRedNoti.AchievementChanged((int)AchievemtntCond.Marriage, 1);
                        MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)MainTaskCond.CompleteMarriageNumber, true, 1);
                        // Read after UpdateUserInfo, so the power value sent to achievements and
                        // main tasks reflects the player info from this reply.
                        var shili = ulong.Parse(PropStatic.userInfo.GetShiLi());
                        AchievementTable.achievementRedNoti.AchievementChanged((int)AchievemtntCond.Shili, shili);
                        MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)MainTaskCond.SubRolePowerUpgrade, false, shili);
                        #endregion

                        AdultChildInfo adultInfo = reply.Child.Value;
                        ChildAdultData td = UpdateAdultChild(adultInfo);
                        ChildInfo info = adultInfo.Child.Value;
                        // Same replace-if-present rule as the proposal request: a child not in
                        // adultChildDic is not added.
                        if (adultChildDic.ContainsKey(info.ChildID))
                        {
                            adultChildDic[td.ChildId] = td;
                        }

                        if (UI_MarriageView.GetInstance() != null)
                        {
                            UI_MarriageView.GetInstance().ChildListSort();
                        }

                        if (UI_MarRecruitListAlert.GetInstance() != null)
                        {
                            UI_MarRecruitListAlert.GetInstance().MarriageSuccess(itemList);
                        }

                        if (UI_MarRequestListAlert.GetInstance() != null)
                        {
                            UI_MarRequestListAlert.GetInstance().MarriageSuccess(itemList);
                        }

                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }else if (reply.RetCode == 1283)
                    {
                        // Code 1283 shows a HUD text; other codes are only logged.
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(885));
                    }else
                    {
                        Debug.Log("ErrorCode: "+reply.RetCode);
                    }
                }
                break;
            //获取自己家子女成婚通知
            case NetworkConfig.GetWeddingNotifyReply:
                {
                    // Acts only when the reply lists at least one wedding. The marriage
                    // achievement gets the whole count at once, e.g. three notices add 3, and each
                    // wedded child's cached entry is replaced if present before the weddings are
                    // shown one after another.
                    GetWeddingNotifyReply reply = (GetWeddingNotifyReply) eventObj;
                    if (reply.RetCode == 0)
                    {
                        if (reply.InfoLength > 0)
                        {
                            // Player info is optional here; HasValue is checked before reading it
                            // and updating shili.
                            if (reply.Player.HasValue)
                            {
                                var player = reply.Player.Value;
                                PropStatic.UpdateUserInfo(ref player);
                                var shili = ulong.Parse(PropStatic.userInfo.GetShiLi());
                                AchievementTable.achievementRedNoti.AchievementChanged((int)AchievemtntCond.Shili, shili);
                            }

                            AchievementTable.achievementRedNoti.AchievementChanged((int)AchievemtntCond.Marriage, (ulong)reply.InfoLength);
                            AG_TcpManager.Singleton.SendGetMainLine();
                            List<WeddingInfo> wedList = new List<WeddingInfo>();
                            for (int i = 0; i < reply.InfoLength; i++)
                            {
                                WeddingInfo weddingInfo = reply.Info(i).Value;
                                AdultChildInfo adultInfo = weddingInfo.Children.Value;
                                ChildAdultData user    = UpdateAdultChild(adultInfo);
                                if (adultChildDic.ContainsKey(user.ChildId))
                                {
                                    adultChildDic[user.ChildId] = user;
                                }
                                wedList.Add(weddingInfo);
                            }
                            if (wedList.Count > 0)
                            {
                                // Starts the chained wedding pop-ups at the first entry;
                                // ShowWeddingView shows the rest.
                                ShowWeddingView(0,wedList);
                            }

                            if (UIMain.GetInstance() != null)
                            {
                                UIMain.GetInstance().RefreshUI();
                            }
                        }
                    }else
                    {
                        Debug.Log("GetWeddingNotifyReply ErrorCode: "+reply.RetCode);
                    }
                }
                break;
            case NetworkConfig.CancelProposalRequestReply://取消求婚
                {
                    // Gives back the returned item with AddItemCount, which adds the amount to the
                    // current count instead of setting it, then shows a one-button message built
                    // from the item's localized name and amount.
                    GameServer_Player_Messages.CancelProposalRequestReply reply = (GameServer_Player_Messages.CancelProposalRequestReply)eventObj;
                    if (reply.RetCode == 0)
                    {
                        ItemInfo itemReturn = reply.ItemReturn.Value;
                        PropStatic.propItem.AddItemCount(ref itemReturn);
                        // MyItemForId looks up the returned item's config to get its name key.
                        ItemConfig itemConfig = TableManager.ItemTable.MyItemForId((int)itemReturn.ItemID);

                        string itamName  = TableManager.LangTable.GetLang(itemConfig.Name);
                        string itemString = TableManager.LangTable.GetLang(700,new object[]{itamName,itemReturn.ItemAmount});

                        string btConfig = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                        UIMessage.ShowOne(itemString, btConfig);

                        AdultChildInfo adultInfo = reply.Child.Value;
                        ChildAdultData adultData = UpdateAdultChild(adultInfo);
                        if (adultChildDic.ContainsKey(adultData.ChildId))
                        {
                            adultChildDic[adultData.ChildId] = adultData;
                        }

                        if (UI_MarriageView.GetInstance() != null)
                        {
                            UI_MarriageView.GetInstance().ChildListSort();
                        }

                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }else
                    {
                        Debug.Log("ErrorCode: "+reply.RetCode);
                    }
                }
                break;
            case NetworkConfig.GetVisitOperationReply:
                {
                    // Stores the luck value and the three luck-raising costs, read from
                    // IncreaseLuckCost at indexes 0, 1 and 2 into UpSilver, UpFood and UpDiamond,
                    // plus the visit operation counters.
                    GetVisitOperationReply reply = (GetVisitOperationReply)eventObj;
                    if (reply.RetCode == 0)
                    {
                        visitOperation.Luck = reply.Luck;
                        visitOperation.UpSilver = reply.IncreaseLuckCost(0);
                        visitOperation.UpFood = reply.IncreaseLuckCost(1);
                        visitOperation.UpDiamond = reply.IncreaseLuckCost(2);
                        visitOperation.OperationInfo = reply.OperationInfo.Value;

                        if (UI_VisitView.GetInstance() != null)
                        {
                            UI_VisitView.GetInstance().RefreshUI();
                        }

                        if (UI_AddLuckAlert.GetInstance() != null)
                        {
                            UI_AddLuckAlert.GetInstance().RefreshUI();
                        }
                    }else
                    {
                        Debug.Log("GetVisitOperationReply ErrorCode: "+reply.RetCode);
                        // A failed reply closes UI_VisitView.
                        UI_VisitView.Cleanup();
                    }
                }
                break;
            case NetworkConfig.IncreaseVisitLuckReply:
                {
                    // Same luck and cost update as above, without the operation counters, plus the
                    // new count of the item from the reply; codes 512 and 769 each show their own
                    // HUD text.
                    IncreaseVisitLuckReply reply = (IncreaseVisitLuckReply)eventObj;
                    if (reply.RetCode == 0)
                    {
                        visitOperation.Luck = reply.Luck;
                        visitOperation.UpSilver = reply.IncreaseLuckCost(0);
                        visitOperation.UpFood = reply.IncreaseLuckCost(1);
                        visitOperation.UpDiamond = reply.IncreaseLuckCost(2);
                        ItemInfo item = reply.Item.Value;
                        PropStatic.propItem.SetItemCount(ref item);

                        if (UI_VisitView.GetInstance() != null)
                        {
                            UI_VisitView.GetInstance().RefreshUI();
                        }
                        if (UI_AddLuckAlert.GetInstance() != null)
                        {
                            UI_AddLuckAlert.GetInstance().RefreshUI();
                        }
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }
                    else if (reply.RetCode == 512) //道具不足
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(701));
                    }else if (reply.RetCode == 769) //钻石不足
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(879));
                    }else
                    {
                        Debug.Log("IncreaseVisitLuckReply ErrorCode: " + reply.RetCode);
                    }
                }
                break;
            case NetworkConfig.VisitGirlReply:
                {
                    VisitGirlReply reply = (VisitGirlReply)eventObj;
                    // The waiting indicator is hidden before RetCode is checked, so it closes on
                    // failure too.
                    UICWaiting.HideWaiting();
                    if (reply.RetCode == 0)
                    {
                        // Type 0 counts one visit. Any other type counts
                        // visitOperation.OperationInfo.TimesAvailable as read before OperationInfo
                        // is replaced from this reply below, e.g. with 5 visits left before a
                        // batch visit, 5 is added to the daily task, achievement and main task.
                        ushort visitType = reply.Type;
                        if (visitType == 0)
                        {
                            PropStatic.propCollection.DailyTaskChanged((int)DailyTaskCond.OneselfVisit, 1);
                            AchievementTable.achievementRedNoti.AchievementChanged((int)AchievemtntCond.Visit, 1);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)MainTaskCond.ClickVisitNumber, true, 1);
                        }
                        else
                        {
                            PropStatic.propCollection.DailyTaskChanged((int)DailyTaskCond.OneselfVisit, visitOperation.OperationInfo.TimesAvailable);
                            AchievementTable.achievementRedNoti.AchievementChanged((int)AchievemtntCond.Visit, visitOperation.OperationInfo.TimesAvailable);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)MainTaskCond.ClickVisitNumber, true, visitOperation.OperationInfo.TimesAvailable);
                        }
                        //事件是否执行
                        visitOperation.Luck = reply.Luck;
                        visitOperation.UpSilver = reply.IncreaseLuckCost;
                        visitOperation.UpFood = reply.IncreaseLuckCost;
                        // The three ResourceLeft values are the player's remaining Money, Food and
                        // Soldier totals and replace the cached ones.
                        PropStatic.userInfo.Money = reply.ResourceLeft(0);
                        PropStatic.userInfo.Food = reply.ResourceLeft(1);
                        PropStatic.userInfo.Soldier = reply.ResourceLeft(2);
                        visitOperation.OperationInfo = reply.OperationInfo.Value;

                        if (UI_VisitView.GetInstance() != null) {
                            UI_VisitView.GetInstance().RefreshUI();

                        }


                          // eventID=0,表示没有事件
                        if (reply.EventLength > 1)
                        {
                            //有多个事件
                            List<VistitEventData > childList = new List<VistitEventData>();
                            // With more than one event, each event that has a visit config is
                            // filed by NpcType: 0 goes into the local childList, which hides the
                            // field of that name in this block, and any other type into grilList.
                            // Alertlist collects a line for each no-event entry and each item
                            // reward.
                            List<VistitEventData> grilList = new List<VistitEventData>(); List<string> Alertlist = new List<string>();
                            for (int t = 0; t < reply.EventLength; t++)
                            {
                                GameServer_Player_Messages.VistitEvent Info = reply.Event(t).Value;
                                VistitEventData data = new VistitEventData();
                                data.EventID =Info.EventID;
                                // An event ID of 0 adds the no-event text and skips the rest of
                                // the loop body, so it never reaches either list.
                                if (data.EventID == 0)
                                {
                                    Alertlist.Add(TableManager.LangTable.GetLang(972));
                                    continue;
                                }
                                if(Info.Item !=null)
                                {
                                    GameServer_Player_Messages.ItemInfo Item = Info.Item.Value;
                                    data.ItemID = Item.ItemID;
                                    data.ItemAmount  = Item.ItemAmount;
                                    // ItemDic is indexed directly, and the line reads name, a
                                    // space, a plus sign and the amount, e.g. a name X with amount
                                    // 3 gives "X +3".
                                    ItemConfig config = TableManager.ItemTable.ItemDic[(int)Item.ItemID];
                                    string strName = string.Format("{0} +{1}", TableManager.LangTable.GetLang(config.Name), Item.ItemAmount);
                                    Alertlist.Add(strName);
                                }
                                data.GirlID  = Info.GirlID;
                                data.Attract =Info.Attract;
                                data.Intimacy = Info.Intimacy;

                                if (TableManager.BuildingVisitTable.visitDic.ContainsKey((int)data.EventID))
                                {
                                    BuildingVisitConfig bconfig = TableManager.BuildingVisitTable.visitDic[(int)data.EventID];
                                    if (bconfig.NpcType == 0)
                                    {
                                        childList.Add(data);
                                    }
                                    else
                                    {
                                        grilList.Add(data);
                                    }
                                }
                            }
                            // Girl encounters are shown one after another from index 0 through
                            // showEncounter.
                            if (grilList.Count > 0)
                            {
                                int index = 0;
                                showEncounter(index, grilList);
                            }
                           // The item alert is opened right after the first encounter is started,
                           // not after the chain ends.
                           UI_EncounterItemAlert.LoadSelf().ShowText(Alertlist);

                        }else {
                            // Otherwise only Event(0) is read; its item is stored on the data but
                            // no item line is shown here.
                            GameServer_Player_Messages.VistitEvent Info = reply.Event(0).Value;
                            VistitEventData data = new VistitEventData();

                            data.EventID  = Info.EventID;
                            if (Info.Item!=null)
                            {
                                GameServer_Player_Messages.ItemInfo Item = Info.Item.Value;
                                data.ItemID  = Item.ItemID;
                                data.ItemAmount = Item.ItemAmount;
                            }

                            data.GirlID = Info.GirlID;
                            data.Attract = Info.Attract;
                            data.Intimacy = Info.Intimacy;
                            //NPC类型 NpcType
                            if (TableManager.BuildingVisitTable.visitDic.ContainsKey((int)data.EventID))
                            {
                                
                                // When the event has a visit config, its building config is looked
                                // up and handed with the event data to UI_VisitView, which plays
                                // its animation; the view is used without a null check here and
                                // the building must be present in buildingDic.
                                BuildingVisitConfig bconfig = TableManager.BuildingVisitTable.visitDic[(int)data.EventID];

                                BuildingConfig building = TableManager.BuildingTable.buildingDic[bconfig.BuildingID];
                                
                                UI_VisitView.GetInstance().enventData = data;
                                UI_VisitView.GetInstance().buildingConf = building;
                                UI_VisitView.GetInstance().PlayAnimation();
                                
                            }
                            else
                            {
                                // An event without a visit config shows the empty encounter alert.
                                UI_EncounterAlert.AlertShowNUll(null);
                            }
                        }

                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                    }
                    else if (reply.RetCode == 512) //访问次数不够
                    {
                        // Code 512 shows a HUD text; other codes are only logged.
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(703));
                    }
                    else
                    {
                        Debug.Log("VisitGirlReply ErrorCode: " + reply.RetCode);
                    }
                }
                break;
            case NetworkConfig.RecoveryVisitOperationReply:
                {
                    RecoveryVisitOperationReply reply = (RecoveryVisitOperationReply)eventObj;
                    if (reply.RetCode == 0)
                    {
                        // Replaces the visit counters and applies the item count from the reply,
                        // then requests the main-line state again; code 775 opens the same charge
                        // dialog used elsewhere.
                        visitOperation.OperationInfo = reply.OperationInfo.Value;
                        ItemInfo item = reply.Item.Value;
                        PropStatic.propItem.SetItemCount(ref item);

                        if (UI_VisitView.GetInstance() != null)
                        {
                            UI_VisitView.GetInstance().RefreshUI();
                        }

                        AG_TcpManager.Singleton.SendGetMainLine();
                    }else if (reply.RetCode == 775) //钻石不足
                    {
                        string strMsg = TableManager.LangTable.GetLang(744);
                        string strOk = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                        string strCancle = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                        UIMessage.ShowTwo(0, strMsg, strOk, strCancle, (string btText) =>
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
                        Debug.Log("RecoveryVisitOperationReply ErrorCode: " + reply.RetCode);
                    }
                }
                break;
            //亲家列表
            case NetworkConfig.RelationGetListReply:
                {
                    RelationGetListReply replay = (RelationGetListReply) eventObj;
                    if (replay.RetCode == 0)
                    {
                        //清除已离开的亲家
                        foreach(var item in relationNoQinJia)
                        {
                            // Mark-and-sweep over relationNoQinJia: every entry is tagged 1 here,
                            // entries seen again in the reply are reset to 0, and the reverse loop
                            // below removes what stayed tagged. relationQinJia gets no sweep, so
                            // its entries are only updated or added. RelationData is a class,
                            // since the foreach variable is written.
                            item.DeleteTag = 1; //要删除的项目打标
                        }
                        for (int i=0;i<replay.RelationLength;++i)
                        {
                            RelationInfo info = replay.Relation(i).Value;
                            //亲家到访中
                            if (info.WeddedTime >= 10)
                            {
                                // Relations with WeddedTime of at least 10 go to relationQinJia
                                // and the rest to relationNoQinJia, matched by PlayerID. A
                                // PlayerID listed with WeddedTime 4 on one refresh and 12 on the
                                // next is added to relationQinJia, while its old relationNoQinJia
                                // entry keeps tag 1 and is swept.
                                bool isExit = false;
                                //找到亲家，修改
                                foreach(var item in relationQinJia)
                                {
                                    if(item.PlayerID == info.PlayerID)
                                    {
                                        item.PlayerID = info.PlayerID;
                                        item.Nickname = info.Nickname;
                                        item.WeddedTime = info.WeddedTime;
                                        item.RelationValue = info.RelationValue;
                                        item.VisitChildID = info.VisitChildID;
                                        item.VisitStatus = info.VisitStatus; 
                                        item.ValidTime = info.ValidTime;
                                        item.Attack = info.Attack;
                                        item.Intelligence = info.Intelligence;
                                        item.Policy = info.Policy;
                                        item.Charm = info.Charm;
                                        isExit = true;
                                        break;
                                    }
                                }
                                //没有找到，添加
                                if (!isExit)
                                {
                                    RelationData data = new RelationData();
                                    data.PlayerID = info.PlayerID;
                                    data.Nickname = info.Nickname;
                                    data.WeddedTime = info.WeddedTime;
                                    data.RelationValue = info.RelationValue;
                                    data.VisitChildID = info.VisitChildID;
                                    data.VisitStatus = info.VisitStatus;
                                    data.ValidTime = info.ValidTime;
                                    data.Attack = info.Attack;
                                    data.Intelligence = info.Intelligence;
                                    data.Policy = info.Policy;
                                    data.Charm = info.Charm;
                                    relationQinJia.Add(data);
                                }
                            }
                            //亲家未到访
                            else 
                            {
                                bool isExit = false;
                                foreach(var item in relationNoQinJia)
                                {
                                    if(item.PlayerID == info.PlayerID)
                                    {
                                        item.PlayerID = info.PlayerID;
                                        item.Nickname = info.Nickname;
                                        item.WeddedTime = info.WeddedTime;
                                        item.RelationValue = info.RelationValue;
                                        item.VisitChildID = info.VisitChildID;
                                        item.VisitStatus = info.VisitStatus; 
                                        item.ValidTime = info.ValidTime;
                                        item.Attack = info.Attack;
                                        item.Intelligence = info.Intelligence;
                                        item.Policy = info.Policy;
                                        item.Charm = info.Charm;
                                        item.DeleteTag = 0; //不删除
                                        isExit = true;
                                        break;
                                    }
                                }
                                //没有找到，添加
                                if (!isExit)
                                {
                                    RelationData data = new RelationData();
                                    data.PlayerID = info.PlayerID;
                                    data.Nickname = info.Nickname;
                                    data.WeddedTime = info.WeddedTime;
                                    data.RelationValue = info.RelationValue;
                                    data.VisitChildID = info.VisitChildID;
                                    data.VisitStatus = info.VisitStatus;
                                    data.ValidTime = info.ValidTime;
                                    data.Attack = info.Attack;
                                    data.Intelligence = info.Intelligence;
                                    data.Policy = info.Policy;
                                    data.Charm = info.Charm;
                                    data.DeleteTag = 0; //不删除
                                    relationNoQinJia.Add(data);
                                }
                            } 
                        }
                        // Iterates from the end so RemoveAt shifts only elements already checked;
                        // e.g. tags 1, 0, 1 remove index 2 and then index 0, leaving the middle
                        // entry.
                        for(int i=relationNoQinJia.Count-1;i>=0;--i)
                        {
                            //删除打标的数据
                            if (relationNoQinJia[i].DeleteTag == 1)
                            {
                                relationNoQinJia.RemoveAt(i);
                            }
                        }
                            
                        
                        //刷新界面
                        if (UI_GuanJiaMain.GetInstance() != null) {
                            // An existing but hidden UI_GuanJiaMain is shown before its relation
                            // display updates; if it has a current relation, that player's info is
                            // requested again.
                            if (!UI_GuanJiaMain.GetInstance().IsVisiable())
                            {
                                UI_GuanJiaMain.GetInstance().ShowWindow();
                            }
                            UI_GuanJiaMain.GetInstance().UpdateQingJia();
                            RelationData mRelation = UI_GuanJiaMain.GetInstance().mCurRelation;
                            if(mRelation != null)
                            {
                                AG_TcpManager.Singleton.SendGetPlayerInfo(mRelation.PlayerID);
                            }
                        }
                        // The player's own info is requested on each successful list reply, even
                        // when UI_GuanJiaMain does not exist. A failed reply changes nothing and
                        // logs nothing.
                        AG_TcpManager.Singleton.SendGetPlayerInfo(PropStatic.userInfo.PlayerID);
                    }
                }
                break;
            //查询来访
            case NetworkConfig.RelationGetVisitListReply:
                {
                    RelationGetVisitListReply replay = (RelationGetVisitListReply)eventObj;
                    if (replay.RetCode == 0)
                    {
                        // relationVisits is rebuilt from scratch on success; an existing
                        // UI_GuanJiaLaiFang is shown if hidden and then refreshed.
                        relationVisits.Clear();
                        for(int i=0;i<replay.VisitLength;++i)
                        {
                            ChildVisitInfo visit = replay.Visit(i).Value;
                            ChildVisitData data = new ChildVisitData();
                            data.PlayerID = visit.PlayerID;
                            data.Nickname = visit.Nickname;
                            data.ChildID = visit.ChildID;
                            data.ChildName = visit.ChildName;
                            data.Attrib = visit.Attrib;
                            data.VaildTime = visit.VaildTime;
                            data.LevelLimit = visit.LevelLimit;
                            data.Level = visit.Level;
                            data.Sex = visit.Sex;
                            relationVisits.Add(data);
                        }
                        if (UI_GuanJiaLaiFang.GetInstance() != null) {
                            if (!UI_GuanJiaLaiFang.GetInstance().IsVisiable())
                            {
                                UI_GuanJiaLaiFang.GetInstance().ShowWindow();
                            }
                            UI_GuanJiaLaiFang.GetInstance().RefreshUI();
                        }
                    }else {
                        Debug.LogError("RelationGetVisitListReply ErrorCode: " + replay.RetCode);
                    }
                }
                break;
            //派女儿打听
            case NetworkConfig.RelationChildVisitReply:
                {
                    RelationChildVisitReply replay = (RelationChildVisitReply)eventObj;
                    if (replay.RetCode == 0 )
                    {
                        // Applies the remaining item count, opens UI_GuanJiaStudyGo, then requests
                        // the baby children and the relation list so both caches are rebuilt by
                        // their own reply cases above.
                        ItemInfo item = replay.ItemLeft.Value;
                        PropStatic.propItem.SetItemCount(ref item);
                        UI_GuanJiaStudyGo.LoadSelf().ShowWindow();
                        AG_TcpManager.Singleton.SendGetPlayerAllBabyChild();
                        AG_TcpManager.Singleton.SendRelationGetList();
                    }else {
                        Debug.LogError("RelationChildVisitReply ErrorCode: " + replay.RetCode);
                    }
                }
                break;
            //拒绝访问（来访联姻 亲家招待）
            case NetworkConfig.RelationChildRejectReply:
                {
                    RelationChildRejectReply replay = (RelationChildRejectReply)eventObj;
                    if (replay.RetCode == 0 )
                    {
                        //全拒绝
                        if (replay.PlayerID == 0)
                        {
                            relationVisits.Clear();
                        }
                        //指定拒绝
                        else {
                            // Removes only the first visit from that PlayerID; the break also
                            // means no index is skipped after RemoveAt shifts the list. A PlayerID
                            // not in the list leaves it unchanged.
                            for (int i=0;i<relationVisits.Count;++i)
                            {
                                if(relationVisits[i].PlayerID == replay.PlayerID)
                                {
                                    relationVisits.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                        //刷新界面
                        if (UI_GuanJiaLaiFang.GetInstance() != null) {
                            UI_GuanJiaLaiFang.GetInstance().RefreshUI();
                        }
                    }else {
                        Debug.LogError("RelationChildRejectReply ErrorCode: " + replay.RetCode);
                    }
                }
                break;
            //同意访问（招待亲家）
            case NetworkConfig.RelationChildApproveReply:
                {
                    RelationChildApproveReply replay = (RelationChildApproveReply)eventObj;
                    if (replay.RetCode == 0 )
                    {
                        // LoadSelf opens the window before GetInstance is used to pass the reply
                        // by ref; the visit list is then requested so relationVisits is rebuilt by
                        // the RelationGetVisitListReply case.
                        UI_GuanJiaAttrsUp.LoadSelf().ShowWindow();
                        UI_GuanJiaAttrsUp.GetInstance().RefreshGirlUI(ref replay);
                        AG_TcpManager.Singleton.SendRelationGetVisitList();
                    }else {
                        Debug.LogError("RelationChildApproveReply ErrorCode: " + replay.RetCode);
                    }
                }
                break;
            //撤销访问（来访联姻）
            case NetworkConfig.RelationChildCancelReply:
                {
                    RelationChildCancelReply replay = (RelationChildCancelReply)eventObj;
                    if (replay.RetCode == 0 )
                    {
                        //提示
                        ItemInfo item = replay.Item.Value;
                        // AddItemCount adds the returned item to the current count, a system
                        // prompt shows the item and amount, and the relation list is requested
                        // again.
                        PropStatic.propItem.AddItemCount(ref item);
                        HUDTextManager.Instance.AddSystemPrompt_Item((int)item.ItemID, (int)item.ItemAmount);
                        AG_TcpManager.Singleton.SendRelationGetList();
                    }else {
                        Debug.LogError("RelationChildCancelReply ErrorCode: " + replay.RetCode);
                    }
                }
                break;
            case NetworkConfig.RelationGetMailListReply:
                {
                    RelationGetMailListReply replay = (RelationGetMailListReply)eventObj;
                    if (replay.RetCode == 0 )
                    {
                        // relationMails is rebuilt from scratch; an existing UI_GuanJiaShuXinList
                        // is shown if hidden and then refreshed.
                        relationMails.Clear();
                        for(int i=0;i<replay.MailLength;++i)
                        {
                            RelationMailInfo info = replay.Mail(i).Value;
                            RelationMailData data = new RelationMailData();
                            data.RelationMailID = info.RelationMailID;
                            data.PlayerID = info.PlayerID;
                            data.Content = info.Content;
                            data.MailTime = info.MailTime;
                            data.Processed = info.Processed;
                            relationMails.Add(data);
                        }
                        if (UI_GuanJiaShuXinList.GetInstance() != null) {
                            if (!UI_GuanJiaShuXinList.GetInstance().IsVisiable())
                            {
                                UI_GuanJiaShuXinList.GetInstance().ShowWindow();
                            }
                            UI_GuanJiaShuXinList.GetInstance().RefreshUI();
                        }
                    }else {
                        Debug.LogError("RelationGetMailListReply ErrorCode: " + replay.RetCode);
                    }
                }
                break;
            //发送邮件
            case NetworkConfig.RelationSendMailReply:
                {
                    RelationSendMailReply replay = (RelationSendMailReply)eventObj;
                    if (replay.RetCode == 0 )
                    {
                        // The mail list is requested again for the relation currently selected in
                        // UI_GuanJiaMain, so that window must exist with a relation selected when
                        // this reply arrives.
                        RelationData relation = UI_GuanJiaMain.GetInstance().GetCurRelation();
                        AG_TcpManager.Singleton.SendRelationGetMailList(relation.PlayerID);
                        HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(779));
                    }else {
                        Debug.LogError("RelationSendMailReply ErrorCode: " + replay.RetCode);
                    }
                }
                break;
            //7日登陆完成后的返回[玩家获取7日登陆奖励的物品]
            case NetworkConfig.SevenDaysFinishReply:
                {
                  // Both reward replies go to helpers below that may add a girl to girlDic.
                  OnSevenDaysFinishReply(eventObj);
                }
                break;

            //玩家累积消费返回[累积消费完成获得的物品]
            case NetworkConfig.FirstConsumeFinishReply:
                {
                    OnFirstConsumeFinishReply(eventObj);
                }
                break;
        }
    }

    /// <summary>
    /// 7日登陆奖励
    /// </summary>
    /// <param name="eventObj"></param>
    void OnSevenDaysFinishReply(object eventObj)
    {
        SevenDaysFinishReply replay = (SevenDaysFinishReply)eventObj;
            // When the reward includes a girl, she is added to girlDic on PropStatic.propGirl if
            // not cached, then UpdateGirlData copies all her fields except LastReceive. UIMain is
            // refreshed without a null check.
            if (replay.GotGirl != null)
            {
                //获得红颜列表
                GirlInfo info = replay.GotGirl.Value;
                GirlData  girl  = null;
                if(!PropStatic.propGirl.girlDic.TryGetValue(info.GirlID,out girl))
                {
                    girl = new GirlData();
                    girl.GirlID = info.GirlID;
                    PropStatic.propGirl.girlDic.Add(info.GirlID, girl);
                }
                //更新红颜数据
                PropStatic.propGirl.UpdateGirlData(ref info);
                UIMain.GetInstance().RefreshUI();
            }
    }

    /// <summary>
    /// 首次消费奖励
    /// </summary>
    /// <param name="eventObj"></param>
    void OnFirstConsumeFinishReply(object eventObj)
    {
        FirstConsumeFinishReply replay = (FirstConsumeFinishReply)eventObj;
            // Same flow as the seven-day reward, for the first-consume reward.
            if (replay.GotGirl != null)
            {
                //获得红颜列表
                GirlInfo info = replay.GotGirl.Value;
                GirlData girl = null;
                if (!PropStatic.propGirl.girlDic.TryGetValue(info.GirlID, out girl))
                {
                    girl = new GirlData();
                    girl.GirlID = info.GirlID;
                    PropStatic.propGirl.girlDic.Add(info.GirlID, girl);
                }
                //更新红颜数据
                PropStatic.propGirl.UpdateGirlData(ref info);
                UIMain.GetInstance().RefreshUI();
            }
    }

    public void Update()
    {
        // Once-per-second gate: a call returns at once until realtimeSinceStartup passes lastTime,
        // e.g. at 12.3 with lastTime 12.0 the gate opens and lastTime becomes 13.3.
        if (TimeWrap.realtimeSinceStartup <= lastTime)
        {
            return;
        }
        lastTime = TimeWrap.realtimeSinceStartup + 1f;
    }

    /// <summary>
    /// 刷新或者创建一个girl
    /// </summary>
    /// <param name="g"></param>
    /// <returns></returns>
    public GirlData UpdateGirlData(ref GirlInfo g)
    {
        // Finds or creates the cached GirlData for g.GirlID, overwrites its fields from g, and
        // returns the cached object; g is passed by ref and only read.
        GirlData girl;
        if (girlDic.ContainsKey(g.GirlID))
        {
            girl = girlDic[g.GirlID];
        }
        else
        {
            girl = new GirlData();
            girlDic.Add(g.GirlID, girl);
        }
        girl.GirlID = g.GirlID;
        girl.SkillExp = g.SkillExp;
        // Skills and skins are cleared before refilling so the lists match g exactly instead of
        // growing on each update.
        girl.skills.Clear();
        for (int i = 0; i < g.SkillLength; i++)
        {
            GirlSkillInfo skilInfo = g.Skill(i).Value;
            GirlSkillData data = new GirlSkillData();
            data.SkillID = skilInfo.SkillID;
            data.SkillLevel = skilInfo.SkillLevel;
            data.SkillValue = skilInfo.SkillValue;
            girl.skills.Add(data);
        }
        girl.Exiled = g.Exiled;
        girl.Title = g.Title;
        girl.Intimacy = g.Intimacy;
        girl.Charm = g.Charm;
        girl.Children = g.Children;
        girl.SkinID = g.SkinID;
        girl.SkinList.Clear();
        for (int i = 0; i < g.SkinListLength; i++)
        {
            girl.SkinList.Add(g.SkinList(i));
        }
       
        return girl;
    }

    /// <summary>
    /// 根据身份获取红颜
    /// </summary>
    /// <param name="title">当前身份</param>
    /// <returns></returns>
    public List<GirlData> GetGirlListByTitle(int title)
    {
        // Returns a new list of cached girls whose Title equals title, in dictionary enumeration
        // order, or an empty list when none match. Title is cast to long before comparing with the
        // int argument.
        List<GirlData> list = new List<GirlData>();
        foreach (KeyValuePair<uint, GirlData> value in girlDic)
        {
            if ((long) value.Value.Title == title)
            {
                list.Add(value.Value);
            }
        }
        return list;
    }

    /// <summary>
    /// 已放逐红颜数量
    /// </summary>
    /// <returns></returns>
    public int ExiledGirlCount()
    {
        // Counts seats whose GirlID is above zero; seats from recall or seat purchase hold GirlID
        // 0 and do not count, e.g. seats with GirlIDs 5, 0 and 12 give 2.
        int c = 0;
        foreach (ExiledGirlData data in exiledDic.Values)
        {
            if (data.GirlID > 0)
            {
                c++;
            }
        }
        return c;
    }

    public ChildAdultData UpdateAdultChild(AdultChildInfo adultInfo)
    {
        // Builds a new ChildAdultData on each call instead of editing a cached one, so each caller
        // decides whether to add it to adultChildDic or replace an existing entry.
        ChildAdultData td = new ChildAdultData();
        td.Status         = adultInfo.Status;
        td.FatherInLawID  = adultInfo.FatherInLawID;
        td.FatherInLawName = adultInfo.FatherInLawName;
        td.ProposalTime   = adultInfo.ProposalTime;
        td.WeddedTime     = adultInfo.WeddedTime;
        ChildInfo info    = adultInfo.Child.Value;
        td.ChildId        = info.ChildID;
        td.Child.ChildID  = info.ChildID;
        td.Child.GirlID   = info.GirlID;
        td.Child.Name     = info.Name;
        td.Child.Sex      = info.Sex;
        td.Child.Attack   = info.Attack;
        td.Child.Intelligence = info.Intelligence;
        td.Child.Policy   = info.Policy;
        td.Child.Charm    = info.Charm;
        td.Child.attributes = info.Attack + info.Intelligence + info.Policy + info.Charm;
        // Spouse is filled only when the info carries one; without it, Spouse keeps whatever a new
        // ChildAdultData holds.
        if (adultInfo.Spouse != null)
        {
            ChildInfo spInfo = adultInfo.Spouse.Value;
            td.Spouse.ChildID = spInfo.ChildID;
            td.Spouse.GirlID  = spInfo.GirlID;
            td.Spouse.Name    = spInfo.Name;
            td.Spouse.Sex     = spInfo.Sex;
            td.Spouse.Attack  = spInfo.Attack;
            td.Spouse.Intelligence   = spInfo.Intelligence;
            td.Spouse.Policy  = spInfo.Policy;
            td.Spouse.Charm   = spInfo.Charm;
            td.Spouse.attributes = spInfo.Attack  + spInfo.Intelligence  + spInfo.Policy  + spInfo.Charm;
        }
        return td;
    }

    public void ShowWeddingView(int index, List<WeddingInfo> WeddingList)
    {
        // Shows the wedding at index; closing it advances index and, while entries remain, starts
        // ShowWedding on MainGame.Singleton. With three weddings, 0 shows first, closing it waits
        // 0.3 seconds and shows 1, then 2, and closing 2 ends the chain. An index at or past the
        // end of the list throws.
        WeddingInfo wInfo = WeddingList[index];
        UI_MarriageSuccess.AlertShow(wInfo,() =>
        {
            index++;
            if (index < WeddingList.Count)
            {
                MainGame.Singleton.StartCoroutine(ShowWedding(index, WeddingList));
            }   
        });
    }

    IEnumerator ShowWedding(int index, List<WeddingInfo> WeddingList)
    {
        // The 0.3 second pause between wedding pop-ups; this coroutine is started on
        // MainGame.Singleton, not on PropGirl.
        yield return new WaitForSeconds(0.3f);
        ShowWeddingView(index, WeddingList);
    }
           
    public void showEncounter(int index, List<VistitEventData> grilList)
    {
        // The next encounter is shown only while UI_VisitView exists; once it is gone, the chain
        // stops at the current index.
        if (UI_VisitView.GetInstance() != null)
        {
            UI_EncounterAlert.AlertShowGirl(grilList[index], () =>
            {
                index ++;
                if (index < grilList.Count)
                {
                   MainGame.Singleton.StartCoroutine(ShowA(index, grilList));
                }

            });
        }
    }

    IEnumerator ShowA(int index, List<VistitEventData> grilList)
    {
        // Waits one frame before showing the next encounter.
        yield return null;
        showEncounter(index, grilList);
    }
    public string BabyChildLevelLimit(ushort levelLimit)
    {
        // Maps level limits 10, 20, 30, 40 and 50 to their localized labels; any other value
        // returns the label for 10, because that label is loaded before the switch.
        string levelUp = TableManager.LangTable.GetLang(704);
        switch (levelLimit)
        {
            case 10:
                levelUp = TableManager.LangTable.GetLang(704);
                break;
            case 20:
                levelUp = TableManager.LangTable.GetLang(705);
                break;
            case 30:
                levelUp = TableManager.LangTable.GetLang(706);
                break;
            case 40:
                levelUp = TableManager.LangTable.GetLang(707);
                break;
            case 50:
                levelUp = TableManager.LangTable.GetLang(708);
                break;
        }
        return levelUp;
    }
}
