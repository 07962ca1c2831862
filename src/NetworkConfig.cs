/*
 * Defines the numeric message ids that the client and server exchange, a few HTTP action names and
 * connection settings, and a lookup from each id to a readable label. Each request id packs a
 * group number into its high byte and an index into its low byte, as (group << 8) + index. Its
 * reply is the request id plus 1 << 12. Server pushes use (10 << 12) + n instead. The const ids
 * are fixed at compile time, while the static strings, the address fields and msgDic are mutable
 * shared state. msgDic starts empty and is filled only by AddMsgTips, which must run once before
 * names are looked up, because Dictionary.Add throws on a key that is already present.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Has only static members, so it works as a global table and never needs an instance. Every id is
/// a ushort, so each packed value must stay at or below 65535. The largest values here are the push
/// ids 40961 to 40963.
/// </summary>
public class NetworkConfig
{
    //通用接口
    public const ushort Msg_P_Login = 1;
    /// <summary>
    /// The first block uses bare indexes with no group byte, which amounts to group 0. Msg_P_Login
    /// is 1, so its reply is 4096 + 1 = 4097. Each reply is derived from its request constant, so
    /// changing a request value moves its reply along with it.
    /// </summary>
    public const ushort Msg_G_LoginReply = (1 << 12) + Msg_P_Login;

    /// <summary>
    /// Msg_P_GetVersion is 2, so its reply is 4098. The reply constant is named
    /// Msg_P_GetVersionReply with a P prefix, unlike the G used by its neighbours, so refer to it
    /// by that exact name.
    /// </summary>
    public const ushort Msg_P_GetVersion = 2;
    public const ushort Msg_P_GetVersionReply = (1 << 12) + Msg_P_GetVersion;

    /// <summary>
    /// Indexes 16 to 21 continue group 0 after a gap from 3 to 15. GetArea is 16 with reply 4112,
    /// and the run ends with GetServerStatus at 21 with reply 4117.
    /// </summary>
    public const ushort Msg_P_GetArea = 16;
    public const ushort Msg_G_GetAreaReply = (1 << 12) + Msg_P_GetArea;

    public const ushort Msg_P_GetGameServers = 17;
    public const ushort Msg_G_GetGameServersReply = (1 << 12) + Msg_P_GetGameServers;

    public const ushort Msg_P_GetPlayers = 18;
    public const ushort Msg_G_GetPlayersReply = (1 << 12) + Msg_P_GetPlayers;

    public const ushort Msg_P_SelectGameServer = 19;
    public const ushort Msg_G_SelectGameServerReply = (1 << 12) + Msg_P_SelectGameServer;

    public const ushort Msg_P_GetRecomendServer = 20;
    public const ushort Msg_G_GetRecomendServerReply = (1 << 12) + Msg_P_GetRecomendServer;

    public const ushort Msg_P_GetServerStatus = 21;
    public const ushort Msg_G_GetServerStatusReply = (1 << 12) + Msg_P_GetServerStatus;

    //player
    public const ushort UpdatePlayerDevice = (2 << 8) + 3;
    /// <summary>
    /// From here on, ids carry a group byte. UpdatePlayerDevice is (2 &lt;&lt; 8) + 3 = 515 and its
    /// reply is 4096 + 515 = 4611. Group 2 also holds LoginPlayer at 513 and GetServerTime at 514,
    /// which are declared further down.
    /// </summary>
    public const ushort UpdatePlayerDeviceReply = (1 << 12) + UpdatePlayerDevice;

    /// <summary>
    /// NewPlayer is 768 + 209 = 977 with reply 5073, and NewPlayerSet is 976 with reply 5072.
    /// Indexes must stay below 256, or the addition would carry into the group byte. These two are
    /// the highest indexes in group 3.
    /// </summary>
    public const ushort NewPlayer = (3 << 8) + 209;
    public const ushort NewPlayerReply = (1 << 12) + NewPlayer;

    public const ushort NewPlayerSet = (3 << 8) + 208;
    public const ushort NewPlayerSetReply = (1 << 12) + NewPlayerSet;

    /// <summary>
    /// Msg_P_LoginPlayer is 512 + 1 = 513 and its reply is 4609. Both belong to group 2, not group
    /// 3 like the player entries around them.
    /// </summary>
    public const ushort Msg_P_LoginPlayer = (2 << 8) + 1;
    public const ushort Msg_G_LoginPlayerReply = (1 << 12) + Msg_P_LoginPlayer;

    /// <summary>
    /// Group 3 indexes 0 to 8 cover fetching and editing the player record. GetPlayerInfo is 768
    /// with reply 4864, CreatePlayer is 769, GetPlayerAllHero is 770 and PlayerRename is 776.
    /// GetPlayerAllGirl at 771 and GetPlayerAllItem at 774 fill this range but are declared
    /// elsewhere.
    /// </summary>
    public const ushort Msg_P_GetPlayerInfo = (3 << 8) + 0;
    public const ushort Msg_G_GetPlayerInfoReply = (1 << 12) + Msg_P_GetPlayerInfo;

    /// <summary>
    /// PlayerUpgradeLevel is 768 + 7 = 775 with reply 4871. PlayerRename follows at 776 with reply
    /// 4872.
    /// </summary>
    public const ushort PlayerUpgradeLevel = (3 << 8) + 7;
    public const ushort PlayerUpgradeLevelReply = (1 << 12) + PlayerUpgradeLevel;

    public const ushort PlayerRename = (3 << 8) + 8;
    public const ushort PlayerRenameReply = (1 << 12) + PlayerRename;

    public const ushort Msg_P_CreatePlayer = (3 << 8) + 1;
    public const ushort Msg_G_CreatePlayerReply = (1 << 12) + Msg_P_CreatePlayer;

    public const ushort Msg_P_GetPlayerAllHero = (3 << 8) + 2;
    public const ushort Msg_G_GetPlayerAllHeroReply = (1 << 12) + Msg_P_GetPlayerAllHero;

    /// <summary>
    /// Hero operations use indexes 16 to 32 of group 3, so UpgradeHeroLevel is 768 + 16 = 784 with
    /// reply 4880. The run is declared out of numeric order: index 32 appears before 30 and 31.
    /// This does not change any value, because each constant is computed on its own.
    /// </summary>
    public const ushort Msg_P_UpgradeHeroLevel = (3 << 8) + 16;
    public const ushort Msg_G_UpgradeHeroLevelReply = (1 << 12) + Msg_P_UpgradeHeroLevel;

    public const ushort Msg_P_UpgradeHeroRank = (3 << 8) + 17;
    public const ushort Msg_G_UpgradeHeroRankReply = (1 << 12) + Msg_P_UpgradeHeroRank;

    public const ushort Msg_P_UpgradeHeroSkill = (3 << 8) + 18;
    public const ushort Msg_G_UpgradeHeroSkillReply = (1 << 12) + Msg_P_UpgradeHeroSkill;

    public const ushort Msg_P_UpgradeHeroQua = (3 << 8) + 19;
    public const ushort Msg_G_UpgradeHeroQuaReply = (1 << 12) + Msg_P_UpgradeHeroQua;

    public const ushort Msg_P_UpgradeHeroHalo = (3 << 8) + 20;
    public const ushort Msg_G_UpgradeHeroHaloReply = (1 << 12) + Msg_P_UpgradeHeroHalo;

    /// <summary>
    /// The exile trio uses indexes 21 to 24, from GetExiledHero at 789 to AddHeroExileSeat at 792.
    /// Their replies are 4885 to 4888.
    /// </summary>
    public const ushort Msg_P_GetExiledHero = (3 << 8) + 21;
    public const ushort Msg_G_GetExiledHeroReply = (1 << 12) + Msg_P_GetExiledHero;

    public const ushort Msg_P_ExileHero = (3 << 8) + 22;
    public const ushort Msg_G_ExileHeroReply = (1 << 12) + Msg_P_ExileHero;

    public const ushort Msg_P_RecallHero = (3 << 8) + 23;
    public const ushort Msg_G_RecallHeroReply = (1 << 12) + Msg_P_RecallHero;

    public const ushort Msg_P_AddHeroExileSeat = (3 << 8) + 24;
    public const ushort Msg_G_AddHeroExileSeatReply = (1 << 12) + Msg_P_AddHeroExileSeat;

    /// <summary>
    /// Learning uses indexes 25 to 28, giving ids 793 to 796. The batch variants
    /// StartAllHeroLearning and EndAllHeroLearning sit at 30 and 31, giving 798 and 799.
    /// </summary>
    public const ushort Msg_P_GetLearningHero = (3 << 8) + 25;
    public const ushort Msg_G_GetLearningHeroReply = (1 << 12) + Msg_P_GetLearningHero;

    public const ushort Msg_P_StartHeroLearning = (3 << 8) + 26;
    public const ushort Msg_G_StartHeroLearningReply = (1 << 12) + Msg_P_StartHeroLearning;

    public const ushort Msg_P_EndHeroLearning = (3 << 8) + 27;
    public const ushort Msg_G_EndHeroLearningReply = (1 << 12) + Msg_P_EndHeroLearning;

    public const ushort Msg_P_AddHeroLearningSeat = (3 << 8) + 28;
    public const ushort Msg_G_AddHeroLearningSeatReply = (1 << 12) + Msg_P_AddHeroLearningSeat;

    public const ushort Msg_P_ChangeHeroSkin = (3 << 8) + 29;
    public const ushort Msg_G_ChangeHeroSkinReply = (1 << 12) + Msg_P_ChangeHeroSkin;

    /// <summary>
    /// RecoveryHeroAct is 768 + 32 = 800 with reply 4896. It is the highest hero id, even though it
    /// is declared before 798 and 799.
    /// </summary>
    public const ushort Msg_P_RecoveryHeroAct = (3 << 8) + 32;
    public const ushort Msg_G_RecoveryHeroActReply = (1 << 12) + Msg_P_RecoveryHeroAct;

    public const ushort Msg_P_StartAllHeroLearning = (3 << 8) + 30;
    public const ushort Msg_G_StartAllHeroLearningReply = (1 << 12) + Msg_P_StartAllHeroLearning;

    public const ushort Msg_P_EndAllHeroLearning = (3 << 8) + 31;
    public const ushort Msg_G_EndAllHeroLearningReply = (1 << 12) + Msg_P_EndAllHeroLearning;

    /// <summary>
    /// GetPlayerAllGirl is index 3 of the player fetch range, so it is 771 with reply 4867,
    /// separate from the girl operation range that follows.
    /// </summary>
    public const ushort GetPlayerAllGirl = (3 << 8) + 3;
    public const ushort GetPlayerAllGirlReply = (1 << 12) + GetPlayerAllGirl;

    /// <summary>
    /// Girl operations fill indexes 48 to 63 of group 3 with no gaps. That gives request ids 816 to
    /// 831 and replies 4912 to 4927. The declarations below jump around within this range, so check
    /// an index rather than its position before adding a new one.
    /// </summary>
    public const ushort GetGirlOperation = (3 << 8) + 48;
    public const ushort GetGirlOperationReply = (1 << 12) + GetGirlOperation;

    public const ushort ApproachesGirl = (3 << 8) + 49;
    public const ushort ApproachesGirlReply = (1 << 12) + ApproachesGirl;

    public const ushort ChangeGirlSkin = (3 << 8) + 54;
    public const ushort ChangeGirlSkinReply = (1 << 12) + ChangeGirlSkin;

    public const ushort RewardGirl = (3 << 8) + 55;
    public const ushort RewardGirlReply = (1 << 12) + RewardGirl;

    public const ushort UpgradeGirlSkill = (3 << 8) + 56;
    public const ushort UpgradeGirlSkillReply = (1 << 12) + UpgradeGirlSkill;

    public const ushort ChangeGirlTitle = (3 << 8) + 60;
    public const ushort ChangeGirlTitleReply = (1 << 12) + ChangeGirlTitle;

    public const ushort GetExiledGirl = (3 << 8) + 50;
    public const ushort GetExiledGirlReply = (1 << 12) + GetExiledGirl;

    public const ushort ExileGirl = (3 << 8) + 51;
    public const ushort ExileGirlReply = (1 << 12) + ExileGirl;

    public const ushort RecallGirl = (3 << 8) + 52;
    public const ushort RecallGirlReply = (1 << 12) + RecallGirl;

    public const ushort AddGirlExileSeat = (3 << 8) + 53;
    public const ushort AddGirlExileSeatReply = (1 << 12) + AddGirlExileSeat;

    /// <summary>
    /// RecoveryGirlOperation is index 62, giving 830 with reply 4926. RecoveryVisitOperation takes
    /// the last index in the range, 63, giving 831.
    /// </summary>
    public const ushort RecoveryGirlOperation = (3 << 8) + 62;
    public const ushort RecoveryGirlOperationReply = (1 << 12) + RecoveryGirlOperation;

    /// <summary>
    /// RecoveryChildOperation is index 90, giving 858 with reply 4954. It is declared among the
    /// girl ids but belongs to the child range 80 to 90.
    /// </summary>
    public const ushort RecoveryChildOperation = (3 << 8) + 90;
    public const ushort RecoveryChildOperationReply = (1 << 12) + RecoveryChildOperation;

    public const ushort RewardItemGirl = (3 << 8) + 61;
    public const ushort RewardItemGirlReply = (1 << 12) + RewardItemGirl;

    /// <summary>
    /// The visit ids use indexes 57 to 59, giving 825 to 827, and their recovery entry is at 63. So
    /// the visit ids share the girl range instead of having a block of their own.
    /// </summary>
    public const ushort GetVisitOperation = (3 << 8) + 57;
    public const ushort GetVisitOperationReply = (1 << 12) + GetVisitOperation;

    public const ushort IncreaseVisitLuck = (3 << 8) + 58;
    public const ushort IncreaseVisitLuckReply = (1 << 12) + IncreaseVisitLuck;

    public const ushort VisitGirl = (3 << 8) + 59;
    public const ushort VisitGirlReply = (1 << 12) + VisitGirl;

    public const ushort RecoveryVisitOperation = (3 << 8) + 63;
    public const ushort RecoveryVisitOperationReply = (1 << 12) + RecoveryVisitOperation;

    /// <summary>
    /// GetPlayerAllBabyChild is 768 + 4 = 772 with reply 4868. The adult list sits next to it at
    /// index 5, giving 773.
    /// </summary>
    public const ushort GetPlayerAllBabyChild = (3 << 8) + 4;
    public const ushort GetPlayerAllBabyChildReply = (1 << 12) + GetPlayerAllBabyChild;

    /// <summary>
    /// Child management and the proposal flow use indexes 80 to 90. AddChildSeat is 848 with reply
    /// 4944, the run goes up to CancelProposalRequest at 857, and RecoveryChildOperation at 858 is
    /// declared earlier.
    /// </summary>
    public const ushort AddChildSeat = (3 << 8) + 80;
    public const ushort AddChildSeatReply = (1 << 12) + AddChildSeat;

    public const ushort ChangeChildName = (3 << 8) + 81;
    public const ushort ChangeChildNameReply = (1 << 12) + ChangeChildName;

    public const ushort TrainChild = (3 << 8) + 82;
    public const ushort TrainChildReply = (1 << 12) + TrainChild;


    /// <summary>
    /// GetPlayerAllAdultChild is 773 with reply 4869. It belongs to the fetch range 0 to 8, not to
    /// the child operation range.
    /// </summary>
    public const ushort GetPlayerAllAdultChild = (3 << 8) + 5;
    public const ushort GetPlayerAllAdultChildReply = (1 << 12) + GetPlayerAllAdultChild;

    public const ushort TestChild = (3 << 8) + 83;
    public const ushort TestChildReply = (1 << 12) + TestChild;

    /// <summary>
    /// The proposal ids are 852 to 855: get, request, reject and approve. Their replies are 4948 to
    /// 4951.
    /// </summary>
    public const ushort GetProposal = (3 << 8) + 84;
    public const ushort GetProposalReply = (1 << 12) + GetProposal;

    public const ushort ProposalRequest = (3 << 8) + 85;
    public const ushort ProposalRequestReply = (1 << 12) + ProposalRequest;

    public const ushort ProposalReject = (3 << 8) + 86;
    public const ushort ProposalRejectReply = (1 << 12) + ProposalReject;

    public const ushort ProposalApprove = (3 << 8) + 87;
    public const ushort ProposalApproveReply = (1 << 12) + ProposalApprove;

    /// <summary>
    /// GetWeddingNotify is 856 with reply 4952. Although its name mentions a notification, it is an
    /// ordinary request and reply pair, not a push id from the 10 &lt;&lt; 12 range.
    /// </summary>
    public const ushort GetWeddingNotify = (3 << 8) + 88;
    public const ushort GetWeddingNotifyReply = (1 << 12) + GetWeddingNotify;

    public const ushort CancelProposalRequest = (3 << 8) + 89;
    public const ushort CancelProposalRequestReply = (1 << 12) + CancelProposalRequest;


    /// <summary>
    /// Group 4 covers stage, prison and boss requests at indexes 1 to 2, 33 to 34 and 65 to 66.
    /// Msg_GetStage is 1024 + 1 = 1025 with reply 5121, GetPrison is 1057 and Msg_GetBossInfo is
    /// 1089.
    /// </summary>
    public const ushort Msg_GetStage = (4 << 8) + 1;
    public const ushort Msg_GetStageReply = (1 << 12) + Msg_GetStage;

    public const ushort Msg_PlayStage = (4 << 8) + 2;
    public const ushort Msg_PlayStageReply = (1 << 12) + Msg_PlayStage;

    public const ushort Msg_GetBossInfo = (4 << 8) + 65;
    public const ushort Msg_GetBossInfoReply = (1 << 12) + Msg_GetBossInfo;

    /// <summary>
    /// Msg_AttackBoss is 1024 + 66 = 1090 with reply 5186.
    /// </summary>
    public const ushort Msg_AttackBoss = (4 << 8) + 66;
    public const ushort Msg_AttackBossReply = (1 << 12) + Msg_AttackBoss;

    /// <summary>
    /// Msg_GetServerTime is (2 &lt;&lt; 8) + 2 = 514 with reply 4610. It is a group 2 id even
    /// though it is declared among the group 4 ones.
    /// </summary>
    public const ushort Msg_GetServerTime = (2 << 8) + 2;
    public const ushort Msg_GetServerTimeReply = (1 << 12) + Msg_GetServerTime;

    /// <summary>
    /// GetPlayerAllItem is 774 with reply 4870. It belongs to the group 3 fetch range, while using
    /// or combining items is in group 11.
    /// </summary>
    public const ushort GetPlayerAllItem = (3 << 8) + 6;
    public const ushort GetPlayerAllItemReply = (1 << 12) + GetPlayerAllItem;

    /// <summary>
    /// Group 11 starts here. ItemUse is 11 &lt;&lt; 8 = 2816 plus index 0, with reply 6912. The
    /// same group later holds titles at 80 to 82, the palace at 128 to 129, the cabinet at 160 to
    /// 162, society at 192 to 200 and parties at 224 to 229.
    /// </summary>
    public const ushort ItemUse = (11 << 8) + 0;
    public const ushort ItemUseReply = (1 << 12) + ItemUse;

    public const ushort ItemSynthesis = (11 << 8) + 1;
    public const ushort ItemSynthesisReply = (1 << 12) + ItemSynthesis;

    /// <summary>
    /// Shop ids are group 6, indexes 0 to 3. GetShop is 1536, PurchaseItem 1537, GetShopParcel 1538
    /// and PurchaseParcel 1539, with replies 5632 to 5635.
    /// </summary>
    public const ushort GetShop = (6 << 8) + 0;
    public const ushort GetShopReply = (1 << 12) + GetShop;

    public const ushort PurchaseItem = (6 << 8) + 1;
    public const ushort PurchaseItemReply = (1 << 12) + PurchaseItem;

    /// <summary>
    /// The title ids are 2816 + 80 to 82, giving 2896 to 2898, with replies 6992 to 6994. The three
    /// pairs are declared without blank lines between them, but they follow the same formula.
    /// </summary>
    public const ushort TitleItemList = (11 << 8) + 80;
    public const ushort TitleItemListReply = (1 << 12) + TitleItemList;
    public const ushort TitleActive = (11 << 8) + 81;
    public const ushort TitleActiveReply = (1 << 12) + TitleActive;
    public const ushort TitleSet = (11 << 8) + 82;
    public const ushort TitleSetReply = (1 << 12) + TitleSet;

    public const ushort GetShopParcel = (6 << 8) + 2;
    public const ushort GetShopParcelReply = (1 << 12) + GetShopParcel;

    public const ushort PurchaseParcel = (6 << 8) + 3;
    public const ushort PurchaseParcelReply = (1 << 12) + PurchaseParcel;

    /// <summary>
    /// GetPrison is 1057 and TorturePrisoner is 1058, with replies 5153 and 5154. They sit at
    /// indexes 33 and 34 of group 4.
    /// </summary>
    public const ushort GetPrison = (4 << 8) + 33;
    public const ushort GetPrisonReply = (1 << 12) + GetPrison;

    public const ushort TorturePrisoner = (4 << 8) + 34;
    public const ushort TorturePrisonerReply = (1 << 12) + TorturePrisoner;

    /// <summary>
    /// Group 5 splits into two runs: affairs at indexes 1 to 3, giving 1281 to 1283, and produce at
    /// 17 to 19, giving 1297 to 1299. In each run the third index is the recovery entry.
    /// </summary>
    public const ushort GetAffair = (5 << 8) + 1;
    public const ushort GetAffairReply = (1 << 12) + GetAffair;

    public const ushort TakeAffair = (5 << 8) + 2;
    public const ushort TakeAffairReply = (1 << 12) + TakeAffair;

    public const ushort GetProduce = (5 << 8) + 17;
    public const ushort GetProduceReply = (1 << 12) + GetProduce;

    public const ushort TakeProduce = (5 << 8) + 18;
    public const ushort TakeProduceReply = (1 << 12) + TakeProduce;

    /// <summary>
    /// RecoveryAffair is 1280 + 3 = 1283 with reply 5379.
    /// </summary>
    public const ushort RecoveryAffair = (5 << 8) + 3;
    public const ushort RecoveryAffairReply = (1 << 12) + RecoveryAffair;


    /// <summary>
    /// RecoveryProduce is 1280 + 19 = 1299 with reply 5395.
    /// </summary>
    public const ushort RecoveryProduce = (5 << 8) + 19;
    public const ushort RecoveryProduceReply = (1 << 12) + RecoveryProduce;


    //工会
    public const ushort FindGuild = (7 << 8) + 0;
    /// <summary>
    /// Guild ids are group 7, based at 1792. Membership and management use indexes 0 to 12, info
    /// uses 16 and 17, building uses 32, bosses use 48 to 51 and the log uses 64. FindGuild is 1792
    /// with reply 5888.
    /// </summary>
    public const ushort FindGuildReply = (1 << 12) + FindGuild;

    public const ushort CreateGuild = (7 << 8) + 1;
    public const ushort CreateGuildReply = (1 << 12) + CreateGuild;

    public const ushort JoinGuild = (7 << 8) + 2;
    public const ushort JoinGuildReply = (1 << 12) + JoinGuild;

    public const ushort ListGuildMember = (7 << 8) + 3;
    public const ushort ListGuildMemberReply = (1 << 12) + ListGuildMember;

    /// <summary>
    /// ChangeGuildMemberTitle is 1796 and AppointPresident closes the management run at 1804, with
    /// replies 5892 and 5900.
    /// </summary>
    public const ushort ChangeGuildMemberTitle = (7 << 8) + 4;
    public const ushort ChangeGuildMemberTitleReply = (1 << 12) + ChangeGuildMemberTitle;

    public const ushort QuitGuild = (7 << 8) + 5;
    public const ushort QuitGuildReply = (1 << 12) + QuitGuild;

    public const ushort ExpelGuildMember = (7 << 8) + 6;
    public const ushort ExpelGuildMemberReply = (1 << 12) + ExpelGuildMember;

    public const ushort DisbandGuild = (7 << 8) + 7;
    public const ushort DisbandGuildReply = (1 << 12) + DisbandGuild;

    public const ushort ListGuildJoinRequest = (7 << 8) + 8;
    public const ushort ListGuildJoinRequestReply = (1 << 12) + ListGuildJoinRequest;

    public const ushort CheckJoinGuild = (7 << 8) + 9;
    public const ushort CheckJoinGuildReply = (1 << 12) + CheckJoinGuild;

    public const ushort ModifyGuildName = (7 << 8) + 10;
    public const ushort ModifyGuildNameReply = (1 << 12) + ModifyGuildName;

    public const ushort ModifyGuildInfo = (7 << 8) + 11;
    public const ushort ModifyGuildInfoReply = (1 << 12) + ModifyGuildInfo;

    public const ushort AppointPresident = (7 << 8) + 12;
    public const ushort AppointPresidentReply = (1 << 12) + AppointPresident;

    /// <summary>
    /// GetPlayerGuildInfo is 1808 and GetGuildInfo is 1809, with replies 5904 and 5905.
    /// </summary>
    public const ushort GetPlayerGuildInfo = (7 << 8) + 16;
    public const ushort GetPlayerGuildInfoReply = (1 << 12) + GetPlayerGuildInfo;

    public const ushort GetGuildInfo = (7 << 8) + 17;
    public const ushort GetGuildInfoReply = (1 << 12) + GetGuildInfo;

    public const ushort BuildGuild = (7 << 8) + 32;
    public const ushort BuildGuildReply = (1 << 12) + BuildGuild;

    /// <summary>
    /// The guild boss ids are 1840 to 1843: list, open, attack and rank. Their replies are 5936 to
    /// 5939.
    /// </summary>
    public const ushort ListGuildBoss = (7 << 8) + 48;
    public const ushort ListGuildBossReply = (1 << 12) + ListGuildBoss;

    public const ushort OpenGuildBoss = (7 << 8) + 49;
    public const ushort OpenGuildBossReply = (1 << 12) + OpenGuildBoss;

    public const ushort AttackGuildBoss = (7 << 8) + 50;
    public const ushort AttackGuildBossReply = (1 << 12) + AttackGuildBoss;

    public const ushort GetGuildBossRank = (7 << 8) + 51;
    public const ushort GetGuildBossRankReply = (1 << 12) + GetGuildBossRank;

    /// <summary>
    /// GuildGetLog is 1792 + 64 = 1856 with reply 5952.
    /// </summary>
    public const ushort GuildGetLog = (7 << 8) + 64;
    public const ushort GuildGetLogReply = (1 << 12) + GuildGetLog;

    //乱排行
    public const ushort RankGetGuildList = (9 << 8) + 2;
    /// <summary>
    /// Ranking uses group 9, based at 2304. The guild list at index 2 (2306) is declared before the
    /// player list at index 1 (2305), and RankWorship sits at index 16 (2320). The guild list reply
    /// is 6402.
    /// </summary>
    public const ushort RankGetGuildListReply = (1 << 12) + RankGetGuildList;

    public const ushort RankGetPlayerList = (9 << 8) + 1;
    public const ushort RankGetPlayerListReply = (1 << 12) + RankGetPlayerList;

    public const ushort RankWorship = (9 << 8) + 16;
    public const ushort RankWorshipReply = (1 << 12) + RankWorship;

    //天下第一
    public const ushort PalaceGetList = (11 << 8) + 128;
    /// <summary>
    /// PalaceGetList is 2816 + 128 = 2944 with reply 7040. PalaceWorship follows at 2945.
    /// </summary>
    public const ushort PalaceGetListReply = (1 << 12) + PalaceGetList;

    public const ushort PalaceWorship = (11 << 8) + 129;
    public const ushort PalaceWorshipReply = (1 << 12) + PalaceWorship;

    //首席内阁
    public const ushort CabinetGetInfo = (11 << 8) + 160;
    /// <summary>
    /// The cabinet ids are 2976 to 2978 with replies 7072 to 7074.
    /// </summary>
    public const ushort CabinetGetInfoReply = (1 << 12) + CabinetGetInfo;

    public const ushort CabinetGetEventInfo = (11 << 8) + 161;
    public const ushort CabinetGetEventInfoReply = (1 << 12) + CabinetGetEventInfo;

    public const ushort CabinetSendHero = (11 << 8) + 162;
    public const ushort CabinetSendHeroReply = (1 << 12) + CabinetSendHero;

    //活动排行
    public const ushort ActivityRankGetInfo = (33 << 8) + 32;
    /// <summary>
    /// Activity ids use group 33, so ActivityRankGetInfo is (33 &lt;&lt; 8) + 32 = 8448 + 32 =
    /// 8480, and its reply is 12576. The value 8448 already sets bit 13, and adding 1 &lt;&lt; 12
    /// sets bit 12 alongside it. The reply therefore reads as group 49 in the high byte.
    /// </summary>
    public const ushort ActivityRankGetInfoReply = (1 << 12) + ActivityRankGetInfo;

    //竞技场

    public const ushort ArenaGetInfo = (8 << 8) + 0;
    /// <summary>
    /// Arena ids are group 8, indexes 0 to 11 with no gaps. They run from ArenaGetInfo at 2048 to
    /// ArenaRecovery at 2059, with replies 6144 to 6155.
    /// </summary>
    public const ushort ArenaGetInfoReply = (1 << 12) + ArenaGetInfo;

    public const ushort ArenaGetDefendInfo = (8 << 8) + 1;
    public const ushort ArenaGetDefendInfoReply = (1 << 12) + ArenaGetDefendInfo;

    public const ushort ArenaGetEnemyInfo = (8 << 8) + 2;
    public const ushort ArenaGetEnemyInfoReply = (1 << 12) + ArenaGetEnemyInfo;

    /// <summary>
    /// ArenaLaunch is 2051 and ArenaSpecialLaunch is 2056. These are two separate pairs with their
    /// own replies, 6147 and 6152.
    /// </summary>
    public const ushort ArenaLaunch = (8 << 8) + 3;
    public const ushort ArenaLaunchReply = (1 << 12) + ArenaLaunch;

    public const ushort ArenaChoiceAddtion = (8 << 8) + 4;
    public const ushort ArenaChoiceAddtionReply = (1 << 12) + ArenaChoiceAddtion;

    public const ushort ArenaChioceBonus = (8 << 8) + 5;
    public const ushort ArenaChioceBonusReply = (1 << 12) + ArenaChioceBonus;

    public const ushort ArenaAttack = (8 << 8) + 6;
    public const ushort ArenaAttackReply = (1 << 12) + ArenaAttack;

    public const ushort ArenaGetHeros = (8 << 8) + 7;
    public const ushort ArenaGetHerosReply = (1 << 12) + ArenaGetHeros;

    public const ushort ArenaSpecialLaunch = (8 << 8) + 8;
    public const ushort ArenaSpecialLaunchReply = (1 << 12) + ArenaSpecialLaunch;

    public const ushort ArenaGetBoard = (8 << 8) + 9;
    public const ushort ArenaGetBoardReply = (1 << 12) + ArenaGetBoard;

    public const ushort ArenaGetPlayerInfo = (8 << 8) + 10;
    public const ushort ArenaGetPlayerInfoReply = (1 << 12) + ArenaGetPlayerInfo;

    public const ushort ArenaRecovery = (8 << 8) + 11;
    public const ushort ArenaRecoveryReply = (1 << 12) + ArenaRecovery;

    /// <summary>
    /// ActivityTaskGetRank is 8448 + 18 = 8466 with reply 12562. It is declared with the arena ids
    /// but belongs to the group 33 activity range.
    /// </summary>
    public const ushort ActivityTaskGetRank = (33 << 8) + 18;
    public const ushort ActivityTaskGetRankReply = (1 << 12) + ActivityTaskGetRank;

    //成就
    public const ushort GetDailyTask = (10 << 8) + 0;
    public const ushort GetDailyTaskReply = (1 << 12) + GetDailyTask;

    public const ushort DailyTaskFinish = (10 << 8) + 1;
    public const ushort DailyTaskFinishReply = (1 << 12) + DailyTaskFinish;

    public const ushort DailyTaskBonus = (10 << 8) + 2;
    public const ushort DailyTaskBonusReply = (1 << 12) + DailyTaskBonus;

    /// <summary>
    /// GetAchievement is 2576 and AchievementFinish is 2577, with replies 6672 and 6673.
    /// </summary>
    public const ushort GetAchievement = (10 << 8) + 16;
    public const ushort GetAchievementReply = (1 << 12) + GetAchievement;

    public const ushort AchievementFinish = (10 << 8) + 17;
    public const ushort AchievementFinishReply = (1 << 12) + AchievementFinish;

    /// <summary>
    /// The main-line ids are 2592 and 2593, with replies 6688 and 6689.
    /// </summary>
    public const ushort GetMainLine = (10 << 8) + 32;
    public const ushort GetMainLineReply = (1 << 12) + GetMainLine;

    public const ushort MainLineFinish = (10 << 8) + 33;
    public const ushort MainLineFinishReply = (1 << 12) + MainLineFinish;


    /// <summary>
    /// The sign-in ids are 2608 and 2609, with replies 6704 and 6705.
    /// </summary>
    public const ushort GetSignin = (10 << 8) + 48;
    public const ushort GetSigninReply = (1 << 12) + GetSignin;

    public const ushort SigninBonus = (10 << 8) + 49;
    public const ushort SigninBonusReply = (1 << 12) + SigninBonus;

    /// <summary>
    /// ActivityTaskGetInfo is 8464 and ActivityTaskFinish is 8465. They share group 33 with the
    /// activity rank and hero exchange ids.
    /// </summary>
    public const ushort ActivityTaskGetInfo = (33 << 8) + 16;
    public const ushort ActivityTaskGetInfoReply = (1 << 12) + ActivityTaskGetInfo;

    public const ushort ActivityTaskFinish = (33 << 8) + 17;
    public const ushort ActivityTaskFinishReply = (1 << 12) + ActivityTaskFinish;

    /// <summary>
    /// ActivityGetList is the only id in group 32: 8192 + 1 = 8193, with reply 12289.
    /// </summary>
    public const ushort ActivityGetList = (32 << 8) + 1;
    public const ushort ActivityGetListReply = (1 << 12) + ActivityGetList;

    //七日璼

    public const ushort SevenDaysGetInfo = (12 << 8) + 17;
    /// <summary>
    /// Group 12 holds reward ids in runs of 16, like group 10. First consume and totals use indexes
    /// 1 to 4, the seven-day ids use 17 and 18, and VIP uses 33 and 34. SevenDaysGetInfo is 3072 +
    /// 17 = 3089 with reply 7185.
    /// </summary>
    public const ushort SevenDaysGetInfoReply = (1 << 12) + SevenDaysGetInfo;

    public const ushort SevenDaysFinish = (12 << 8) + 18;
    public const ushort SevenDaysFinishReply = (1 << 12) + SevenDaysFinish;

    //充值获得

    public const ushort FirstConsumeGetInfo = (12 << 8) + 1;
    /// <summary>
    /// FirstConsumeGetInfo is 3073 with reply 7169, and FirstConsumeFinish is 3074 with reply 7170.
    /// </summary>
    public const ushort FirstConsumeGetInfoReply = (1 << 12) + FirstConsumeGetInfo;

    public const ushort FirstConsumeFinish = (12 << 8) + 2;
    public const ushort FirstConsumeFinishReply = (1 << 12) + FirstConsumeFinish;

    //VIP奖励

    public const ushort VIPAwardGetInfo = (12 << 8) + 33;
    /// <summary>
    /// VIPAwardGetInfo is 3072 + 33 = 3105 with reply 7201, and VIPAwardFinish is 3106 with reply
    /// 7202.
    /// </summary>
    public const ushort VIPAwardGetInfoReply = (1 << 12) + VIPAwardGetInfo;

    public const ushort VIPAwardFinish = (12 << 8) + 34;
    public const ushort VIPAwardFinishReply = (1 << 12) + VIPAwardFinish;


    //累计充值
    public const ushort ConsumeGetInfo = (12 << 8) + 3;
    /// <summary>
    /// ConsumeGetInfo is 3075 and TimeCardGetInfo is 3076, with replies 7171 and 7172. They
    /// complete the group 12 run from 1 to 4.
    /// </summary>
    public const ushort ConsumeGetInfoReply = (1 << 12) + ConsumeGetInfo;

    public const ushort TimeCardGetInfo = (12 << 8) + 4;
    public const ushort TimeCardGetInfoReply = (1 << 12) + TimeCardGetInfo;



    //邮件
    public const ushort SysMailGetList = (3 << 8) + 160;
    /// <summary>
    /// System mail uses indexes 160 and 161 of group 3, giving 928 and 929, with replies 5024 and
    /// 5025.
    /// </summary>
    public const ushort SysMailGetListReply = (1 << 12) + SysMailGetList;

    public const ushort SysMailProcess = (3 << 8) + 161;
    public const ushort SysMailProcessReply = (1 << 12) + SysMailProcess;

    /// <summary>
    /// Server pushes use 10 &lt;&lt; 12 = 40960 as their base, which is a different shift from the
    /// group 10 task ids (10 &lt;&lt; 8 = 2560). NotifyNewMail is 40961, and no Reply constant is
    /// derived from it.
    /// </summary>
    public const ushort NotifyNewMail = (10 << 12) + 1;
    
    //聊天
    public const ushort ChatGetHistory = (3 << 8) + 176;
    /// <summary>
    /// ChatGetHistory is 768 + 176 = 944 with reply 5040.
    /// </summary>
    public const ushort ChatGetHistoryReply = (1 << 12) + ChatGetHistory;

    /// <summary>
    /// ChatSend is 945 and, unlike its neighbours, has no Reply constant. The next declaration is
    /// the push NotifyChat at 40962.
    /// </summary>
    public const ushort ChatSend = (3 << 8) + 177;
    public const ushort NotifyChat = (10 << 12) + 2;

    /// <summary>
    /// GetEventHint is 768 + 192 = 960 with reply 5056.
    /// </summary>
    public const ushort GetEventHint = (3 << 8) + 192;
    public const ushort GetEventHintReply = (1 << 12) + GetEventHint;

    //关系
    public const ushort SocietyGetInfo = (11 << 8) + 192;
    /// <summary>
    /// Society ids use indexes 192 to 200 of group 11, giving 3008 to 3016, with replies 7104 to
    /// 7112.
    /// </summary>
    public const ushort SocietyGetInfoReply = (1 << 12) + SocietyGetInfo;

    public const ushort SocietyGetList = (11 << 8) + 193;
    public const ushort SocietyGetListReply = (1 << 12) + SocietyGetList;

    public const ushort SocietyGetTeamInfo = (11 << 8) + 194;
    public const ushort SocietyGetTeamInfoReply = (1 << 12) + SocietyGetTeamInfo;

    public const ushort SocietyCreateTeam = (11 << 8) + 195;
    public const ushort SocietyCreateTeamReply = (1 << 12) + SocietyCreateTeam;

    public const ushort SocietyFindTeam = (11 << 8) + 196;
    public const ushort SocietyFindTeamReply = (1 << 12) + SocietyFindTeam;

    public const ushort SocietyJoinTeam = (11 << 8) + 197;
    public const ushort SocietyJoinTeamReply = (1 << 12) + SocietyJoinTeam;

    public const ushort SocietyProtect = (11 << 8) + 198;
    public const ushort SocietyProtectReply = (1 << 12) + SocietyProtect;
    
    /// <summary>
    /// SocietyGetQuaAddtionLevel is 3015 and SocietyQuaAddtionUpgrade is 3016. These close the
    /// society run.
    /// </summary>
    public const ushort SocietyGetQuaAddtionLevel = (11 << 8) + 199;
    public const ushort SocietyGetQuaAddtionLevelReply = (1 << 12) + SocietyGetQuaAddtionLevel;

    public const ushort SocietyQuaAddtionUpgrade = (11 << 8) + 200;
    public const ushort SocietyQuaAddtionUpgradeReply = (1 << 12) + SocietyQuaAddtionUpgrade;

    //派对
    public const ushort PartyGetList = (11 << 8) + 224;
    /// <summary>
    /// Party ids are 2816 + 224 to 229, giving 3040 to 3045, with replies 7136 to 7141. They are
    /// declared without blank lines but follow the same formula.
    /// </summary>
    public const ushort PartyGetListReply = (1 << 12) + PartyGetList;
    public const ushort PartyGetRoomInfo = (11 << 8) + 225;
    public const ushort PartyGetRoomInfoReply = (1 << 12) + PartyGetRoomInfo;
    public const ushort PartyFindRoom = (11 << 8) + 226;
    public const ushort PartyFindRoomReply = (1 << 12) + PartyFindRoom;
    public const ushort PartyCreateRoom = (11 << 8) + 227;
    public const ushort PartyCreateRoomReply = (1 << 12) + PartyCreateRoom;
    public const ushort PartyJoinRoom = (11 << 8) + 228;
    public const ushort PartyJoinRoomReply = (1 << 12) + PartyJoinRoom;
    public const ushort PartyGetRecord = (11 << 8) + 229;
    public const ushort PartyGetRecordReply = (1 << 12) + PartyGetRecord;

    //武将兑换
    public const ushort ActivityHeroExchangeGetInfo = (33 << 8) + 48;
    /// <summary>
    /// The hero exchange ids are 8448 + 48 and 49, giving 8496 and 8497, with replies 12592 and
    /// 12593.
    /// </summary>
    public const ushort ActivityHeroExchangeGetInfoReply = (1 << 12) + ActivityHeroExchangeGetInfo;
    public const ushort ActivityHeroExchange = (33 << 8) + 49;
    public const ushort ActivityHeroExchangeReply = (1 << 12) + ActivityHeroExchange;
    
    //婚配
    public const ushort RelationGetList = (3 << 8) + 112;
    /// <summary>
    /// The child relation ids use indexes 112 to 117 of group 3, giving 880 to 885, with replies
    /// 4976 to 4981.
    /// </summary>
    public const ushort RelationGetListReply = (1 << 12) + RelationGetList;
    public const ushort RelationGetVisitList = (3 << 8) + 113;
    public const ushort RelationGetVisitListReply = (1 << 12) + RelationGetVisitList;
    public const ushort RelationChildVisit = (3 << 8) + 114;
    public const ushort RelationChildVisitReply = (1 << 12) + RelationChildVisit;
    public const ushort RelationChildReject = (3 << 8) + 115;
    public const ushort RelationChildRejectReply = (1 << 12) + RelationChildReject;
    public const ushort RelationChildApprove = (3 << 8) + 116;
    public const ushort RelationChildApproveReply = (1 << 12) + RelationChildApprove;
    public const ushort RelationChildCancel = (3 << 8) + 117;
    public const ushort RelationChildCancelReply = (1 << 12) + RelationChildCancel;

    //书信
    public const ushort RelationGetMailList = (3 << 8) + 128;
    /// <summary>
    /// The letter ids use indexes 128 to 130, giving 896 to 898, with replies 4992 to 4994. The
    /// reply for RelationReadMail is named RelationReadMailReplay, so refer to it by that exact
    /// name.
    /// </summary>
    public const ushort RelationGetMailListReply = (1 << 12) + RelationGetMailList;
    public const ushort RelationSendMail = (3 << 8) + 129;
    public const ushort RelationSendMailReply = (1 << 12) + RelationSendMail;
    public const ushort RelationReadMail = (3 << 8) + 130;
    public const ushort RelationReadMailReplay = (1 << 12) + RelationReadMail;

    //充值
    public const ushort NotifyRecharge = (10 << 12) + 3;
    
    /// <summary>
    /// Base for HTTP requests. Unlike the const ids, it is a mutable static field, so it can be
    /// reassigned at runtime, and every reader sees the new value.
    /// </summary>
    public static string baseUrl = "http://192.168.1.100:28080/archery/mobile/";
    /// <summary>
    /// These start as an empty string and port 0, and no member of this class assigns them. Code
    /// that opens a TCP connection from them has to set them first.
    /// </summary>
    public static string tcpIpAddress = string.Empty;
    public static int ipPort = 0;

    /// <summary>
    /// HTTP action names, kept as mutable static strings rather than const. They have no leading
    /// slash, so when one is appended to baseUrl, the trailing slash of baseUrl supplies the
    /// separator.
    /// </summary>
    public static string GuestRegister = "guestRegister";
    public static string BindFacebook = "bindFacebook";
    public static string Login = "login";
    public static string GetBaseInfo = "getBaseInfo";
    public static string UpdateBaseInfo = "updateBaseInfo";
    public static string GetUserBaseInfo = "getUserBaseInfo";
    public static string GetUserMatchInfo = "getUserMatchInfo";

    /// <summary>
    /// This GetStage is a string action name. The numeric stage request id is Msg_GetStage, which
    /// is a different member.
    /// </summary>
    public static string GetStage = "getStage";
    public static string SubmitStage = "submitStage";

    /// <summary>
    /// Fills msgDic with a label for each id it lists, keyed by the ushort value. Dictionary.Add
    /// throws ArgumentException on a key that is already present. So the method can run only once
    /// unless msgDic is cleared first, and no two ids it registers may share a value.
    /// </summary>
    public static void AddMsgTips()
    {
        // Entries are registered in a different order from the declarations, starting with
        // recommend-server and status and ending with version. This does not affect lookups, and
        // Dictionary enumeration order is not guaranteed in any case.
        msgDic.Add(Msg_P_GetRecomendServer, "Msg_P_GetRecomendServer");
        msgDic.Add(Msg_G_GetRecomendServerReply, "Msg_G_GetRecomendServerReply");

        msgDic.Add(Msg_P_GetServerStatus, "Msg_P_GetServerStatus");
        msgDic.Add(Msg_G_GetServerStatusReply, "Msg_G_GetServerStatusReply");

        // Labels are free text, not generated from the identifiers. This one reads MSG_P_Login
        // while the constant is Msg_P_Login, so do not parse a label back into a member name.
        msgDic.Add(Msg_P_Login, "MSG_P_Login");
        msgDic.Add(Msg_G_LoginReply, "Msg_G_LoginReply");

        msgDic.Add(Msg_P_GetArea, "Msg_P_GetArea");
        msgDic.Add(Msg_G_GetAreaReply, "Msg_G_GetAreaReply");

        msgDic.Add(Msg_P_GetGameServers, "Msg_P_GetGameServers");
        msgDic.Add(Msg_G_GetGameServersReply, "Msg_G_GetGameServersReply");

        msgDic.Add(Msg_P_GetPlayers, "Msg_P_GetPlayers");
        msgDic.Add(Msg_G_GetPlayersReply, "Msg_G_GetPlayersReply");

        msgDic.Add(Msg_P_SelectGameServer, "Msg_P_SelectGameServer");
        msgDic.Add(Msg_G_SelectGameServerReply, "Msg_G_SelectGameServerReply");

        // A key of 515 maps to UpdatePlayerDevice and 4611 maps to its reply. Each pair below
        // follows the same request then reply pattern.
        msgDic.Add(UpdatePlayerDevice, "UpdatePlayerDevice");
        msgDic.Add(UpdatePlayerDeviceReply, "UpdatePlayerDeviceReply");

        msgDic.Add(NewPlayer, "NewPlayer");
        msgDic.Add(NewPlayerReply, "NewPlayerReply");

        msgDic.Add(NewPlayerSet, "NewPlayerSet");
        msgDic.Add(NewPlayerSetReply, "NewPlayerSetReply");
        

        msgDic.Add(Msg_P_LoginPlayer, "Msg_P_LoginPlayer");
        msgDic.Add(Msg_G_LoginPlayerReply, "Msg_G_LoginPlayerReply");
        
        // The label uses the MSG_ capitals even though the constant uses Msg_. The reply label on
        // the next line uses Msg_.
        msgDic.Add(Msg_P_GetPlayerInfo, "MSG_P_GetPlayerInfo");
        msgDic.Add(Msg_G_GetPlayerInfoReply, "Msg_G_GetPlayerInfoReply");

        msgDic.Add(PlayerUpgradeLevel, "PlayerUpgradeLevel");
        msgDic.Add(PlayerUpgradeLevelReply, "PlayerUpgradeLevelReply");

        msgDic.Add(PlayerRename, "PlayerRename");
        msgDic.Add(PlayerRenameReply, "PlayerRenameReply");

        msgDic.Add(Msg_P_CreatePlayer, "MSG_P_CreatePlayer");
        msgDic.Add(Msg_G_CreatePlayerReply, "Msg_G_CreatePlayerReply");

        msgDic.Add(Msg_P_GetPlayerAllHero, "MSG_P_GetPlayerAllHero");
        msgDic.Add(Msg_G_GetPlayerAllHeroReply, "Msg_G_GetPlayerAllHeroReply");

        // The hero block registers keys 784 to 800 for requests and 4880 to 4896 for replies, in a
        // different order from the declarations.
        msgDic.Add(Msg_P_UpgradeHeroLevel, "Msg_P_UpgradeHeroLevel");
        msgDic.Add(Msg_G_UpgradeHeroLevelReply, "Msg_G_UpgradeHeroLevelReply");

        msgDic.Add(Msg_P_UpgradeHeroRank, "Msg_P_UpgradeHeroRank");
        msgDic.Add(Msg_G_UpgradeHeroRankReply, "Msg_G_UpgradeHeroRankReply");

        msgDic.Add(Msg_P_UpgradeHeroSkill, "Msg_P_UpgradeHeroSkill");
        msgDic.Add(Msg_G_UpgradeHeroSkillReply, "Msg_G_UpgradeHeroSkillReply");

        msgDic.Add(Msg_P_UpgradeHeroQua, "Msg_P_UpgradeHeroQua");
        msgDic.Add(Msg_G_UpgradeHeroQuaReply, "Msg_G_UpgradeHeroQuaReply");

        msgDic.Add(Msg_P_UpgradeHeroHalo, "Msg_P_UpgradeHeroHalo");
        msgDic.Add(Msg_G_UpgradeHeroHaloReply, "Msg_G_UpgradeHeroHaloReply");

        msgDic.Add(Msg_P_GetExiledHero, "Msg_P_GetExiledHero");
        msgDic.Add(Msg_G_GetExiledHeroReply, "Msg_G_GetExiledHeroReply");

        msgDic.Add(Msg_P_ExileHero, "Msg_P_ExileHero");
        msgDic.Add(Msg_G_ExileHeroReply, "Msg_G_ExileHeroReply");

        msgDic.Add(Msg_P_RecallHero, "Msg_P_RecallHero");
        msgDic.Add(Msg_G_RecallHeroReply, "Msg_G_RecallHeroReply");

        msgDic.Add(Msg_P_AddHeroExileSeat, "Msg_P_AddHeroExileSeat");
        msgDic.Add(Msg_G_AddHeroExileSeatReply, "Msg_G_AddHeroExileSeatReply");

        msgDic.Add(Msg_P_GetLearningHero, "Msg_P_GetLearningHero");
        msgDic.Add(Msg_G_GetLearningHeroReply, "Msg_G_GetLearningHeroReply");

        msgDic.Add(Msg_P_StartHeroLearning, "Msg_P_StartHeroLearning");
        msgDic.Add(Msg_G_StartHeroLearningReply, "Msg_G_StartHeroLearningReply");

        msgDic.Add(Msg_P_EndHeroLearning, "Msg_P_EndHeroLearning");
        msgDic.Add(Msg_G_EndHeroLearningReply, "Msg_G_EndHeroLearningReply");

        msgDic.Add(Msg_P_AddHeroLearningSeat, "Msg_P_AddHeroLearningSeat");
        msgDic.Add(Msg_G_AddHeroLearningSeatReply, "Msg_G_AddHeroLearningSeatReply");

        msgDic.Add(Msg_P_ChangeHeroSkin, "Msg_P_ChangeHeroSkin");
        msgDic.Add(Msg_G_ChangeHeroSkinReply, "Msg_G_ChangeHeroSkinReply");

        msgDic.Add(Msg_P_RecoveryHeroAct, "Msg_P_RecoveryHeroAct");
        msgDic.Add(Msg_G_RecoveryHeroActReply, "Msg_G_RecoveryHeroActReply");

        msgDic.Add(Msg_P_StartAllHeroLearning, "Msg_P_StartAllHeroLearning");
        msgDic.Add(Msg_G_StartAllHeroLearningReply, "Msg_G_StartAllHeroLearningReply");

        msgDic.Add(Msg_P_EndAllHeroLearning, "Msg_P_EndAllHeroLearning");
        msgDic.Add(Msg_G_EndAllHeroLearningReply, "Msg_G_EndAllHeroLearningReply");

        // The girl entries cover key 771 and the range 816 to 831, with 4096 added for each reply.
        msgDic.Add(GetPlayerAllGirl, "GetPlayerAllGirl");
        msgDic.Add(GetPlayerAllGirlReply, "GetPlayerAllGirlReply");

        msgDic.Add(GetGirlOperation, "GetGirlOperation");
        msgDic.Add(GetGirlOperationReply, "GetGirlOperationReply");

        msgDic.Add(ApproachesGirl, "ApproachesGirl");
        msgDic.Add(ApproachesGirlReply, "ApproachesGirlReply");

        msgDic.Add(ChangeGirlSkin, "ChangeGirlSkin");
        msgDic.Add(ChangeGirlSkinReply, "ChangeGirlSkinReply");

        msgDic.Add(ChangeGirlTitle, "ChangeGirlTitle");
        msgDic.Add(ChangeGirlTitleReply, "ChangeGirlTitleReply");

        msgDic.Add(RewardGirl, "RewardGirl");
        msgDic.Add(RewardGirlReply, "RewardGirlReply");

        msgDic.Add(UpgradeGirlSkill, "UpgradeGirlSkill");
        msgDic.Add(UpgradeGirlSkillReply, "UpgradeGirlSkillReply");

        msgDic.Add(GetExiledGirl, "GetExiledGirl");
        msgDic.Add(GetExiledGirlReply, "GetExiledGirlReply");

        msgDic.Add(ExileGirl, "ExileGirl");
        msgDic.Add(ExileGirlReply, "ExileGirlReply");

        msgDic.Add(RecallGirl, "RecallGirl");
        msgDic.Add(RecallGirlReply, "RecallGirlReply");

        msgDic.Add(AddGirlExileSeat, "AddGirlExileSeat");
        msgDic.Add(AddGirlExileSeatReply, "AddGirlExileSeatReply");

        msgDic.Add(RecoveryGirlOperation, "RecoveryGirlOperation");
        msgDic.Add(RecoveryGirlOperationReply, "RecoveryGirlOperationReply");


        msgDic.Add(RecoveryChildOperation, "RecoveryChildOperation");
        msgDic.Add(RecoveryChildOperationReply, "RecoveryChildOperationReply");

        msgDic.Add(RewardItemGirl, "RewardItemGirl");
        msgDic.Add(RewardItemGirlReply, "RewardItemGirlReply");

        msgDic.Add(GetVisitOperation, "GetVisitOperation");
        msgDic.Add(GetVisitOperationReply, "GetVisitOperationReply");

        msgDic.Add(IncreaseVisitLuck, "IncreaseVisitLuck");
        msgDic.Add(IncreaseVisitLuckReply, "IncreaseVisitLuckReply");

        msgDic.Add(VisitGirl, "VisitGirl");
        msgDic.Add(VisitGirlReply, "VisitGirlReply");
        
        msgDic.Add(RecoveryVisitOperation, "RecoveryVisitOperation");
        msgDic.Add(RecoveryVisitOperationReply, "RecoveryVisitOperationReply");

        // The child and proposal keys run from 772 and 773 through 848 to 858, registered in
        // declaration order.
        msgDic.Add(GetPlayerAllBabyChild, "GetPlayerAllBabyChild");
        msgDic.Add(GetPlayerAllBabyChildReply, "GetPlayerAllBabyChildReply");

        msgDic.Add(AddChildSeat, "AddChildSeat");
        msgDic.Add(AddChildSeatReply, "AddChildSeatReply");

        msgDic.Add(ChangeChildName, "ChangeChildName");
        msgDic.Add(ChangeChildNameReply, "ChangeChildNameReply");

        msgDic.Add(TrainChild, "TrainChild");
        msgDic.Add(TrainChildReply, "TrainChildReply");


        msgDic.Add(GetPlayerAllAdultChild, "GetPlayerAllAdultChild");
        msgDic.Add(GetPlayerAllAdultChildReply, "GetPlayerAllAdultChildReply");


        msgDic.Add(TestChild, "TestChild");
        msgDic.Add(TestChildReply, "TestChildReply");

        msgDic.Add(GetProposal, "GetProposal");
        msgDic.Add(GetProposalReply, "GetProposalReply");

        msgDic.Add(ProposalRequest, "ProposalRequest");
        msgDic.Add(ProposalRequestReply, "ProposalRequestReply");

        msgDic.Add(ProposalReject, "ProposalReject");
        msgDic.Add(ProposalRejectReply, "ProposalRejectReply");

        msgDic.Add(ProposalApprove, "ProposalApprove");
        msgDic.Add(ProposalApproveReply, "ProposalApproveReply");

        msgDic.Add(GetWeddingNotify, "GetWeddingNotify");
        msgDic.Add(GetWeddingNotifyReply, "GetWeddingNotifyReply");

        msgDic.Add(CancelProposalRequest, "CancelProposalRequest");
        msgDic.Add(CancelProposalRequestReply, "CancelProposalRequestReply");

        // Group 4 keys: 1025 and 1026 for stages, and 1089 and 1090 for bosses. The prison pair
        // 1057 and 1058 is registered further down.
        msgDic.Add(Msg_GetStage, "Msg_GetStage");
        msgDic.Add(Msg_GetStageReply, "Msg_GetStageReply");

        msgDic.Add(Msg_PlayStage, "Msg_PlayStage");
        msgDic.Add(Msg_PlayStageReply, "Msg_PlayStageReply");

        msgDic.Add(Msg_GetBossInfo, "Msg_GetBossInfo");
        msgDic.Add(Msg_GetBossInfoReply, "Msg_GetBossInfoReply");

        msgDic.Add(Msg_AttackBoss, "Msg_AttackBoss");
        msgDic.Add(Msg_AttackBossReply, "Msg_AttackBossReply");

        // Key 514 maps to Msg_GetServerTime and 4610 maps to its reply.
        msgDic.Add(Msg_GetServerTime, "Msg_GetServerTime");
        msgDic.Add(Msg_GetServerTimeReply, "Msg_GetServerTimeReply");

        msgDic.Add(GetPlayerAllItem, "GetPlayerAllItem");
        msgDic.Add(GetPlayerAllItemReply, "GetPlayerAllItemReply");

        // Group 11 item keys start at 2816, and their replies start at 6912.
        msgDic.Add(ItemUse, "ItemUse");
        msgDic.Add(ItemUseReply, "ItemUseReply");

        msgDic.Add(ItemSynthesis, "ItemSynthesis");
        msgDic.Add(ItemSynthesisReply, "ItemSynthesisReply");

        msgDic.Add(GetShop, "GetShop");
        msgDic.Add(GetShopReply, "GetShopReply");


        msgDic.Add(PurchaseItem, "PurchaseItem");
        msgDic.Add(PurchaseItemReply, "PurchaseItemReply");

        msgDic.Add(TitleItemList, "TitleItemList");
        msgDic.Add(TitleItemListReply, "TitleItemListReply");

        msgDic.Add(TitleActive, "TitleActive");
        msgDic.Add(TitleActiveReply, "TitleActiveReply");

        msgDic.Add(TitleSet, "TitleSet");
        msgDic.Add(TitleSetReply, "TitleSetReply");
        
        msgDic.Add(GetShopParcel, "GetShopParcel");
        msgDic.Add(GetShopParcelReply, "GetShopParcelReply");

        msgDic.Add(PurchaseParcel, "PurchaseParcel");
        msgDic.Add(PurchaseParcelReply, "PurchaseParcelReply");

        msgDic.Add(GetPrison, "GetPrison");
        msgDic.Add(GetPrisonReply, "GetPrisonReply");

        msgDic.Add(TorturePrisoner, "TorturePrisoner");
        msgDic.Add(TorturePrisonerReply, "TorturePrisonerReply");

        msgDic.Add(GetAffair, "GetAffair");
        msgDic.Add(GetAffairReply, "GetAffairReply");

        msgDic.Add(TakeAffair, "TakeAffair");
        msgDic.Add(TakeAffairReply, "TakeAffairReply");

        msgDic.Add(GetProduce, "GetProduce");
        msgDic.Add(GetProduceReply, "GetProduceReply");

        msgDic.Add(TakeProduce, "TakeProduce");
        msgDic.Add(TakeProduceReply, "TakeProduceReply");

        msgDic.Add(RecoveryAffair, "RecoveryAffair");
        msgDic.Add(RecoveryAffairReply, "RecoveryAffairReply");

        msgDic.Add(RecoveryProduce, "RecoveryProduce");
        msgDic.Add(RecoveryProduceReply, "RecoveryProduceReply");

        // The activity rank key 8480 and its reply 12576 are the first group 33 entries
        // registered.
        msgDic.Add(ActivityRankGetInfo, "ActivityRankGetInfo");
        msgDic.Add(ActivityRankGetInfoReply, "ActivityRankGetInfoReply");

        msgDic.Add(PalaceGetList, "PalaceGetList");
        msgDic.Add(PalaceGetListReply, "PalaceGetListReply");

        msgDic.Add(PalaceWorship, "PalaceWorship");
        msgDic.Add(PalaceWorshipReply, "PalaceWorshipReply");

        msgDic.Add(CabinetGetInfo, "CabinetGetInfo");
        msgDic.Add(CabinetGetInfoReply, "CabinetGetInfoReply");

        msgDic.Add(CabinetGetEventInfo, "CabinetGetEventInfo");
        msgDic.Add(CabinetGetEventInfoReply, "CabinetGetEventInfoReply");

        msgDic.Add(CabinetSendHero, "CabinetSendHero");
        msgDic.Add(CabinetSendHeroReply, "CabinetSendHeroReply");

        // The rank keys are 2306, 2305 and 2320, registered guild list first, matching the
        // declarations.
        msgDic.Add(RankGetGuildList, "RankGetGuildList");
        msgDic.Add(RankGetGuildListReply, "RankGetGuildListReply");

        msgDic.Add(RankGetPlayerList, "RankGetPlayerList");
        msgDic.Add(RankGetPlayerListReply, "RankGetPlayerListReply");

        msgDic.Add(RankWorship, "RankWorship");
        msgDic.Add(RankWorshipReply, "RankWorshipReply");

        // The guild boss rank and log keys (1843 and 1856) are registered before the rest of the
        // guild ids. Key order has no effect on lookups.
        msgDic.Add(GetGuildBossRank, "GetGuildBossRank");
        msgDic.Add(GetGuildBossRankReply, "GetGuildBossRankReply");

        msgDic.Add(GuildGetLog, "GuildGetLog");
        msgDic.Add(GuildGetLogReply, "GuildGetLogReply");

        msgDic.Add(FindGuild, "FindGuild");
        msgDic.Add(FindGuildReply, "FindGuildReply");

        msgDic.Add(CreateGuild, "CreateGuild");
        msgDic.Add(CreateGuildReply, "CreateGuildReply");
        
        msgDic.Add(JoinGuild, "JoinGuild");
        msgDic.Add(JoinGuildReply, "JoinGuildReply");

        msgDic.Add(ListGuildMember, "ListGuildMember");
        msgDic.Add(ListGuildMemberReply, "ListGuildMemberReply");

        msgDic.Add(ChangeGuildMemberTitle, "ChangeGuildMemberTitle");
        msgDic.Add(ChangeGuildMemberTitleReply, "ChangeGuildMemberTitleReply");

        msgDic.Add(QuitGuild, "QuitGuild");
        msgDic.Add(QuitGuildReply, "QuitGuildReply");

        msgDic.Add(ExpelGuildMember, "ExpelGuildMember");
        msgDic.Add(ExpelGuildMemberReply, "ExpelGuildMemberReply");

        msgDic.Add(DisbandGuild, "DisbandGuild");
        msgDic.Add(DisbandGuildReply, "DisbandGuildReply");

        msgDic.Add(ListGuildJoinRequest, "ListGuildJoinRequest");
        msgDic.Add(ListGuildJoinRequestReply, "ListGuildJoinRequestReply");

        msgDic.Add(CheckJoinGuild, "CheckJoinGuild");
        msgDic.Add(CheckJoinGuildReply, "CheckJoinGuildReply");

        msgDic.Add(ModifyGuildName, "ModifyGuildName");
        msgDic.Add(ModifyGuildNameReply, "ModifyGuildNameReply");

        msgDic.Add(ModifyGuildInfo, "ModifyGuildInfo");
        msgDic.Add(ModifyGuildInfoReply, "ModifyGuildInfoReply");

        msgDic.Add(AppointPresident, "AppointPresident");
        msgDic.Add(AppointPresidentReply, "AppointPresidentReply");

        msgDic.Add(GetPlayerGuildInfo, "GetPlayerGuildInfo");
        msgDic.Add(GetPlayerGuildInfoReply, "GetPlayerGuildInfoReply");

        msgDic.Add(GetGuildInfo, "GetGuildInfo");
        msgDic.Add(GetGuildInfoReply, "GetGuildInfoReply");

        msgDic.Add(BuildGuild, "BuildGuild");
        msgDic.Add(BuildGuildReply, "BuildGuildReply");

        msgDic.Add(ListGuildBoss, "ListGuildBoss");
        msgDic.Add(ListGuildBossReply, "ListGuildBossReply");

        msgDic.Add(OpenGuildBoss, "OpenGuildBoss");
        msgDic.Add(OpenGuildBossReply, "OpenGuildBossReply");

        msgDic.Add(AttackGuildBoss, "AttackGuildBoss");
        msgDic.Add(AttackGuildBossReply, "AttackGuildBossReply");

        // Arena keys 2048 to 2059 and replies 6144 to 6155 are registered in index order.
        msgDic.Add(ArenaGetInfo, "ArenaGetInfo");
        msgDic.Add(ArenaGetInfoReply, "ArenaGetInfoReply");

        msgDic.Add(ArenaGetDefendInfo, "ArenaGetDefendInfo");
        msgDic.Add(ArenaGetDefendInfoReply, "ArenaGetDefendInfoReply");

        msgDic.Add(ArenaGetEnemyInfo, "ArenaGetEnemyInfo");
        msgDic.Add(ArenaGetEnemyInfoReply, "ArenaGetEnemyInfoReply");

        msgDic.Add(ArenaLaunch, "ArenaLaunch");
        msgDic.Add(ArenaLaunchReply, "ArenaLaunchReply");

        msgDic.Add(ArenaChoiceAddtion, "ArenaChoiceAddtion");
        msgDic.Add(ArenaChoiceAddtionReply, "ArenaChoiceAddtionReply");

        msgDic.Add(ArenaChioceBonus, "ArenaChioceBonus");
        msgDic.Add(ArenaChioceBonusReply, "ArenaChioceBonusReply");

        msgDic.Add(ArenaAttack, "ArenaAttack");
        msgDic.Add(ArenaAttackReply, "ArenaAttackReply");

        msgDic.Add(ArenaGetHeros, "ArenaGetHeros");
        msgDic.Add(ArenaGetHerosReply, "ArenaGetHerosReply");

        msgDic.Add(ArenaSpecialLaunch, "ArenaSpecialLaunch");
        msgDic.Add(ArenaSpecialLaunchReply, "ArenaSpecialLaunchReply");

        msgDic.Add(ArenaGetBoard, "ArenaGetBoard");
        msgDic.Add(ArenaGetBoardReply, "ArenaGetBoardReply");

        msgDic.Add(ArenaGetPlayerInfo, "ArenaGetPlayerInfo");
        msgDic.Add(ArenaGetPlayerInfoReply, "ArenaGetPlayerInfoReply");

        msgDic.Add(ArenaRecovery, "ArenaRecovery");
        msgDic.Add(ArenaRecoveryReply, "ArenaRecoveryReply");

        msgDic.Add(ActivityTaskGetRank, "ActivityTaskGetRank");
        msgDic.Add(ActivityTaskGetRankReply, "ActivityTaskGetRankReply");

        // Task keys in group 10 start at 2560, followed by the activity task keys 8464 and 8465
        // and the activity list key 8193.
        msgDic.Add(GetDailyTask, "GetDailyTask");
        msgDic.Add(GetDailyTaskReply, "GetDailyTaskReply");

        msgDic.Add(DailyTaskFinish, "DailyTaskFinish");
        msgDic.Add(DailyTaskFinishReply, "DailyTaskFinishReply");

        msgDic.Add(DailyTaskBonus, "DailyTaskBonus");
        msgDic.Add(DailyTaskBonusReply, "DailyTaskBonusReply");

        msgDic.Add(GetAchievement, "GetAchievement");
        msgDic.Add(GetAchievementReply, "GetAchievementReply");

        msgDic.Add(AchievementFinish, "AchievementFinish");
        msgDic.Add(AchievementFinishReply, "AchievementFinishReply");

        msgDic.Add(GetMainLine, "GetMainLine");
        msgDic.Add(GetMainLineReply, "GetMainLineReply");

        msgDic.Add(MainLineFinish, "MainLineFinish");
        msgDic.Add(MainLineFinishReply, "MainLineFinishReply");

        msgDic.Add(GetSignin, "GetSignin");
        msgDic.Add(GetSigninReply, "GetSigninReply");

        msgDic.Add(SigninBonus, "SigninBonus");
        msgDic.Add(SigninBonusReply, "SigninBonusReply");

        msgDic.Add(ActivityTaskGetInfo, "ActivityTaskGetInfo");
        msgDic.Add(ActivityTaskGetInfoReply, "ActivityTaskGetInfoReply");
        
        msgDic.Add(ActivityTaskFinish, "ActivityTaskFinish");
        msgDic.Add(ActivityTaskFinishReply, "ActivityTaskFinishReply");

        msgDic.Add(ActivityGetList, "ActivityGetList");
        msgDic.Add(ActivityGetListReply, "ActivityGetListReply");

        // Group 12 reward keys: 3089 and 3090, 3073 and 3074, 3105 and 3106, then 3075 and 3076.
        msgDic.Add(SevenDaysGetInfo, "SevenDaysGetInfo");
        msgDic.Add(SevenDaysGetInfoReply, "SevenDaysGetInfoReply");

        msgDic.Add(SevenDaysFinish, "SevenDaysFinish");
        msgDic.Add(SevenDaysFinishReply, "SevenDaysFinishReply");

        msgDic.Add(FirstConsumeGetInfo, "FirstConsumeGetInfo");
        msgDic.Add(FirstConsumeGetInfoReply, "FirstConsumeGetInfoReply");

        msgDic.Add(FirstConsumeFinish, "FirstConsumeFinish");
        msgDic.Add(FirstConsumeFinishReply, "FirstConsumeFinishReply");

        msgDic.Add(VIPAwardGetInfo, "VIPAwardGetInfo");
        msgDic.Add(VIPAwardGetInfoReply, "VIPAwardGetInfoReply");

        msgDic.Add(VIPAwardFinish, "VIPAwardFinish");
        msgDic.Add(VIPAwardFinishReply, "VIPAwardFinishReply");

        msgDic.Add(ConsumeGetInfo, "ConsumeGetInfo");
        msgDic.Add(ConsumeGetInfoReply, "ConsumeGetInfoReply");

        msgDic.Add(TimeCardGetInfo, "TimeCardGetInfo");
        msgDic.Add(TimeCardGetInfoReply, "TimeCardGetInfoReply");

        msgDic.Add(SysMailGetList, "SysMailGetList");
        msgDic.Add(SysMailGetListReply, "SysMailGetListReply");
        
        msgDic.Add(SysMailProcess, "SysMailProcess");
        msgDic.Add(SysMailProcessReply, "SysMailProcessReply");

        // Push ids get a single entry each, with no reply partner. Key 40961 maps to
        // NotifyNewMail.
        msgDic.Add(NotifyNewMail, "NotifyNewMail");

        msgDic.Add(ChatGetHistory, "ChatGetHistory");
        msgDic.Add(ChatGetHistoryReply, "ChatGetHistoryReply");

        // ChatSend is registered without a reply, matching its declaration, and NotifyChat (40962)
        // follows it.
        msgDic.Add(ChatSend, "ChatSend");
        msgDic.Add(NotifyChat, "NotifyChat");

        msgDic.Add(GetEventHint, "GetEventHint");
        msgDic.Add(GetEventHintReply, "GetEventHintReply");

        // Society keys 3008 to 3016 are registered in pairs with replies 7104 to 7112.
        msgDic.Add(SocietyGetInfo, "SocietyGetInfo");
        msgDic.Add(SocietyGetInfoReply, "SocietyGetInfoReply");

        msgDic.Add(SocietyGetList, "SocietyGetList");
        msgDic.Add(SocietyGetListReply, "SocietyGetListReply");

        msgDic.Add(SocietyGetTeamInfo, "SocietyGetTeamInfo");
        msgDic.Add(SocietyGetTeamInfoReply, "SocietyGetTeamInfoReply");

        msgDic.Add(SocietyCreateTeam, "SocietyCreateTeam");
        msgDic.Add(SocietyCreateTeamReply, "SocietyCreateTeamReply");
        
        msgDic.Add(SocietyFindTeam, "SocietyFindTeam");
        msgDic.Add(SocietyFindTeamReply, "SocietyFindTeamReply");

        msgDic.Add(SocietyJoinTeam, "SocietyJoinTeam");
        msgDic.Add(SocietyJoinTeamReply, "SocietyJoinTeamReply");
        
        msgDic.Add(SocietyProtect, "SocietyProtect");
        msgDic.Add(SocietyProtectReply, "SocietyProtectReply");

        msgDic.Add(SocietyGetQuaAddtionLevel, "SocietyGetQuaAddtionLevel");
        msgDic.Add(SocietyGetQuaAddtionLevelReply, "SocietyGetQuaAddtionLevelReply");
        
        msgDic.Add(SocietyQuaAddtionUpgrade, "SocietyQuaAddtionUpgrade");
        msgDic.Add(SocietyQuaAddtionUpgradeReply, "SocietyQuaAddtionUpgradeReply");

        // Party keys 3040 to 3045 and replies 7136 to 7141 are registered without blank lines
        // between them.
        msgDic.Add(PartyGetList, "PartyGetList");
        msgDic.Add(PartyGetListReply, "PartyGetListReply");
        msgDic.Add(PartyGetRoomInfo, "PartyGetRoomInfo");
        msgDic.Add(PartyGetRoomInfoReply, "PartyGetRoomInfoReply");
        msgDic.Add(PartyFindRoom, "PartyFindRoom");
        msgDic.Add(PartyFindRoomReply, "PartyFindRoomReply");
        msgDic.Add(PartyCreateRoom, "PartyCreateRoom");
        msgDic.Add(PartyCreateRoomReply, "PartyCreateRoomReply");
        msgDic.Add(PartyJoinRoom, "PartyJoinRoom");
        msgDic.Add(PartyJoinRoomReply, "PartyJoinRoomReply");
        msgDic.Add(PartyGetRecord, "PartyGetRecord");
        msgDic.Add(PartyGetRecordReply, "PartyGetRecordReply");

        msgDic.Add(ActivityHeroExchangeGetInfo, "ActivityHeroExchangeGetInfo");
        msgDic.Add(ActivityHeroExchangeGetInfoReply, "ActivityHeroExchangeGetInfoReply");
        msgDic.Add(ActivityHeroExchange, "ActivityHeroExchange");
        msgDic.Add(ActivityHeroExchangeReply, "ActivityHeroExchangeReply");
        
        // The child relation keys are 880 to 885, with replies 4976 to 4981.
        msgDic.Add(RelationGetList, "RelationGetList");
        msgDic.Add(RelationGetListReply, "RelationGetListReply");
        msgDic.Add(RelationGetVisitList, "RelationGetVisitList");
        msgDic.Add(RelationGetVisitListReply, "RelationGetVisitListReply");
        msgDic.Add(RelationChildVisit, "RelationChildVisit");
        msgDic.Add(RelationChildVisitReply, "RelationChildVisitReply");
        msgDic.Add(RelationChildReject, "RelationChildReject");
        msgDic.Add(RelationChildRejectReply, "RelationChildRejectReply");
        msgDic.Add(RelationChildApprove, "RelationChildApprove");
        msgDic.Add(RelationChildApproveReply, "RelationChildApproveReply");
        msgDic.Add(RelationChildCancel, "RelationChildCancel");
        msgDic.Add(RelationChildCancelReply, "RelationChildCancelReply");

        msgDic.Add(RelationGetMailList, "RelationGetMailList");
        msgDic.Add(RelationGetMailListReply, "RelationGetMailListReply");
        msgDic.Add(RelationSendMail, "RelationSendMail");
        msgDic.Add(RelationSendMailReply, "RelationSendMailReply");

        // Key 40963 maps to NotifyRecharge, the third push id.
        msgDic.Add(NotifyRecharge, "NotifyRecharge");

        // The version pair is registered last: key 2 for the request and 4098 for the reply.
        msgDic.Add(Msg_P_GetVersion, "Msg_P_GetVersion");
        msgDic.Add(Msg_P_GetVersionReply, "Msg_P_GetVersionReply");
    }

    /// <summary>
    /// Static field initializers run before any static member is first used, so msgDic already
    /// exists when AddMsgTips runs, even though it is declared after the method. Until that call
    /// the dictionary is empty. For an id with no entry, the indexer throws KeyNotFoundException,
    /// while TryGetValue returns false.
    /// </summary>
    public static Dictionary<ushort, string> msgDic = new Dictionary<ushort, string>();
}
