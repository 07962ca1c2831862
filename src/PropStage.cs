/*
 * Keeps the client's copy of stage progress, boss fights, guild and cabinet data, and updates it
 * from server replies. The constructor registers OnNetPropertyChanged as a UI receiver. Each reply
 * type replaces its own slice of the fields, usually by clearing a list and rebuilding it, and
 * then refreshes whichever windows are open. Several success paths send new requests instead of
 * editing data locally, so the fresh state arrives later through this same handler; for example, a
 * joined guild is filled in by the GetPlayerGuildInfoReply that follows. The public methods at the
 * end read or patch these fields for other callers.
 */
using UnityEngine;
using System.Collections.Generic;

public class PropStage:IPropertyObject 
{
	/// <summary>
	/// Current stage position, written by both GetStageReply and UpdateCurStageInfo.
	/// </summary>
	public int curStage;
	public int curSubStage;
	public ulong enemyLeft;

	/// <summary>
	/// Single-boss state written by GetBossInfoReply and UpdateBossInfo. When a reply carries no
	/// boss these keep their previous values, and GetBossInfoReply still uses the old HPLeft to
	/// switch the boss effects.
	/// </summary>
	public int 				BossID;		
	public long 			HPMax;	
	public long 			HPLeft;		
	public long 			AvailableTime;		
	/// <summary>
	/// Stage hero IDs come from GetStageReply and the Boss variants from GetBossInfoReply.
	/// RecoveryHeroActReply appends to one of the available lists, depending on which window is
	/// open.
	/// </summary>
	public List<int>		AvailableHeros 	= new List<int>();	
	public List<int>		UnAvableHeros 	= new List<int>();
	public List<int>		AvailableBossHeros 	= new List<int>();
	public List<int>		UnAvableBossHeros 	= new List<int>();

	/// <summary>
	/// Guild state. members, applys, logs and bossList are each cleared and rebuilt whole by their
	/// own list reply.
	/// </summary>
	public GuildData 						guildData = new GuildData();
	public GuildScoreData					gScoreData = new GuildScoreData();
	public List<GuildMemberData> 			members = new List<GuildMemberData>();
	public List<GuildApplyData> 			applys = new List<GuildApplyData>();
	public List<GuildBossData> 				bossList = new List<GuildBossData>();
	public List<GuildLogData>				logs = new List<GuildLogData>();
	/// <summary>
	/// Set from GetPlayerGuildInfoReply; ClearGuildData resets Title to 100.
	/// </summary>
	public ushort 							Title;
	public ushort	 						BuildToday;

	/// <summary>
	/// Filled by CabinetGetInfoReply and CabinetGetEventInfoReply respectively.
	/// </summary>
	public CabinetInfoData					cabinetInfoData = new CabinetInfoData();
	public CabinetGetEventData				cabinetGetEvent = new CabinetGetEventData();
	
	public PropStage()
	{
		PropertyNotifyManager.Singleton.RegisterReceiver((int)(PropertyNotifyManager.RecevierType.UI), OnNetPropertyChanged);
	}
	
	/// <summary>
	/// Each case casts eventObj to the reply type matching eventType, so a mismatched pair throws
	/// at the cast. Event types without a case fall through and change nothing.
	/// </summary>
	void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
	{
		switch( eventType )
		{
		case (int)PropertyNotifyManager.NetEventType.CabinetGetInfoReply:
			{
				var reply = (GameServer_Player_Messages.CabinetGetInfoReply)eventObj;
				if(reply.RetCode == 0)
				{
					// Status, the event list and the hero list are replaced together only on
					// success, so a failed reply keeps the whole previous cabinet state.
					cabinetInfoData.Status = reply.Status;
					cabinetInfoData.CabinetEvents.Clear();
					for(int i = 0; i < reply.CabinetEventLength; i++)
					{
						CabinetEventData eData = new CabinetEventData();
						GameServer_Player_Messages.CabinetEventInfo ceInfo = reply.CabinetEvent(i).Value;
						eData.EventID = ceInfo.EventID;
						eData.Participant = ceInfo.Participant;
						eData.Sended = ceInfo.Sended;
						cabinetInfoData.CabinetEvents.Add(eData);

						// The dictionary is written by EventID and is not cleared here. IDs from
						// earlier replies stay in it, and a repeated ID within one reply keeps the
						// later entry while both remain in the list.
						cabinetInfoData.CabinetEventDic[ceInfo.EventID] = eData;
					}
					cabinetInfoData.AvailableHeros.Clear();
					for(int i = 0; i < reply.AvailableHerosLength; i++)
					{
						cabinetInfoData.AvailableHeros.Add(reply.AvailableHeros(i));
					}
					cabinetInfoData.AvailableTime = reply.AvailableTime;

					// The list window is refreshed only if it is already open; it is never created
					// here.
					if(UI_NeiGeList.GetInstance() != null)
						UI_NeiGeList.GetInstance().RefreshUI();
				}
				else
					Debug.LogError("CabinetGetInfoReply Error: " + reply.RetCode);
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.CabinetGetEventInfoReply:
			{
				var reply = (GameServer_Player_Messages.CabinetGetEventInfoReply)eventObj;
				// The waiting indicator is hidden before RetCode is checked, so it closes on both
				// outcomes. A successful CabinetSendHeroReply leaves it up until this reply
				// arrives.
				UICWaiting.HideWaiting();
				if(reply.RetCode == 0)
				{
					cabinetGetEvent.EventID = reply.EventID;
					// Without a Chairman the previous chairman fields are kept, while Participant
					// is always rebuilt.
					if (reply.Chairman.HasValue)
					{
						GameServer_Player_Messages.CabinetEventChairmanInfo chairInfo = reply.Chairman.Value;
						cabinetGetEvent.Chairman.ServerID = chairInfo.ServerID;
						cabinetGetEvent.Chairman.ServerName = chairInfo.ServerName;
						cabinetGetEvent.Chairman.Nickname = chairInfo.Nickname;
						cabinetGetEvent.Chairman.PlayerID = chairInfo.PlayerID;
					}
					cabinetGetEvent.Participant.Clear();
					for (int i = 0; i < reply.ParticipantLength;i++)
					{
						cabinetGetEvent.Participant.Add(reply.Participant(i));
					}

					// When no view exists one is loaded for this EventID and shown; otherwise the
					// open view is refreshed with the new EventID.
					if(UI_NeiGeView.GetInstance() == null)
					{
						UI_NeiGeView view = UI_NeiGeView.LoadSelf(reply.EventID);
						view.ShowWindow();
					}
					else
						UI_NeiGeView.GetInstance().RefreshUI(reply.EventID);
				}
				else
					Debug.LogError("CabinetGetEventInfoReply Error: " + reply.RetCode);
				break;
			}	
		case (int)PropertyNotifyManager.NetEventType.CabinetSendHeroReply:
			{
				var reply = (GameServer_Player_Messages.CabinetSendHeroReply)eventObj;
				if(reply.RetCode == 0)
				{
					// On success the send alert closes, the spent item's count is updated, and
					// both cabinet info and this event's info are requested again. Their replies
					// refresh the list and the view and hide the waiting indicator.
					UI_NGSendAlert.Cleanup();
					GameServer_Player_Messages.ItemInfo item = reply.Item.Value;
					PropStatic.propItem.SetItemCount(ref item);
					AG_TcpManager.Singleton.SendCabinetGetInfo();
					AG_TcpManager.Singleton.SendCabinetGetEventInfo(reply.EventID);
				}
				else
				{
					UICWaiting.HideWaiting();
					Debug.LogError("CabinetSendHeroReply Error: " + reply.RetCode);
				}
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.FindGuildReply:
			{
				var reply = (GameServer_Player_Messages.FindGuildReply)eventObj;
				if(reply.RetCode == 0)
				{
					if(UI_AllianceSearch.GetInstance() != null)
						UI_AllianceSearch.GetInstance().RefreshUI(ref reply);
				}
				else
				{
					// Every failure shows the same text, 758, for 1.5 seconds.
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(758), 1.5f);
				}
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.JoinGuildReply:
			{
				var reply = (GameServer_Player_Messages.JoinGuildReply)eventObj;
				if(reply.RetCode == 0)
				{
					// The guild data itself is filled in by the GetPlayerGuildInfoReply that this
					// request produces.
					AG_TcpManager.Singleton.SendGetPlayerGuildInfo();
					MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(36,true,1);
				}
				else if (reply.RetCode == 19)
				{
					// RetCode 19 has its own text, 757; any other failure shows 758.
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(757), 1.5f);
				}
				else
				{
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(758), 1.5f);
				}
				break;
		}
		case (int)PropertyNotifyManager.NetEventType.CreateGuildReply:
			{
				var reply = (GameServer_Player_Messages.CreateGuildReply)eventObj;
				if(reply.RetCode == 0)
				{
					// The reply carries the new diamond total, which replaces the local value
					// before the gold label is redrawn.
					PropStatic.userInfo.Diamond = reply.Diamond;
					if(UIMain.GetInstance() != null)
						UIMain.GetInstance().GoldVal.text = PropStatic.userInfo.GetDiamond();
					AG_TcpManager.Singleton.SendGetPlayerGuildInfo();
					MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(36,false,1);
				}
				else if(reply.RetCode == 275)
				{
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(759), 1.5f);
				}
				else
        			Debug.LogError("ErrorCode: " + reply.RetCode);
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.GetPlayerGuildInfoReply:
			{
				var reply = (GameServer_Player_Messages.GetPlayerGuildInfoReply)eventObj;
				// Any nonzero RetCode is treated as having no guild: the main alliance window
				// closes and the first alliance window is shown and given reply.Colding.
				if(reply.RetCode != 0)
				{
					UI_AllianceMain.Cleanup();
					UI_AllianceFirst.LoadSelf().ShowWindow();
					UI_AllianceFirst.LoadSelf().RefreshUI(reply.Colding);
					break;
				}
				// A zero RetCode without a Guild changes nothing.
				if(reply.Guild != null)
				{
					GameServer_Player_Messages.GuildInfo info = reply.Guild.Value;
					guildData.GuildID = info.GuildID;
					PropStatic.userInfo.GuildID = info.GuildID;
					guildData.GuildName = info.GuildName;
					PropStatic.userInfo.GuildName = info.GuildName;
					guildData.PresidentID = info.PresidentID;
					guildData.PresidentNickname = info.PresidentNickname;
					guildData.Notice = info.Notice;
					guildData.Slogan = info.Slogan;
					guildData.Level = info.Level;
					// cfg is looked up by the new level, so the table needs an entry for every
					// level the server can send.
					guildData.cfg = TableManager.geTable.dic[(int)guildData.Level];
					guildData.Exp = info.Exp;
					guildData.Wealth = info.Wealth;
					guildData.Force = info.Force;
					guildData.Members = info.Members;
					guildData.AllowFreeJoin = info.AllowFreeJoin;
					Title = reply.Title;

					GameServer_Player_Messages.ScoreInfo sInfo = reply.Score.Value;
					gScoreData.ScoreID = sInfo.ScoreID;
					gScoreData.Score = sInfo.Score;
					gScoreData.HisScore = sInfo.HisScore;

					BuildToday = reply.BuildToday;

					// The main window is opened if needed and refreshed. If the first alliance
					// window is still open, it and the search, rank and create windows are closed,
					// and the main window is shown and refreshed again.
					if(UI_AllianceMain.GetInstance() == null)
						UI_AllianceMain.LoadSelf().ShowWindow();
					UI_AllianceMain.GetInstance().RefreshUI();

					if(UI_AllianceFirst.GetInstance() != null)
					{
						UI_AllianceFirst.Cleanup();
						UI_AllianceSearch.Cleanup();
						UI_AllianceRank.Cleanup();
						UI_AllianceCreate.Cleanup();
						UI_AllianceMain.LoadSelf().ShowWindow();
						UI_AllianceMain.GetInstance().RefreshUI();
					}
				}
				break;
			}
			case (int)PropertyNotifyManager.NetEventType.CheckJoinGuildReply:
			{
				var check = (GameServer_Player_Messages.CheckJoinGuildReply)eventObj;
				// Only success is handled; a failed check does nothing.
				if(check.RetCode == 0)
				{
					AG_TcpManager.Singleton.SendGetPlayerGuildInfo();
					MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(36,false,1);
				}
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.ListGuildMemberReply:
			{
				var reply = (GameServer_Player_Messages.ListGuildMemberReply)eventObj;
				// There is no RetCode check: the member list is rebuilt from whatever the reply
				// holds, and an empty reply leaves it empty.
				members.Clear();
				for(int i = 0; i < reply.MembersLength; i++)
				{
					GameServer_Player_Messages.GuildMemberDetailInfo mInfo = reply.Members(i).Value;
					GuildMemberData mData = new GuildMemberData();
					mData.PlayerID = mInfo.PlayerID;
					mData.Nickname = mInfo.Nickname;
					mData.Avatar = mInfo.Avatar;
					mData.Title = mInfo.Title;
					mData.Level = mInfo.Level;
					mData.Force = mInfo.Force;
					GameServer_Player_Messages.ScoreInfo sInfo = mInfo.Score.Value;
					mData.scoreData.ScoreID = sInfo.ScoreID;
					mData.scoreData.Score = sInfo.Score;
					mData.scoreData.HisScore = sInfo.HisScore;
					mData.LastLogin = mInfo.LastLogin;
					mData.LastBuild = mInfo.LastBuild;
					members.Add(mData);
				}
				
				// Each of the three member windows is shown if hidden and then refreshed, but only
				// if it already exists; none is created here.
				if(UI_AllianceM_Info.GetInstance() != null)
				{
					if(!UI_AllianceM_Info.GetInstance().IsVisiable())
						UI_AllianceM_Info.GetInstance().ShowWindow();
					UI_AllianceM_Info.GetInstance().RefreshUI();
				}
				if(UI_AllianceSeePlayer.GetInstance() != null)
				{
					if(!UI_AllianceSeePlayer.GetInstance().IsVisiable())
						UI_AllianceSeePlayer.GetInstance().ShowWindow();
					UI_AllianceSeePlayer.GetInstance().RefreshUI();
				}

				if(UI_AllianceInfo.GetInstance() != null)
				{
					if(!UI_AllianceInfo.GetInstance().IsVisiable())
						UI_AllianceInfo.GetInstance().ShowWindow();
					UI_AllianceInfo.GetInstance().RefreshUI();
				}
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.ListGuildJoinRequestReply:
			{
				var reply = (GameServer_Player_Messages.ListGuildJoinRequestReply)eventObj;
				// Like the member list, join requests are rebuilt without a RetCode check, and
				// only an existing request window is shown and refreshed.
				applys.Clear();
				for (int i = 0; i < reply.RequestLength; i++)
				{
					GameServer_Player_Messages.GuildJoinRequestInfo info = reply.Request(i).Value;
					GuildApplyData data = new GuildApplyData();
					data.PlayerID = info.PlayerID;
					data.Nickname = info.Nickname;
					data.Avatar = info.Avatar;
					data.Level = info.Level;
					data.Force = info.Force;
					applys.Add(data);
				}
				if(UI_AllianceM_Apply.GetInstance() != null)
				{
					if(!UI_AllianceM_Apply.GetInstance().IsVisiable())
						UI_AllianceM_Apply.GetInstance().ShowWindow();
					UI_AllianceM_Apply.GetInstance().RefreshUI();
				}
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.GuildGetLogReply:
			{
				var reply = (GameServer_Player_Messages.GuildGetLogReply)eventObj;
				logs.Clear();
				for(int i = 0; i < reply.LogLength; i++)
				{
					GameServer_Player_Messages.GuildLogInfo info = reply.Log(i).Value;
					GuildLogData data = new GuildLogData();
					data.PlayerID = info.PlayerID;
					data.Nickname = info.Nickname;
					data.Time = info.Time;
					data.Operation = info.Operation;
					data.OperationValue1 = info.OperationValue1;
					data.OperationValue2 = info.OperationValue2;
					logs.Add(data);
				}
				// Only the main window's system scroll is redrawn from the new logs.
				if(UI_AllianceMain.GetInstance() != null)
					UI_AllianceMain.GetInstance().UpdateSystemScroll();
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.BuildGuildReply:
			{
				var reply = (GameServer_Player_Messages.BuildGuildReply)eventObj;
				if(reply.RetCode == 0)
				{
					// Only Level, Exp and Wealth are patched here; the other guildData fields,
					// including cfg, keep their values.
					PropStatic.propStage.guildData.Level = reply.GuildLevel;
					PropStatic.propStage.guildData.Exp = reply.GuildExp;
					PropStatic.propStage.guildData.Wealth = reply.Wealth;

					GameServer_Player_Messages.ScoreInfo sInfo = reply.Score.Value;
					gScoreData.ScoreID = sInfo.ScoreID;
					gScoreData.Score = sInfo.Score;
					gScoreData.HisScore = sInfo.HisScore;
					// The item is optional, and its count is updated only when the reply includes
					// one.
					if(reply.Item != null)
					{
						GameServer_Player_Messages.ItemInfo info = reply.Item.Value;
						PropStatic.propItem.SetItemCount(ref info);
					}

					MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(37,true,1);
					PropStatic.propCollection.DailyTaskChanged(37, 1);
					if(UI_AllianceEveryDay.GetInstance() != null)
					     UI_AllianceEveryDay.GetInstance().DiamondVal.text = LangTable.TextHui + PropStatic.userInfo.GetDiamond() + LangTable.E;
					UI_AllianceMain.GetInstance().RefreshUI();
					UIMain.GetInstance().RefreshUI();
				}
				else
					Debug.Log("BuildGuildRepl.RetCode" + reply.RetCode);
					
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.AppointPresidentReply:
			{
				var reply = (GameServer_Player_Messages.AppointPresidentReply)eventObj;
				if(reply.RetCode == 0)
				{
					// Appointing a new president, like expelling a member, re-requests guild info
					// and the member list rather than editing members locally.
					UI_AllianceM_Turn.Cleanup();
					AG_TcpManager.Singleton.SendGetPlayerGuildInfo();
					AG_TcpManager.Singleton.SendListGuildMember();
				}
				else
					Debug.LogError("盟主转让失败：" + reply.RetCode);
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.ChangeGuildMemberTitleReply:
			{
				var reply = (GameServer_Player_Messages.ChangeGuildMemberTitleReply)eventObj;
				if(reply.RetCode == 0)
				{
					// Only the first member whose PlayerID matches gets the new title; if none
					// matches, the list is unchanged but the windows still refresh.
					for(int i = 0; i < members.Count; ++i)
					{
						if(members[i].PlayerID == reply.PlayerID)
						{
							members[i].Title = reply.Title;
							break;
						}
					}	
					if(UI_AllianceSeePlayer.GetInstance() != null)
					{
						UI_AllianceSeePlayer.GetInstance().RefreshUI();
						UI_AllianceChangeTitle.Cleanup();
					}
					UI_AllianceMain.GetInstance().RefreshUI();
				}
				else if(reply.RetCode == 792)
				{
					// RetCode 792 shows text 860, the same as the OpenGuildBossReply case.
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(860), 1.5f);
				}
				else
					Debug.Log("ChangeGuildMemberTitleRepl.RetCode: " + reply.RetCode);
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.ExpelGuildMemberReply:
			{
				var reply = (GameServer_Player_Messages.ExpelGuildMemberReply)eventObj;
				if(reply.RetCode == 0)
				{
					AG_TcpManager.Singleton.SendGetPlayerGuildInfo();
					AG_TcpManager.Singleton.SendListGuildMember();
				}
				else
					Debug.Log("ExpelGuildMemberRepl.RetCode: " + reply.RetCode);
				break;
			}
		// The guild windows and data were already cleared when quit or disband was sent; the quit
		// reply carries nothing.
		case NetworkConfig.QuitGuildReply:
			break;
		case NetworkConfig.DisbandGuildReply:
			{
				var reply = (GameServer_Player_Messages.DisbandGuildReply)eventObj;
				// Only a failure is logged; success needs no work here.
				if(reply.RetCode != 0)
					Debug.Log("DisbandGuildReply.RetCode: " + reply.RetCode);
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.ListGuildBossReply:
			{
				var reply = (GameServer_Player_Messages.ListGuildBossReply)eventObj;
				// The boss list is rebuilt on every reply and never checks RetCode.
				bossList.Clear();
				for(int i = 0; i < reply.BossLength; i++)
				{
					GameServer_Player_Messages.GuildBossInfo bInfo = reply.Boss(i).Value;
					GuildBossData bData = new GuildBossData();
					bData.Status = bInfo.Status;	
					
					// A boss without live data is built from the config at the same index i in
					// gbTable.upList. The reply's bosses must therefore follow upList's order, and
					// upList needs at least BossLength entries. For example, i = 2 without Boss
					// takes upList[2].ID and its Hp, with HPLeft equal to HP and no available
					// heroes.
					if(bInfo.Boss != null)
					{
						GameServer_Player_Messages.BossInfo bos = bInfo.Boss.Value;
						bData.BossID = bos.BossID;
						bData.HP = bos.HP;
						bData.HPLeft = bos.HPLeft;
						bData.AvailableTime = bos.AvailableTime;
						bData.AvailableHeros.Clear();
						for (int j = 0; j < bos.AvailableHerosLength; ++j)
						{
							bData.AvailableHeros.Add(bos.AvailableHeros(j));
						}
						bData.UnAvableHeros.Clear();
						for (int j = 0; j < bos.UnrecoverableLength; ++j)
						{
							bData.UnAvableHeros.Add(bos.Unrecoverable(j));
						}
					}
					else
					{
						GuildBossConfig bosCfg = TableManager.gbTable.upList[i];
						bData.BossID = (uint)bosCfg.ID;
						bData.HP = (ulong)bosCfg.Hp;
						bData.HPLeft = bData.HP;
						bData.AvailableTime = 0;
						bData.AvailableHeros.Clear();
					}

					bossList.Add(bData);
				}	
				if(UI_AllianceFuBen.GetInstance() != null)
				{
					if(!UI_AllianceFuBen.GetInstance().IsVisiable())
						UI_AllianceFuBen.GetInstance().ShowWindow();
					UI_AllianceFuBen.GetInstance().RefreshUI();
				}
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.OpenGuildBossReply:
			{
				var reply = (GameServer_Player_Messages.OpenGuildBossReply)eventObj;
				if(reply.RetCode == 0)
				{
					// Guild wealth and the diamond total are taken straight from the reply before
					// the boss entry is updated.
					PropStatic.propStage.guildData.Wealth = reply.Wealth;
					PropStatic.userInfo.Diamond = reply.Diamond;

					// Only the entry whose BossID matches the reply's boss is overwritten and
					// marked Status 1. If none matches, bossList is unchanged but the windows are
					// still refreshed.
					for (int i = 0; i < bossList.Count; ++i)
					{
						GameServer_Player_Messages.BossInfo bos = reply.Boss.Value;
						GuildBossData bData = bossList[i];
						if(bData.BossID == bos.BossID)
						{
							bData.Status = 1;
							bData.BossID = bos.BossID;
							bData.HP = bos.HP;
							bData.HPLeft = bos.HPLeft;
							bData.AvailableTime = bos.AvailableTime;
							bData.AvailableHeros.Clear();
							for (int j = 0; j < bos.AvailableHerosLength; ++j)
							{
								bData.AvailableHeros.Add(bos.AvailableHeros(j));
							}
							bData.UnAvableHeros.Clear();
							for (int j = 0; j < bos.UnrecoverableLength; ++j)
							{
								bData.UnAvableHeros.Add(bos.Unrecoverable(j));
							}
							break;
						}
					}
					UI_AllianceFuBenSel.Cleanup();
					UI_AllianceFuBen.GetInstance().RefreshUI();
					UI_AllianceMain.GetInstance().RefreshUI();
					UIMain.GetInstance().RefreshUI();
				}
				else if(reply.RetCode == 792)
				{
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(860), 1.5f);
				}
				else
					Debug.Log("OpenGuildBossRepl.RetCode: " + reply.RetCode);
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.ModifyGuildInfoReply:
			{
				var reply = (GameServer_Player_Messages.ModifyGuildInfoReply)eventObj;
				// All guildData fields are replaced as in GetPlayerGuildInfoReply, but Title,
				// score and BuildToday are left alone. The info window closes and text 763 is
				// shown.
				if(reply.RetCode == 0)
				{
					GameServer_Player_Messages.GuildInfo info = reply.Guild.Value;
					guildData.GuildID = info.GuildID;
					PropStatic.userInfo.GuildID = info.GuildID;
					guildData.GuildName = info.GuildName;
					PropStatic.userInfo.GuildName = info.GuildName;
					guildData.PresidentID = info.PresidentID;
					guildData.PresidentNickname = info.PresidentNickname;
					guildData.Notice = info.Notice;
					guildData.Slogan = info.Slogan;
					guildData.Level = info.Level;
					guildData.cfg = TableManager.geTable.dic[(int)guildData.Level];
					guildData.Exp = info.Exp;
					guildData.Wealth = info.Wealth;
					guildData.Force = info.Force;
					guildData.Members = info.Members;
					guildData.AllowFreeJoin = info.AllowFreeJoin;

					UI_AllianceM_Info.Cleanup();
					UI_AllianceMain.GetInstance().RefreshUI();
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(763), 1.5f);
				}
				else
					Debug.Log("ModifyGuildInfoRepl.RetCode: " + reply.RetCode);
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.ModifyGuildNameReply:
			{
				var reply = (GameServer_Player_Messages.ModifyGuildNameReply)eventObj;
				if(reply.RetCode == 0)
				{
					// Only the name and diamond total change locally. The info window is loaded if
					// needed and refreshed, then text 763 is shown.
					PropStatic.propStage.guildData.GuildName = reply.GuildName;
					PropStatic.userInfo.Diamond = reply.Diamond;
					UI_AllianceMain.GetInstance().RefreshUI();
					UI_AllianceM_Info.LoadSelf().RefreshUI();
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(763), 1.5f);
				}
				else
					Debug.Log("ModifyGuildNameReply.RetCode: " + reply.RetCode);
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.RecoveryHeroActReply:
			{
				var reply = (GameServer_Player_Messages.RecoveryHeroActReply)eventObj;
				if(reply.RetCode == 0)
				{
					// The hero goes into one list only, chosen by the first open window in this
					// order: boss fight to AvailableBossHeros, level boss to AvailableHeros, guild
					// boss hero select to the matching boss's list. With none open, no list
					// changes, but the item count and message still update.
					if(UI_FuBenFight.GetInstance() != null)
					{
						AvailableBossHeros.Add((int)reply.HeroID);
						UI_LevelHeroSelect.LoadSelf().RefreshUI();
					}
					else if (UI_LevelBoss.GetInstance() != null)
					{
						AvailableHeros.Add((int)reply.HeroID);
						UI_LevelHeroSelect.LoadSelf().RefreshUI();
					}
					else if (UI_AllianceBossHeroSelect.GetInstance() != null)
					{
						for(int i = 0; i < bossList.Count; ++i)
						{
							GuildBossData bData = bossList[i];
							if(bData.BossID == reply.BossID)
							{
								bData.AvailableHeros.Add(reply.HeroID);
								UI_AllianceBossHeroSelect.GetInstance().RefreshUI(bData);
								break;
							}
						}
					}
	
					if(reply.Item != null)
					{
						GameServer_Player_Messages.ItemInfo info = reply.Item.Value;
						PropStatic.propItem.SetItemCount(ref info);
					}
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(756), 1.5f);
				}
				else if(reply.RetCode == 1284)
				{
					// RetCode 1284 shows text 881; other failures are logged.
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(881), 1.5f);
				}
				else
					Debug.LogError("ErrorCode: " + reply.RetCode);
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.GetBossInfoReply:
			{
				var reply = (GameServer_Player_Messages.GetBossInfoReply)eventObj;
				// availableTime stays 0 when no boss is sent, while HPLeft keeps its previous
				// value.
				ulong availableTime = 0;	
				if(reply.Boss != null)
				{
					GameServer_Player_Messages.BossInfo bossInfo = reply.Boss.Value;
					availableTime = bossInfo.AvailableTime;
					BossID = (int)bossInfo.BossID;
					HPMax = (long)bossInfo.HP;
					HPLeft = (long)bossInfo.HPLeft;
					
					AvailableBossHeros.Clear();
					for(int i = 0; i < bossInfo.AvailableHerosLength; i++)
					{
						AvailableBossHeros.Add((int)bossInfo.AvailableHeros(i));
					}			
					UnAvableBossHeros.Clear();
					for(int i = 0; i < bossInfo.UnrecoverableLength; i++)
					{
						UnAvableBossHeros.Add((int)bossInfo.Unrecoverable(i));
					}
				}
				
				// Example: RetCode 0 with HPLeft 500 turns the effects on, while HPLeft 0 or any
				// nonzero RetCode turns them off.
				if(reply.RetCode == 0 && HPLeft > 0)
				{
					UIMain.GetInstance().FBEffects.SetActive(true);
				}
				else
				{
					UIMain.GetInstance().FBEffects.SetActive(false);
				}
					
				if(UI_FuBenMain.GetInstance() != null)
				{
					if(!UI_FuBenMain.GetInstance().IsVisiable())
						UI_FuBenMain.GetInstance().ShowWindow();
					ushort openClock = reply.OpenClock;
					// The close clock is passed as the last argument under the local name
					// addClock.
					ushort addClock = reply.CloseClock;
					UI_FuBenMain.GetInstance().RefreshUI((int)reply.RetCode, HPLeft, availableTime, openClock, addClock);
				}	

				if(UI_FuBenFight.GetInstance() != null)
				{
					// The fight window is closed on an error or when the boss has no HP left;
					// otherwise it is refreshed.
					if(reply.RetCode != 0 || HPLeft == 0)
						UI_FuBenFight.Cleanup();
					else
						UI_FuBenFight.GetInstance().RefreshUI(0);
				}
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.GetStageReply:
			{
				var reply = (GameServer_Player_Messages.GetStageReply)eventObj;
				curStage = (int)reply.StageID;
				curSubStage = reply.SubStage;
				enemyLeft = reply.EnemyLeft;
				// Hero lists are cleared before refilling, so a reply without heroes empties them.
				AvailableHeros.Clear();
				for(int i = 0; i < reply.AvailableHerosLength; i++)
				{
					AvailableHeros.Add((int)reply.AvailableHeros(i));
				}
				UnAvableHeros.Clear();
				for(int i = 0; i < reply.UnrecoverableLength; i++)
				{
					UnAvableHeros.Add((int)reply.Unrecoverable(i));
				}
				// With no level window, one is loaded, shown, refreshed and passed to the notice
				// trigger; otherwise the open one is only refreshed.
				if(UI_LevelMain.GetInstance() == null)
				{
					UI_LevelMain.LoadSelf().ShowWindow();
					UI_LevelMain.LoadSelf().RefreshUI();			
					UI_NoticeBoot.TriggerNotice(UI_LevelMain.GetInstance());
				}
				else
					UI_LevelMain.GetInstance().RefreshUI();
				
				// lockSkip marks a pending result. It is cleared before the result is shown, and
				// the instance is looked up again afterwards, so the refresh and resource reset
				// run only if the window still exists.
				if(UI_LevelFight.GetInstance() != null && UI_LevelFight.GetInstance().lockSkip)
				{
					UI_LevelFight.GetInstance().lockSkip = false;
					UI_LevelFight.GetInstance().ShowBattleResult();
					
					if(UI_LevelFight.GetInstance() != null)
					{
						UI_LevelFight.GetInstance().RefreshUI();
						UI_LevelFight.GetInstance().ResetBattleResource();
					}
				}
				if(UI_LevelBoss.GetInstance() != null)
				{
					UI_LevelBoss.GetInstance().RefreshUI(0);
				}
				
				break;			
			}
		}
	}
	
	/// <summary>
	/// Patches only the boss ID and HP from an attack reply, leaving hero lists and availability
	/// untouched. Nothing changes when the reply has no boss.
	/// </summary>
	public void UpdateBossInfo(ref GameServer_Player_Messages.AttackBossReply reply)
	{
		if (reply.Boss != null)
		{
			GameServer_Player_Messages.BossInfo bossInfo = reply.Boss.Value;
			BossID = (int)bossInfo.BossID;
			HPMax = (long)bossInfo.HP;
			HPLeft = (long)bossInfo.HPLeft;
		}
	}
	
	/// <summary>
	/// Copies the same three stage fields as GetStageReply, without touching hero lists or windows.
	/// </summary>
	public void UpdateCurStageInfo(ref GameServer_Player_Messages.PlayStageReply stageRe)
	{
		curStage = (int)stageRe.StageID;
		curSubStage = stageRe.SubStage;
		enemyLeft = stageRe.EnemyLeft;
	}
	
	/// <summary>
	/// Returns a new list of members with Title 2 whose LastLogin is less than 259200 behind
	/// PropStatic.serverTime. Example: serverTime 1,000,000 and LastLogin 800,000 give 200,000, so
	/// that member is kept. The difference is unsigned, so a LastLogin later than serverTime wraps
	/// to a huge value and that member is left out.
	/// </summary>
	public List<GuildMemberData> GetFuMengZhu3Day()
	{
		List<GuildMemberData> list = new List<GuildMemberData>();
		for (int i = 0; i < members.Count; ++i)
		{
			GuildMemberData info = members[i];
			if (info.Title == 2)
			{
				ulong delta = PropStatic.serverTime - info.LastLogin;
				if (delta < 259200)
				{
					list.Add(info);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Counts members with Title 2 in the list last loaded by ListGuildMemberReply; it returns 0
	/// when that list is empty.
	/// </summary>
	public int GetFuMengZhuNum()
	{
		int num = 0;
		for (int i = 0; i < members.Count; ++i)
		{
			GuildMemberData info = members[i];
			if (info.Title == 2)
			{
				++num;
			}
		}
		return num;
	}

	/// <summary>
	/// Counts members with Title 3, with the same dependence on the last loaded member list.
	/// </summary>
	public int GetJingYingNum()
	{
		int num = 0;
		for (int i = 0; i < members.Count; ++i)
		{
			GuildMemberData info = members[i];
			if (info.Title == 3)
			{
				++num;
			}
		}
		return num;
	}

	/// <summary>
	/// Resets the user's GuildID to 0, Title to 100, and the member and request lists. guildData,
	/// scores, logs and bossList keep their old contents until the next replies overwrite them.
	/// </summary>
	public void ClearGuildData()
	{
		PropStatic.userInfo.GuildID = 0;
		Title = 100;
		members.Clear();
		applys.Clear();
	}

}
