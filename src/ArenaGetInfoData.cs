/*
 * Holds the arena state the client shows: the hero sent to fight, with its rank, level, quality
 * and HP status; the current opponent with its score and hero count; the player's own score; the
 * arena item; and the two attempt counters.
 */
using GameServer_Player_Messages;

//衙门信息
public class ArenaGetInfoData
{
    public uint RetCode;                                            //最近一次回复的结果
    public ushort Launched;                                         //是否已出战
    public uint HeroID;                                             //出战伙伴
    public ushort Type;                                             //出战类型
    public uint HeroRankID;                                         //伙伴品阶
    public ushort HeroLevel;                                        //伙伴等级
    public uint HeroQua;                                            //伙伴资质
    /// <summary>
    /// HeroStatus is created with the object, so it can be read before it is filled, while
    /// OpponentNickname starts null.
    /// </summary>
    public ArenaHeroStatusData HeroStatus = new ArenaHeroStatusData();  //伙伴状态
    public uint OpponentPlayerID;                                   //对手ID
    public string OpponentNickname;                                 //对手名字
    public ulong OpponentArenaScore;                                //对手积分
    public ushort OpponentHeros;                                    //对手伙伴数量
    public ulong ArenaScore;                                        //积分
    public ItemInfo ArenaItem;                                      //衙门道具
    public OperationColdingInfo OperationInfo;                      //出战次数
    public OperationColdingInfo RecoveryInfo;                       //恢复次数
}
