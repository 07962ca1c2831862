/*
 * Gives names to integer text IDs and turns those IDs into display text in the current language.
 * LangKey holds only public static int fields that code passes as keys. LangTable owns the rows in
 * langList, copies them into a private dictionary in RefreshData, and answers GetLang and
 * ColorLang from that dictionary. The required order is: fill langList, call RefreshData, then
 * look up text. Before RefreshData every lookup misses and returns the key as a string. CurLang
 * and the color tag strings are static and shared by every LangTable, while the dictionary belongs
 * to one instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each field is a static int, not a const, so it can be reassigned at runtime and cannot be used
/// as a case label in a switch. A number finds text only when it equals the ID of a LangConfig row
/// that LangTable.RefreshData has indexed, because lookups go through a dictionary keyed by that
/// ID. Renaming a field is harmless, but changing its value points it at a different row.
/// </summary>
public class LangKey
{
    /// <summary>
    /// Numbering starts at 7 and rises by one per field through 557 with no gaps. A new key in this
    /// range needs a number that no other field uses, or two names would resolve to the same row.
    /// </summary>
    public static int UILogin_qu = 7;
    public static int UILogin_android = 8;
    public static int UILogin_IOS = 9;
    public static int UILogin_offLine = 10;
    public static int UILogin_recommond = 11;
    public static int UILogin_hot = 12;
    public static int UILogin_UserExist = 13;
    public static int UILogin_Enter = 14;
    public static int UILogin_Create = 15;
    public static int UILogin_Title = 16;
    public static int UILogin_LastTitle = 17;
    public static int UILogin_ServerTitle = 18;
    /// <summary>
    /// The UIMain keys continue straight on from UILogin. The prefix before the underscore only
    /// groups keys by name; nothing in the lookup reads it.
    /// </summary>
    public static int UIMain_LimitTimeAct = 19;
    public static int UIMain_FourHeroAct = 20;
    public static int UIMain_FiveHeroAct = 21;
    public static int UIMain_HelpName = 22;
    public static int UIMain_MailName = 23;
    public static int UIMain_SetupName = 24;
    public static int UIMain_knightLabel = 25;
    public static int UIMain_bagLabel = 26;
    public static int UIMain_taskLabel = 27;
    public static int UIMain_achieveLabel = 28;
    public static int UIMain_marketLabel = 29;
    public static int UIMain_welfareLabel = 30;
    public static int UIMain_ShiLiLabel = 31;
    public static int UIMain_GuanZhiLabel = 32;
    /// <summary>
    /// UIHero keys take one unbroken run, 33 to 82.
    /// </summary>
    public static int UIHero_DangQianMenKe = 33;
    public static int UIHero_LiuFangMenKe = 34;
    public static int UIHero_MenKePeiYang = 35;
    public static int UIHero_GuiZeShuoMing = 36;
    public static int UIHero_UpLvNeedMoney = 37;
    public static int UIHero_DengJi = 38;
    public static int UIHero_TeChang = 39;
    public static int UIHero_ShuXing = 40;
    public static int UIHero_WuLi = 41;
    public static int UIHero_ZhiLi = 42;
    public static int UIHero_ZhengZhi = 43;
    public static int UIHero_MeiLi = 44;
    public static int UIHero_ShengJi = 45;
    public static int UIHero_ShengJue = 46;
    public static int UIHero_ZiZhi = 47;
    public static int UIHero_JiNeng = 48;
    public static int UIHero_GuangHuan = 49;
    public static int UIHero_PiFu = 50;
    public static int UIHero_ZiZhiJingYan = 51;
    public static int UIHero_JiNengJingYan = 52;
    public static int UIHero_ZongHeZiZhi = 53;
    public static int UIHero_DangQianXiaoGuo = 54;
    public static int UIHero_UpXiaoGuo = 55;
    public static int UIHero_UpXiaoHao = 56;
    public static int UIHero_BaoJiGaiLv = 57;
    public static int UIHero_BaoJiShangHai = 58;
    public static int UIHero_UpTiaoJian = 59;
    public static int UIHero_PiFuShu = 60;
    public static int UIHero_SkinDesc = 61;
    public static int UIHero_Use = 62;
    public static int UIHero_BookUp = 63;
    public static int UIHero_UpGaiLv = 64;
    public static int UIHero_BookExp = 65;
    public static int UIHero_TiBaHero = 66;
    public static int UIHero_TiBaSuoXuItem = 67;
    public static int UIHero_TiBa = 68;
    public static int UIHero_DangQianShenFen = 69;
    public static int UIHero_DengJiShangXian = 70;
    public static int UIHero_TiBaShenFen = 71;
    public static int UIHero_RankNanJue = 72;
    public static int UIHero_RankZiJue = 73;
    public static int UIHero_RankBoJue = 74;
    public static int UIHero_RankHouJue = 75;
    public static int UIHero_RankGongJue = 76;
    public static int UIHero_RankWangJue = 77;
    public static int UIHero_RankShiXiWangJue = 78;
    public static int UIHero_RankNone = 79;
    public static int UIHero_MenKeShenFen = 80;
    public static int UIHero_BookShangXian = 81;
    public static int UIHero_TiBaReward = 82;
    /// <summary>
    /// The UIHongYan keys do not form one run. Shared UI_ keys such as UI_Confirm (103), UI_Cancel
    /// (104) and UI_ShuLiang (106) sit among them, and more UIHongYan keys appear again at 187 to
    /// 191.
    /// </summary>
    public static int UIHongYan_JiaoBiaoLabel = 83;
    public static int UIHongYan_TitleLabel = 84;
    public static int UIHongYan_JingLi = 85;
    public static int UIHongYan_Vip3UnLockChuanHuan = 86;
    public static int UIHongYan_SuiJiChuanHuan = 87;
    public static int UIHongYan_YiJieJiao = 88;
    public static int UIHongYan_WeiJieJiao = 89;
    public static int UIHongYan_WeiFen = 90;
    public static int UIHongYan_WeiFenZongJiaCheng = 91;
    public static int UIHongYan_ListView_TiaoJian = 92;
    public static int UIHongYan_ListView_XiaoGuo = 93;
    public static int UIHongYan_View_WenHou = 94;
    public static int UIHongYan_View_ShangCi = 95;
    public static int UIHongYan_View_JiNeng = 96;
    public static int UIHongYan_View_PiFu = 97;
    public static int UIHongYan_QinMiDu = 98;
    public static int UIHongYan_MeiLiZhi = 99;
    public static int UIHongYan_ZiSi = 100;
    public static int UIHongYan_HongYanJingYan = 101;
    public static int UIHongYan_WenHouTip = 102;
    public static int UI_Confirm = 103;
    public static int UI_Cancel = 104;
    public static int UIHongYan_ShangCiHongYan = 105;
    public static int UI_ShuLiang = 106;
    public static int UIHongYan_HongYanJiNeng = 107;
    public static int UIHongYan_HongYanSkillUp = 108;
    public static int UIHongYan_JieSuoSkill = 109;
    public static int UI_Upgrade = 110;
    public static int UIHongYan_WeiFenXiaoGUo = 111;
    public static int UIHongYan_CeFeng = 112;
    public static int UIHongYan_QingEr = 113;
    /// <summary>
    /// The digits in these names do not match the values: UIHongYan_32 is 114 and UIHongYan_40 is
    /// 122. Code must use the field itself and not build an ID from the suffix.
    /// </summary>
    public static int UIHongYan_32 = 114;
    public static int UIHongYan_33 = 115;
    public static int UIHongYan_34 = 116;
    public static int UIHongYan_35 = 117;
    public static int UIHongYan_36 = 118;
    public static int UIHongYan_37 = 119;
    public static int UIHongYan_38 = 120;
    public static int UIHongYan_39 = 121;
    public static int UIHongYan_40 = 122;
    public static int UIHongYan_QingGuoQingCheng = 123;
    public static int UIHongYan_GoToZiSi = 124;
    public static int UI_GoTo = 125;
    public static int UIHongYan_HuiFuJingLi = 126;
    public static int UIHongYan_IsHuiFuJingLi = 127;
    /// <summary>
    /// Similar words reappear under different prefixes, for example UILevel_WuLi (129), UIHero_WuLi
    /// (41) and UIMar_WuLi (400). Each is a separate row and can carry different text.
    /// </summary>
    public static int UILevel_ShiBing = 128;
    public static int UILevel_WuLi = 129;
    public static int UILevel_TiaoGuoTip = 130;
    public static int UILevel_BossHP = 131;
    public static int UILevel_Fighting = 132;
    public static int UILevel_SelectHero = 133;
    public static int UILevel_GoToLevel = 134;
    public static int UILevel_ClickContinue = 135;
    public static int UILevel_TitleHerlSelect = 136;
    public static int UILevel_FightDown = 137;
    public static int UILevel_FightUp = 138;
    public static int UILevel_GoToFight = 139;
    public static int UILevel_DengJi = 140;
    public static int UILevel_BossDemage = 141;
    public static int UILevel_BossWinMingWang = 142;
    public static int UILevel_SoliderNotEnough1 = 143;
    public static int UILevel_SoliderNotEnough2 = 144;
    public static int UILevel_SoliderNotEnough3 = 145;
    public static int UILevel_GoToJingYing = 146;
    public static int UILevel_BattleFailed = 147;
    public static int UILevel_BattleFailedContinue = 148;
    /// <summary>
    /// UIBag_Use (150), UIBag_ItemUse (158), UIHero_Use (62) and UIAffair_Use (420) are four
    /// separate keys.
    /// </summary>
    public static int UIBag_ItemList = 149;
    public static int UIBag_Use = 150;
    public static int UIBag_Item = 151;
    public static int UIBag_HeCheng = 152;
    public static int UIBag_Title = 153;
    public static int UIBag_ShuLiangVal = 154;
    public static int UIBag_TuJing = 155;
    public static int UIBag_PiFuDesc = 156;
    public static int UIBag_PiFuNoItem = 157;
    public static int UIBag_ItemUse = 158;
    public static int UIBag_ItemMerge = 159;
    public static int UIBag_MergeCaiLiao = 160;
    public static int UIBag_XiaoGuoVal = 161;
    /// <summary>
    /// The UIFuBen run is broken by UI_HuiFu at 182 and by the UIHongYan and UIBag keys at 187 to
    /// 194. It picks up again with UIFuBen_BossHP and UIFuBen_BossName at 195 and 196.
    /// </summary>
    public static int UIFuBen_Rank = 162;
    public static int UIFuBen_ScoreChange = 163;
    public static int UIFuBen_ActivityName1 = 164;
    public static int UIFuBen_ActivityTime1 = 165;
    public static int UIFuBen_Start = 166;
    public static int UIFuBen_NoStart = 167;
    public static int UIFuBen_JiFenBang = 168;
    public static int UIFuBen_KillBang = 169;
    public static int UIFuBen_PaiMing = 170;
    public static int UIFuBen_WanJiaNick = 171;
    public static int UIFuBen_FuBenScore = 172;
    public static int UIFuBen_NickName = 173;
    public static int UIFuBen_XuHao = 174;
    public static int UIFuBen_KillTime = 175;
    public static int UIFuBen_LastKill = 176;
    public static int UIFuBen_ShangHaiPaiMing = 177;
    public static int UIFuBen_DuiXXXDemageXXX = 178;
    public static int UIFuBen_BeatXXX = 179;
    public static int UIFuBen_FuBenFenshu = 180;
    public static int UIFuBen_FuBenJifen = 181;
    public static int UI_HuiFu = 182;
    public static int UIFuBen_CurScore = 183;
    public static int UIFuBen_CanChangeNum = 184;
    public static int UIFuBen_NeedScore = 185;
    public static int UIFuBen_DuiHuan = 186;
    public static int UIHongYan_OnceChuanHuan = 187;
    public static int UIHongYan_Exp = 188;
    public static int UIHongYan_OnceChuanNoChild = 189;
    public static int UIBag_MergeNum = 190;
    public static int UIHongYan_QinMiBuZu = 191;
    public static int UI_UnLock = 192;
    public static int UI_JiaoYuFanRen = 193;
    public static int UI_JiXuTiaoZhan = 194;

    /// <summary>
    /// The blank line above starts a new group but skips no number: 194 is followed directly by
    /// 195.
    /// </summary>
    public static int UIFuBen_BossHP = 195;
    public static int UIFuBen_BossName = 196;
    public static int UIChildAlert_attribute = 197;
    public static int UIChildAlert_Mother = 198;
    public static int UIChildAlert_Desc = 199;
    public static int UIChildAlert_GiveTheName = 200;
    public static int UIChild_OpenFastTraining = 201;
    public static int UIChild_CurrentSeat = 202;
    public static int UIChild_QuickRecovery = 203;
    public static int UIChild_QuickTraining = 204;
    public static int UIChild_MyChild = 205;
    public static int UIChild_Mother = 206;
    public static int UIChild_IntimacyAttribute = 207;
    public static int UIChild_Name = 208;
    public static int UIChild_Vitality = 209;
    public static int UIChild_Exam = 210;
    public static int UIChild_Restore = 211;
    public static int UIChild_PleaseGiveName = 212;
    public static int UIChild_Idle = 213;
    public static int UIChild_ExpansionSeat = 214;
    public static int UIChild_HuiFuTiLi = 215;
    public static int UIChild_HuiFuTiLi2 = 216;
    public static int UIChild_MeiKePeiYang = 217;

    /// <summary>
    /// UIMarriage keys (218 to 234) and the UIMar keys from 382 use different prefixes and
    /// different numbers, so a UIMarriage field and a UIMar field never share a row.
    /// </summary>
    public static int UIMarriage_ZhaoQin = 218;
    public static int UIMarriage_TiQin = 219;
    public static int UIMarriage_ChooseMarItem = 220;
    public static int UIMarriage_Choose = 221;
    public static int UIMarriage_ConsumeDiamonds = 222;
    public static int UIMarriage_Existing = 223;
    public static int UIMarriage_Consume = 224;
    public static int UIMarriage_ExistNumber = 225;
    public static int UIMarriage_ZuanShiBuZu = 226;
    public static int UI_ItemNone = 227;
    public static int UIMarriage_ZhiDingTiQin = 228;
    public static int UIMarriage_BianHao = 229;
    public static int UIMarriage_QuanFuTiQin = 230;
    public static int UIMarriage_XueLi = 231;
    public static int UIMarriage_ShuXing = 232;
    public static int UIMarriage_Father = 233;
    public static int UIMarriage_PleasePlayerNum = 234;

    /// <summary>
    /// UIAliance keys run from 235 to 327 here. A second set with the same prefix lives in the high
    /// block from 90039.
    /// </summary>
    public static int UIAliance_Money = 235;
    public static int UIAliance_Player = 236;
    public static int UIAliance_ID = 237;
    public static int UIAliance_Talk = 238;
    public static int UIAliance_Manage = 239;
    public static int UIAliance_EveryDay = 240;
    public static int UIAliance_SeePlayer = 241;
    public static int UIAliance_ExChange = 242;
    public static int UIAliance_FuBen = 243;
    public static int UIAliance_MyOffice = 244;
    public static int UIAliance_PersonContri = 245;
    public static int UIAliance_Office1 = 246;
    public static int UIAliance_Office2 = 247;
    public static int UIAliance_Office3 = 248;
    public static int UIAliance_Office4 = 249;
    public static int UIAliance_System = 250;
    public static int UIAliance_Self = 251;
    public static int UIAliance_SuccessLab = 252;
    public static int UIAliance_IsDestroy = 253;
    public static int UIAliance_Info = 254;
    public static int UIAliance_Apply = 255;
    public static int UIAliance_Turn = 256;
    public static int UIAliance_Destroy = 257;
    public static int UIAliance_InfoName = 258;
    public static int UIAliance_InfoMaster = 259;
    public static int UIAliance_InfoLevel = 260;
    public static int UIAliance_InfoNum = 261;
    public static int UIAliance_InfoMoney = 262;
    public static int UIAliance_InfoNei = 263;
    public static int UIAliance_InfoWai = 264;
    public static int UIAliance_InfoSave = 265;
    public static int UIAliance_ApplyRandom = 266;
    public static int UIAliance_ApplyNoApply = 267;
    public static int UIAliance_ApplyNum = 268;
    public static int UIAliance_ApplyRefuse = 269;
    public static int UI_TongYi = 270;
    public static int UI_JuJue = 271;
    public static int UIAliance_TurnTip1 = 272;
    public static int UIAliance_TurnTip2 = 273;
    public static int UIAliance_Exit = 274;
    public static int UIAliance_TurnOther = 275;
    public static int UI_FuBen = 276;
    public static int UIAliance_FuBenTip1 = 277;
    public static int UIAliance_FuBenTip2 = 278;
    public static int UIAliance_OpenTitle = 279;
    public static int UIAliance_OpenByCaiFu = 280;
    public static int UIAliance_NeedCaiFu = 281;
    public static int UIAliance_CurCaiFu = 282;
    public static int UIAliance_OpenByDiamond = 283;
    public static int UIAliance_NeedDiamond = 284;
    public static int UIAliance_CurDiamond = 285;
    public static int UIAliance_titleLabel = 286;
    public static int UIAliance_AlianceRankLab = 287;
    public static int UIAliance_BattleRankLab = 288;
    public static int UIAliance_AlianceVal = 289;
    public static int UIAliance_RankVal = 290;
    public static int UIAliance_MyAliance = 291;
    public static int UIAliance_AreaVal = 292;
    public static int UIAliance_CurRank = 293;
    public static int UIAliance_BtlScore = 294;
    public static int UIAliance_Rank = 295;
    public static int UIAliance_Name = 296;
    public static int UIAliance_Area = 297;
    public static int UIAliance_Score = 298;
    public static int UIAliance_Exp = 299;
    public static int UIAliance_ShiLi = 300;
    public static int UIAliance_Office = 301;
    public static int UIAliance_Search = 302;
    public static int UIAliance_SearchLab = 303;
    public static int UIAliance_SearchResult = 304;
    public static int UIAliance_ApplyInto = 305;
    public static int UIAliance_Create = 306;
    public static int UIAliance_Random = 307;
    public static int UIAliance_ChangeTitle = 308;
    public static int UIAliance_GetOut = 309;
    public static int UIAliance_CurOffice = 310;
    public static int UIAliance_BossReward = 311;
    public static int UIAliance_RewardGongXian = 312;
    public static int UIAliance_RewardExp = 313;
    public static int UIAliance_IntoFuBen = 314;
    public static int UIAliance_SeeFuBenResult = 315;
    public static int UIAliance_FirstDialog = 316;
    public static int UIAliance_IsRandom = 317;
    public static int UIAliance_Build = 318;
    public static int UIAliance_HasBuild = 319;
    public static int UIAliance_Log1 = 320;
    public static int UIAliance_Log2 = 321;
    public static int UIAliance_Log3 = 322;
    public static int UIAliance_Log4 = 323;
    public static int UIAliance_Log5 = 324;
    public static int UIAliance_ED_Effect = 325;
    public static int UIAliance_ED_Cost = 326;
    public static int UIAliance_Shop_Money = 327;

    /// <summary>
    /// UIPlayerInfo keys run 328 to 341. UIPlayer_ChangeTitle (379) and UIAliance_ChangeTitle (308)
    /// are separate keys with similar names.
    /// </summary>
    public static int UIPlayerInfo_TitleLabel = 328;
    public static int UIPlayerInfo_MyForce = 329;
    public static int UIPlayerInfo_MyRes = 330;
    public static int UIPlayerInfo_ZhengJi = 331;
    public static int UIPlayerInfo_YinLiang = 332;
    public static int UIPlayerInfo_LiangCao = 333;
    public static int UIPlayerInfo_QuanXian = 334;
    public static int UIPlayerInfo_TiaoJian = 335;
    public static int UIPlayerInfo_Upgrade = 336;
    public static int UIPlayerInfo_UpgradeUp = 337;
    public static int UIPlayerInfo_AllShiLi = 338;
    public static int UIPlayerInfo_LianMeng = 339;
    public static int UIPlayerInfo_QinMi = 340;
    public static int UIPlayerInfo_GuanQia = 341;

    /// <summary>
    /// UIPalace keys take 342 to 347, including UIPalace_GuanPin (347), which is separate from
    /// UIRank_GuanPin (353).
    /// </summary>
    public static int UIPalace_RenQi = 342;
    public static int UIPalace_InfoTip = 343;
    public static int UIPalace_FengLu = 344;
    public static int UIPalace_MyGuanPin = 345;
    public static int UIPalace_MoBai = 346;
    public static int UIPalace_GuanPin = 347;

    /// <summary>
    /// This UIRank group covers 348 to 363. Two more UIRank keys sit at 556 and 557 at the end of
    /// the low range.
    /// </summary>
    public static int UIRank_MoBaiTip = 348;
    public static int UIRank_BTip = 349;
    public static int UIRank_ShiLiBang = 350;
    public static int UIRank_LevelBang = 351;
    public static int UIRank_QinMiBang = 352;
    public static int UIRank_GuanPin = 353;
    public static int UIRank_ShiLi = 354;
    public static int UIRank_Level = 355;
    public static int UIRank_QinMiDu = 356;
    public static int UIRank_Rank = 357;
    public static int UIRank_ShiLiExt = 358;
    public static int UIRank_QinMiExt = 359;
    public static int UIRank_MoBaiTalk = 360;
    public static int UIRank_Master = 361;
    public static int UIRank_Num = 362;
    public static int UIRank_ZongShiLi = 363;

    /// <summary>
    /// UISetting keys run 364 to 378. The next three fields (379 to 381) belong to three other
    /// prefixes but continue the same sequence.
    /// </summary>
    public static int UISetting_Set = 364;
    public static int UISetting_ZhangHaoInfo = 365;
    public static int UISetting_KeFu = 366;
    public static int UISetting_ZhangHaoCenter = 367;
    public static int UISetting_ChangeArea = 368;
    public static int UISetting_GameSet = 369;
    public static int UISetting_BgSound = 370;
    public static int UISetting_Sound = 371;
    public static int UISetting_Version = 372;
    public static int UISetting_KF = 373;
    public static int UISetting_Title1 = 374;
    public static int UISetting_Title2 = 375;
    public static int UISetting_Tip1 = 376;
    public static int UISetting_Tip2 = 377;
    public static int UISetting_Tip3 = 378;
    public static int UIPlayer_ChangeTitle = 379;
    /// <summary>
    /// UIAlliance here has a double l, unlike the UIAliance spelling used elsewhere. This field is
    /// 380 while UIAliance_Exit is 274, so choosing the wrong spelling shows a different row.
    /// </summary>
    public static int UIAlliance_Exit = 380;
    public static int UIChild_WuZisi = 381;

    /// <summary>
    /// UIMar keys take 382 to 411 without a break.
    /// </summary>
    public static int UIMar_ZhaoDuiXiang = 382;
    public static int UIMar_Refresh = 383;
    public static int UIMar_buyRefresh = 384;
    public static int UIMar_LianYin = 385;
    public static int UIMar_TiQinRequest = 386;
    public static int UIMar_YiJianJuJue = 387;
    public static int UIMar_NoRequest = 388;
    public static int UIMar_Free = 389;
    public static int UIMar_JuJue = 390;
    public static int UIMar_LYJiLu = 391;
    public static int UIMar_TiQinAndRequest = 392;
    public static int UIMar_EndLianYin = 393;
    public static int UIMar_JiaoTang = 394;
    public static int UIMar_QinJia = 395;
    public static int UIMar_LianYinJiaCheng = 396;
    public static int UIMar_Mother = 397;
    public static int UIMar_QinMiDu = 398;
    public static int UIMar_QMDAndChild = 399;
    public static int UIMar_WuLi = 400;
    public static int UIMar_ZhiLi = 401;
    public static int UIMar_ZhengZhi = 402;
    public static int UIMar_MeiLi = 403;
    public static int UIMar_WeiHuiZiSi = 404;
    public static int UIMar_YiHunZiSi = 405;
    public static int UIMar_QuXiaoTiQiMa = 406;
    public static int UIMar_ShenFen = 407;
    public static int UIMar_YiTiQin = 408;
    public static int UIMar_BeiJujue = 409;
    public static int UIMar_DaoJiShi = 410;
    public static int UIMar_ChooseChild = 411;
    /// <summary>
    /// UIAffair keys run 412 to 434, with UIProduce_ZhengShou taking 422 in the middle of the run.
    /// </summary>
    public static int UIAffair_HandleAffair = 412;
    public static int UIAffair_GuanZhi = 413;
    public static int UIAffair_Get = 414;
    public static int UIAffair_GetExp = 415;
    public static int UIAffair_ShiJian = 416;
    public static int UIAffair_ZanWuShiJian = 417;
    public static int UIAffair_ZhengWuLingNum = 418;
    public static int UIAffair_UseZhengWuLing = 419;
    public static int UIAffair_Use = 420;
    public static int UIAffair_NoTheItem = 421;
    public static int UIProduce_ZhengShou = 422;
    public static int UIAffair_OneZhengShou = 423;
    public static int UIAffair_OpenOneZhengShou = 424;
    public static int UIAffair_JingYingShangChan = 425;
    public static int UIAffair_JingYing = 426;
    public static int UIAffair_HuiFu = 427;
    public static int UIAffair_DangQianZhiLi = 428;
    public static int UIAffair_YuJiShouYi = 429;
    public static int UIAffair_JingYingFood = 430;
    public static int UIAffair_ZhaoMuShiBing = 431;
    public static int UIAffair_DangQianZhengZhi = 432;
    public static int UIAffair_DangQianMeiLi = 433;
    public static int UIAffair_XiaoHaoLiangCao = 434;
    /// <summary>
    /// UIWard keys take 435 to 444.
    /// </summary>
    public static int UIWard_FanRenYaSong = 435;
    public static int UIWard_ZhanShengGetMingWang = 436;
    public static int UIWard_LaoFang = 437;
    public static int UIWard_ShouYaFanRen = 438;
    public static int UIWard_OnJiaoYu = 439;
    public static int UIWard_ClickJiaoYu = 440;
    public static int UIWard_CurrentFame = 441;
    public static int UIWard_DailyOutput = 442;
    public static int UIWard_Blood = 443;
    public static int UIWard_NoFanRen = 444;
    /// <summary>
    /// UIAch keys take 445 to 447. The UIMianTask prefix that follows is a separate group from
    /// UITask at 452 to 460.
    /// </summary>
    public static int UIAch_LingQu = 445;
    public static int UIAch_JiangLi = 446;
    public static int UIAch_ChengJiu = 447;
    public static int UIMianTask_RenWu = 448;
    public static int UIMianTask_MuBiao = 449;
    public static int UIMianTask_JiangLi = 450;
    public static int UIMianTask_QianWang = 451;
    public static int UITask_JiangLiYuLan = 452;
    public static int UITask_JieSuoTiaoJian = 453;
    public static int UITask_JiLvHuoDe = 454;
    public static int UITask_DailyTask = 455;
    public static int UITask_ActiveAndExp = 456;
    public static int UITask_Aims = 457;
    public static int UITask_RewardActiveAndExp = 458;
    public static int UITask_RewardActiveAndDiamond = 459;
    public static int UITask_SignIn = 460;
    /// <summary>
    /// UIVisit keys take 461 to 489. One more UIVisit key, UIVisit_ConfirmStrength, is in the high
    /// block at 90055.
    /// </summary>
    public static int UIVisit_AutoRescue = 461;
    public static int UIVisit_ManualRescue = 462;
    public static int UIVisit_AutoMoneyRescue = 463;
    public static int UIVisit_AutoFoodRescue = 464;
    public static int UIVisit_Rescue = 465;
    public static int UIVisit_LuckyDesc = 466;
    public static int UIVisit_CurrentLucky = 467;
    public static int UIVisit_SetLucky = 468;
    public static int UIVisit_VIPToLuckyNum = 469;
    public static int UIVisit_MoneyRescue = 470;
    public static int UIVisit_UseUpMoney = 471;
    public static int UIVisit_RescueEffectAdd2 = 472;
    public static int UIVisit_FoodRescue = 473;
    public static int UIVisit_UseUpFood = 474;
    public static int UIVisit_BecomeLucky = 475;
    public static int UIVisit_SuperLucky = 476;
    public static int UIVisit_UseUpDiamond = 477;
    public static int UIVisit_RescueEffectAdd10 = 478;
    public static int UIVisit_VisitBudingName = 479;
    public static int UIVisit_IntimacyAdd = 480;
    public static int UIVisit_UnLockMode = 481;
    public static int UIVisit_FastVisit = 482;
    public static int UIVisit_Lucky = 483;
    public static int UIVisit_VIP2UnlockFastVisit = 484;
    public static int UIVisit_BodyStrength = 485;
    public static int UIVisit_Visit = 486;
    public static int UIVisit_Power = 487;
    public static int UIVisit_level = 488;
    public static int UIVisit_RestoreBody = 489;
    /// <summary>
    /// UIYM keys form the longest run, 490 to 555. Pairs that look alike, such as UIYM_Dengji (534)
    /// and UIYM_Level (515), or UIYM_HeroNumber (514) and UIYM_HeroNum (555), are separate keys.
    /// </summary>
    public static int UIYM_ListedCondition = 490;
    public static int UIYM_Message = 491;
    public static int UIYM_Ranking = 492;
    public static int UIYM_Resting = 493;
    public static int UIYM_CompletedToday = 494;
    public static int UIYM_BattlesIsFull = 495;
    public static int UIYM_InBattle = 496;
    public static int UIYM_SubordinateVisit = 497;
    public static int UIYM_Cooling = 498;
    public static int UIYM_Numbering = 499;
    public static int UIYM_CombatOutcome = 500;
    public static int UIYM_Challenge = 501;
    public static int UIYM_ZhunZou = 502;
    public static int UIYM_ZaiYi = 503;
    public static int UIYM_ShiFouZhuoNa = 504;
    public static int UIYM_XinKuLe = 505;
    public static int UIYM_QuanJianDiRen = 506;
    public static int UIYM_FeiWu = 507;
    public static int UIYM_NotKillEnemy = 508;
    public static int UIYM_KillYiEr = 509;
    public static int UIYM_Arrest = 510;
    public static int UIYM_FastArrest = 511;
    public static int UIYM_TemporaryBonus = 512;
    public static int UIYM_Score = 513;
    public static int UIYM_HeroNumber = 514;
    public static int UIYM_Level = 515;
    public static int UIYM_TotalQualification = 516;
    public static int UIYM_AttackBonus = 517;
    public static int UIYM_SkillBonus = 518;
    public static int UIYM_VIPUnlockFastArrest = 519;
    public static int UIYM_ShiFouNakedFight = 520;
    public static int UIYM_Revenge = 521;
    public static int UIYM_InitialConditions = 522;
    public static int UIYM_Hunt = 523;
    public static int UIYM_HuntingTarget = 524;
    public static int UIYM_HuntDoubleDeduction = 525;
    public static int UIYM_ColorLevel = 526;
    public static int UIYM_ColorQua = 527;
    public static int UIYM_ColorAttribute = 528;
    public static int UIYM_StartRevenge = 529;
    public static int UIYM_StartChallenge = 530;
    public static int UIYM_StartHunt = 531;
    public static int UIYM_PaiMing = 532;
    public static int UIYM_Nickname = 533;
    public static int UIYM_Dengji = 534;
    public static int UIYM_YMScore = 535;
    public static int UIYM_Title = 536;
    public static int UIYM_BookExp = 537;
    public static int UIYM_GongXi = 538;
    public static int UIYM_LianSheng = 539;
    /// <summary>
    /// The missing space before the equals sign has no effect; the value 540 follows the sequence.
    /// </summary>
    public static int UIYM_ZaiLianSheng= 540;
    public static int UIYM_JiangLi = 541;
    public static int UIYM_GuLiGuLi = 542;
    public static int UIYM_HuoDe = 543;
    public static int UIYM_Buy = 544;
    public static int UIYM_XiaoHao = 545;
    public static int UIYM_FangShouMessage = 546;
    public static int UIYM_ChouRen = 547;
    public static int UIYM_LaiTiaoXian = 548;
    public static int UIYM_DuiZhanInfo = 549;
    public static int UIYM_HuntTarget = 550;
    public static int UIYM_PlayerInfo = 551;
    public static int UIYM_ChaXun = 552;
    public static int UIYM_ShuRuBianHao = 553;
    public static int UIYM_NumPaiHang = 554;
    public static int UIYM_HeroNum = 555;
    /// <summary>
    /// These two UIRank keys continue the main sequence rather than the UIRank group at 348 to 363.
    /// 557 is the highest value in the low range.
    /// </summary>
    public static int UIRank_RenQiRank = 556;
    public static int UIRank_RenQiVal = 557;

    // Keys the windows use that had no number; they take a block above the raw IDs used in code.
    // UI_HeroAttributeAlert
    public static int UI_Hero_1 = 90001;
    /// <summary>
    /// The high block starts at 90001 and also rises by one per field, ending at 90055. The comment
    /// above each group names where its keys are used.
    /// </summary>
    public static int UI_Hero_2 = 90002;
    public static int UI_Hero_3 = 90003;
    public static int UI_Hero_4 = 90004;
    /// <summary>
    /// As with UIHongYan, suffix and value disagree: UI_Hero_34 is 90005 and UI_Hero_41 is 90011.
    /// </summary>
    public static int UI_Hero_34 = 90005;
    public static int UI_Hero_35 = 90006;
    public static int UI_Hero_36 = 90007;
    public static int UI_Hero_37 = 90008;
    public static int UI_Hero_38 = 90009;
    public static int UI_Hero_39 = 90010;
    public static int UI_Hero_41 = 90011;
    // UI_CollegeView
    public static int UI_College_1 = 90012;
    /// <summary>
    /// The suffixes here jump (1, 13, 14, 17 ... 32) while the values stay consecutive, from 90012
    /// to 90023.
    /// </summary>
    public static int UI_College_13 = 90013;
    public static int UI_College_14 = 90014;
    public static int UI_College_17 = 90015;
    public static int UI_College_18 = 90016;
    public static int UI_College_19 = 90017;
    public static int UI_College_20 = 90018;
    public static int UI_College_28 = 90019;
    public static int UI_College_29 = 90020;
    public static int UI_College_30 = 90021;
    public static int UI_College_31 = 90022;
    public static int UI_College_32 = 90023;
    // UI_HeroExiled*
    public static int Hero_Exiled = 90024;
    public static int Hero_Exiled_Pro = 90025;
    public static int Hero_HeroDef_Level = 90026;
    public static int Hero_Quality = 90027;
    public static int Hero_Replace_Dec1 = 90028;
    public static int Hero_Replace_Dec2 = 90029;
    public static int Hero_Replace_Title = 90030;
    public static int Hero_Task_Cultivation = 90031;
    public static int Hero_Total_DEAMA = 90032;
    public static int Hero_Right_ExiledRes = 90033;
    public static int Hero_Right_ExiledSurce = 90034;
    public static int Hero_Right_Reles_dec = 90035;
    public static int Hero_Exiled_Succeed = 90036;
    public static int Hero_Recall = 90037;
    /// <summary>
    /// UI_DIAMOND is listed under the UI_HeroExiled group comment and takes 90038.
    /// </summary>
    public static int UI_DIAMOND = 90038;
    // UI_Alliance*
    public static int UIAliance_MyArea = 90039;
    public static int UIAliance_MyScore = 90040;
    public static int UIAliance_RankTitle = 90041;
    /// <summary>
    /// UIAliance_Scroe (90042) and UIAliance_Score (298) are separate keys that differ only in
    /// spelling.
    /// </summary>
    public static int UIAliance_Scroe = 90042;
    public static int UIAliance_GetOutConfirm = 90043;
    public static int UIAliance_Score001 = 90044;
    public static int UIAliance_Score002 = 90045;
    public static int UIAliance_Score003 = 90046;
    public static int UIAliance_Score004 = 90047;
    public static int UIAliance_Score005 = 90048;
    public static int UIAliance_ED_Item = 90049;
    /// <summary>
    /// UICollectCost has no underscore and closes the UI_Alliance group at 90050.
    /// </summary>
    public static int UICollectCost = 90050;
    // UI_YMTemporaryAlert, UI_VisitView
    public static int UIYM_HPtop = 90051;
    public static int UI_AdditionTitle = 90052;
    public static int UI_HP = 90053;
    public static int UI_NotRemindAgain = 90054;
    /// <summary>
    /// 90055 is the highest value in the file.
    /// </summary>
    public static int UIVisit_ConfirmStrength = 90055;

}


/// <summary>
/// Holds the loaded language rows and answers text lookups by integer key. Lookup state is per
/// instance, but the language switch and color strings are static and shared. Every lookup method
/// checks the dictionary first, and on a miss logs and returns the key's digits, so missing text
/// shows up on screen as a number rather than throwing.
/// </summary>
public class LangTable
{
    /// <summary>
    /// "CN" reads each row's CN text. "EN" and any other value read EN text. The comparison is
    /// ordinal and case-sensitive, so "cn" yields English. Because the field is static, a change
    /// affects every instance on its next call, while strings already returned keep the old
    /// language.
    /// </summary>
    public static string CurLang = "EN";
    /// <summary>
    /// Each of these strings is a color tag of the form [RRGGBBAA] that opens colored text.
    /// ColorLang takes one as its color argument and closes it with E. For example, TextGold around
    /// "Hi" gives "[f8da4cFF]Hi[-]".
    /// </summary>
    public static string TitleLiang = "[fef3bbFF]";
    public static string TitleHui = "[c3ac7dFF]";
    public static string TitleAn = "[84969aFF]";

    public static string TextYellow = "[ffae40FF]";
    public static string TextGold = "[f8da4cFF]";
    public static string TextBai = "[f7ecd4FF]";
    public static string TextHui = "[bba579FF]";
    public static string TextAn = "[c7c7c6FF]";

    public static string BtnHei = "[151b24FF]";
    public static string BtnHui = "[9c9062FF]";

    public static string Green = "[00ff00FF]";
    public static string Red = "[ce473aFF]";
    public static string Blue = "[5b9fbcFF]";
    /// <summary>
    /// E holds the closing tag [-] that ColorLang appends after the formatted text.
    /// </summary>
    public static string E = "[-]";

    /// <summary>
    /// The C_ names spell out their own tag value, so a change to the value should keep the name in
    /// step.
    /// </summary>
    public static string C_FEF3BBFF = "[FEF3BBFF]";
    public static string C_E30715FF = "[E30715FF]";

    /// <summary>
    /// Must be filled before RefreshData. After RefreshData it is null, so RefreshData runs once
    /// per instance unless a new list is assigned to this field first.
    /// </summary>
    public List<LangConfig> langList = new List<LangConfig>();
    /// <summary>
    /// Keyed by LangConfig.ID. When rows repeat an ID, the first one kept by RefreshData wins.
    /// </summary>
    Dictionary<int, LangConfig> dic = new Dictionary<int, LangConfig>();

    /// <summary>
    /// Walks langList in order and adds each row under its ID. A repeated ID is logged as an error
    /// and that later row is dropped. For example, rows with IDs 5, 6 and 5 leave the first 5 and
    /// the 6 in dic and log one error. A second call reads Count on a null list and throws unless
    /// langList was reassigned.
    /// </summary>
    public void RefreshData()
    {
        for (int i = 0; i < langList.Count; i++)
        {
            if (dic.ContainsKey(langList[i].ID))
                Debug.LogError("Langkey has duplicates : " + langList[i].ID);
            else
                dic.Add(langList[i].ID, langList[i]);
        }
        // Clear empties the list object itself, so any other reference to the same list also sees
        // it empty. Setting the field to null then drops this instance's reference.
        langList.Clear();
        langList = null;
    }

    /// <summary>
    /// Treats the stored text as a composite format string and fills it from args. For example,
    /// text "Lv {0}" with GetLang(k, 5) gives "Lv 5". A placeholder index at or beyond args.Length
    /// throws FormatException, and literal braces in the text must be doubled. A missing key logs
    /// and returns the key's digits unformatted, so GetLang(999, x) with no row 999 returns "999".
    /// </summary>
    public string GetLang(int key, params object[] args)
    {
        if (!dic.ContainsKey(key))
        {
            Debug.Log("============== Langkey is not exits: ===============" + key);
            return key + string.Empty;
        }
        else
        {
            // The EN branch and the final else read the same EN text and do the same formatting.
            if (CurLang.Equals("CN"))
                return string.Format(dic[key].CN, args);
            else if (CurLang.Equals("EN"))
            {
                string result = dic[key].EN;
                return string.Format(result, args);
            }
            else
            {
                return string.Format(dic[key].EN, args);
            }
        }
    }
    /// <summary>
    /// A call with only a key, such as GetLang(12), binds to this overload, because C# prefers a
    /// method applicable in normal form over a params method in expanded form. The text is returned
    /// untouched, so "{0}" stays literal and single braces do not throw. Pass at least one argument
    /// to get formatting.
    /// </summary>
    public string GetLang(int key)
    {
        if (!dic.ContainsKey(key))
        {
            Debug.Log("============== Langkey is not exits: ===============" + key);
            return key + string.Empty;
        }
        else
        {
            if (CurLang.Equals("CN"))
                return dic[key].CN;
            else if (CurLang.Equals("EN"))
                return dic[key].EN;
            else
                return dic[key].EN;
        }
    }

    /// <summary>
    /// Formats like GetLang and then wraps the result between color and E. For example, text "Hi"
    /// with color TextGold gives "[f8da4cFF]Hi[-]". A null color adds nothing, since string
    /// concatenation treats null as empty. A missing key returns the plain digits with no color
    /// tags.
    /// </summary>
    public string ColorLang(int key, string color, params object[] args)
    {
        if (!dic.ContainsKey(key))
        {
            Debug.Log("============== Langkey is not exits: ===============" + key);
            return key + string.Empty;
        }
        else
        {
            if (CurLang.Equals("CN"))
            {
                string result = string.Format(dic[key].CN, args);
                return color + result + LangTable.E;
            }
            else if (CurLang.Equals("EN"))
            {
                string result = string.Format(dic[key].EN, args);
                return color + result + LangTable.E;
            }
            else
            {
                // For a CurLang other than "CN" or "EN", the formatted EN text comes back without
                // the color or the closing tag, so callers get plain text in that case.
                return string.Format(dic[key].EN, args);
            }
        }
    }
}
