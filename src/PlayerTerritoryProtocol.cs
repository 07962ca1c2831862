/// <summary>
/// Declares named integer codes for roles, accounts, responses, server shutdown, skills, stalls,
/// trade, unions, upgrades and VIP levels; the enums carry no methods or state and none refers to
/// another. Every member has an explicit value and no enum names an underlying type, so each is an
/// int. Reordering members changes no number, while editing one changes what every cast to int
/// yields. Several enums give one number two names, and some numbers recur across enums, so an int
/// alone does not tell which enum or member it came from. Enums without a zero member default to an
/// unnamed value.
/// </summary>
public enum ENRoleType
{
    /// <summary>
    /// Zero is default(ENRoleType), so a field of this type that is never assigned reads as
    /// enMyRole; the other members run 1 to 4 in declaration order.
    /// </summary>
    enMyRole = 0,
    enEnemyRole = 1,
    enTreasure = 2,
    enBoss = 3,
    enUIRole = 4,
}

public enum ENSelfAccountType
{
    /// <summary>
    /// None at 0 is what an unassigned ENSelfAccountType holds, so a value no code path has set
    /// stays distinct from Guest, UserName and MobilePhone.
    /// </summary>
    None = 0,
    Guest = 1,
    UserName = 2,
    MobilePhone = 3,
}

public enum ENSelfAuthCodeType
{
    /// <summary>
    /// As with the account type, 0 is both None and the default value, so an unset auth-code kind
    /// is neither Register nor RetrievePassword.
    /// </summary>
    None = 0,
    Register = 1,
    RetrievePassword = 2,
}

public enum ENSelfResponseCode
{
    /// <summary>
    /// Success is 0 and therefore also default(ENSelfResponseCode): a response code that nothing
    /// ever set compares equal to Success, while Failed and the four codes after it need an
    /// explicit assignment.
    /// </summary>
    Success = 0,
    Failed = 1,
    InvalidRequestFormat = 2,
    InvalidRequestParam = 3,
    RegisteredPhoneNumber = 4,
    InvalidAuthCode = 5,
}

internal enum ENServerShutDownType
{
    /// <summary>
    /// enSSDTNull at 0 is the default; the remaining members run 1 to 9 with no gap, so numeric
    /// order matches declaration order and &lt;, &gt; between two values of this enum follow the
    /// listed sequence.
    /// </summary>
    enSSDTNull = 0,
    enSSDTForbidLoginZone = 1,
    enSSDTDisconnectAllPlayer = 2,
    enSSDTDisconnectZoneToFE = 3,
    enSSDTDisconnectZoneToCenter = 4,
    enSSDTDisconnectZoneToCenterAck = 5,
    enSSDTDCenterReqZoneSafeShut = 6,
    enSSDTDCenterReqDBShut = 7,
    enSSDTDCenterReqDBShutAck = 8,
    enSSDTDCenterReqShut = 9,
}

internal enum ENSexConfig
{
    /// <summary>
    /// Female is 0 and so the default of ENSexConfig; only 0 and 1 are named, and casting any other
    /// int to this enum still succeeds but yields an unnamed value.
    /// </summary>
    enSexFemale = 0,
    enSexMale = 1,
}

internal enum ENSkillAddErr
{
    /// <summary>
    /// Members form two runs, 0 to 6 and 850 to 861; a test such as (int)e &gt;= 850 tells the
    /// second run from the first, and Enum.IsDefined is false for every value from 7 to 849.
    /// </summary>
    enSkillInvalidation = 0,
    enAbsentFrontSkill = 1,
    enSkillExist = 2,
    enHigherSkillExist = 3,
    enConcentAddSkill = 4,
    enAddSkillByFront = 5,
    enAddSkillNew = 6,
    /// <summary>
    /// This run, 862 to 864 in ENStanceChangeError, 865 to 867 and 870 in ENUpgradeError, and 868
    /// to 869 in ENStringTableNum together fill 850 to 870 with no number used twice across those
    /// four enums.
    /// </summary>
    enSAENoTable = 850,
    enSAENoSkillInTable = 851,
    enSAENoSkillInJob = 852,
    enSAEActorStanceDataError = 853,
    enSAEActorNoRequireStance = 854,
    enSAEActorStanceDisable = 855,
    enSAEStanceLevelNotEnough = 856,
    enSAEStanceNoPoint = 857,
    enSAEMoneyNotEnough = 858,
    enSAENoPreSkill = 859,
    enSAEPreSkillLevelNotEnough = 860,
    enSAEInMaxLevel = 861,
}

public enum ENSkillCastAreaType
{
    /// <summary>
    /// Values 0 to 6 follow declaration order with no gaps, so (ENSkillCastAreaType)n has a name
    /// for n from 0 through 6 and none outside that range.
    /// </summary>
    enSingle = 0,
    enLine = 1,
    enTriangle = 2,
    enTargetAround = 3,
    enLink = 4,
    enHalfRound = 5,
    enSelfRound = 6,
}

public enum ENSkillControlType
{
    enSkillControlNull = 0,
    enSkillControlCommonAttack = 1,
    enSkillControlSkill = 2,
    enSkillControlProp = 3,
    enSkillControlPassive = 4,
    /// <summary>
    /// Numbering restarts at 1 here, so these names alias earlier members: enSkillCommonNear equals
    /// enSkillControlCommonAttack (1) and enSkillSkillNear equals enSkillControlPassive (4). A
    /// switch cannot hold case labels for both names of one value, and ToString on 1 returns only
    /// one of the two names, without a specified choice.
    /// </summary>
    enSkillCommonNear = 1,
    enSkillCommonFar = 2,
    enSkillCommonMagic = 3,
    enSkillSkillNear = 4,
    enSkillSkillFar = 5,
    enSkillSkillMagic = 6,
    enSkillProp = 7,
    enSkillSacrifice = 8,
    enSkillPassive = 9,
    enIntonateSkill = 10,
}

internal enum ENSpirit
{
    enSpiritHasNoSkill = 0,
    enSpiritHasoneSkill = 1,
    enSpiritHastwoSkill = 2,
    /// <summary>
    /// These members are declared in falling order, 100, 75, 50, after the 0 to 2 run;
    /// Enum.GetValues returns members sorted by value, so it yields 0, 1, 2, 50, 75, 100 rather
    /// than declaration order.
    /// </summary>
    enSpiritStudySuccessHundredPercent = 100,
    enSpiritStudySuccessSeventyPercent = 75,
    enSpiritStudySuccessFiftyPercent = 50,
}

internal enum ENSplit
{
    /// <summary>
    /// The only member is 362, so default(ENSplit), which is 0, has no name and ToString on it
    /// returns "0".
    /// </summary>
    enCanotDoThat = 362,
}

internal enum ENStallNum
{
    enStallMemberNum = 40,
    enComStallMemNum = 20,
    /// <summary>
    /// Grid sizes and counts agree: enComStallXNum times enComStallYNum is 5 × 4 = 20, equal to
    /// enComStallMemNum, and enExpandStallXNum times enExpandStallYNum is 8 × 5 = 40, equal to
    /// enStallMemberNum; C# has no * between enum values, so each operand needs a cast to int.
    /// </summary>
    enComStallXNum = 5,
    enComStallYNum = 4,
    enExpandStallXNum = 8,
    /// <summary>
    /// enExpandStallYNum and enComStallXNum share the value 5, so they are two names for one
    /// ENStallNum value and ToString on 5 returns only one of them.
    /// </summary>
    enExpandStallYNum = 5,
    enAutoStallItemType = 43,
}

internal enum ENStanceChangeError
{
    /// <summary>
    /// 503 stands apart from the run 862 to 864 that follows, so a range test on 862 to 864 does
    /// not cover enBattleTipInfoCannotChangeStance.
    /// </summary>
    enBattleTipInfoCannotChangeStance = 503,
    enBattleTipInfoStanceDataError = 862,
    enBattleTipInfoNextStanceDisable = 863,
    enBattleTipInfoNoTargetStance = 864,
}

internal enum ENStrTeamPK
{
    enStrTeamPKNotLeaderErr = 2340,
    enStrTeamPKLessTeamerErr = 2341,
    enStrTeamPKLevelErr = 2342,
    enStrTeamPKNotAllTeamerOnMapErr = 2343,
    enStrTeamPKActiveExitQueue = 2344,
    enStrTeamPKGetTeamAccount = 2345,
    enStrTeamPKGetKillAccount = 2346,
    /// <summary>
    /// 816 lies outside the consecutive run 2340 to 2346 above it, so range tests over that run
    /// miss this member.
    /// </summary>
    enStrTeamPKNoneTeamForPkErr = 816,
}

internal enum ENStringTableNum
{
    /// <summary>
    /// 377 is also ENTradeError.enTradeMoneyShortage; the two are different enum types, so
    /// comparing them directly does not compile, and once both are cast to int they are equal.
    /// </summary>
    enMoneyNotEnough = 377,
    enBindStrNum = 400,
    enLvNeed = 401,
    enLvNeedSpirit = 389,
    enAttackPowerStr = 402,
    enArmorStr = 403,
    enMagicDamageStr = 404,
    enMagicDefenderStr = 405,
    enSellValue = 412,
    enSuperpositionMaxStr = 416,
    enPlusSign = 419,
    enHorizontalBar = 421,
    enLParentheses = 422,
    enRParentheses = 423,
    enSexMan = 418,
    enSexWonman = 417,
    enCampNeed = 441,
    /// <summary>
    /// These repeat 422 and 423 from enLParentheses and enRParentheses, so either pair of names
    /// yields the same values and ToString picks only one name per value.
    /// </summary>
    enLeftParentheses = 422,
    enRightParentheses = 423,
    enLeftSlash = 425,
    enMaxHpStr = 394,
    enSkillStr = 705,
    enColon = 432,
    enPassiveSkillDisableDrag = 868,
    enSkillnotLearn = 869,
    enSpiritMpTip = 393,
    enSpiritExperienceTip = 482,
    enSpiritPhysicAttackPerceptionTip = 483,
    enSpiritPhysicArmorPerceptionTip = 484,
    enSpiritMagicDamageTip = 485,
    enSpiritHpPerceptionTip = 486,
    enSpiritUpgradeTip = 190,
    enStrStrength = 2400,
    enStrStamina = 2401,
    enStrIntellect = 2403,
    enStrEnergy = 2404,
    enStrAgility = 2402,
    enStrLucky = 2405,
    enStrVeracity = 2406,
    enStrMagic = 2407,
    /// <summary>
    /// 483 is also enSpiritPhysicAttackPerceptionTip, making enStrSpriteParam another name for the
    /// same value within this enum.
    /// </summary>
    enStrSpriteParam = 483,
    enStrMaleWeekRose = 796,
    enStrFemaleWeekRose = 797,
    enStrMaleRose = 798,
    enStrFemaleRose = 799,
    enStrAttestPrettyTips = 2339,
    enStrBoyTips = 2348,
    enStrRoseSenderMsg = 1188,
    enStrRoseSendedMsg = 1189,
    enStrRosePrivateSendedMsg = 1191,
    enStrRoseRankAccounting = 1196,
    enStrCharmRankAccounting = 1197,
    enStrSendRoseIncrease = 846,
    enStrGainRoseIncrease = 847,
    enStrGuaranteeBonus = 779,
    enStrRankLeastBonusLessNum = 2367,
    enStrRankLeastBonusGot = 2368,
    enStrTodayGetExpIsMax = 1266,
    enStrTodayGetExpIsMaxForOffLine = 1267,
    enStrTodayGetHonorIsMax = 1348,
    enStrWorldProsperityAppendExp = 1442,
    enStrWorldProsperityMaxLevel = 1447,
    enStrCountryAllowanceNoPurview = 2755,
    enStrCountryAllowanceGot = 2756,
    enStrCountryAllowanceSucceed = 2757,
    eStrCountryAllowanceNotEnoughWard = 3012,
    enStrDeductMoneyByDacoity = 3015,
    enStrAllowance = 3016,
    enStrAddDoubleHonor = 3014,
    enHelpBroad = 3013,
    enTransportDeadStr = 2985,
    enStrCountryHonorLess = 2762,
    enStrCountryHonorMax = 2763,
    enDoubleHonorTime = 1003,
    enMinute = 1418,
    enSecond = 1419,
    enCancel = 2802,
    enYes = 1492,
    enNo = 1493,
    enLeave = 2820,
    enMale = 1033,
    enFemale = 1034,
    enAgree = 2864,
    enDisagree = 2865,
    enLastMinuteAndSecond = 2866,
    enApprove = 2875,
    enDisapprove = 2876,
    enQuota = 780,
    enStrengthPotential = 1517,
    enStaminaPotential = 1518,
    enIntellectPotential = 1520,
    enEnergyPotential = 1521,
    enAgilityPotential = 1519,
    enLuckyPotential = 1522,
    enCurrLevel = 1523,
    enPotentialUpgrade = 1524,
    enReqExp = 1525,
    enReqMoney = 1526,
    enClickRightButtonUpgrade = 1527,
    enAlreadyMostPotentialLevel = 1528,
    enStrengthUpgrade = 2380,
    enStaminaUpgrade = 2381,
    enAgilityUpgrade = 2382,
    enIntellectUpgrade = 2383,
    enEnergyUpgrade = 2384,
    enLuckyUpgrade = 2385,
    enNextLevel = 595,
    enPotentialUpgradeSure = 1529,
    enAlreadyMaxPotentialLevel = 1544,
    enExpLack = 1545,
    enMoneyLack = 1546,
    /// <summary>
    /// -1 is the only negative member here and 0 makes enCheckSuccess the default; GetValues sorts
    /// int enums by unsigned value, so -1, read as 0xFFFFFFFF, comes after every positive member.
    /// </summary>
    enGetPlayerFailed = -1,
    enCheckSuccess = 0,
    enStrProtectError = 1538,
    enCanSpeakAgain = 1549,
    enGMEstoppelHint = 1579,
    enNoRemitEstoppelPurview = 2956,
    enSex = 1022,
    enLevel = 1023,
    enJob = 1024,
    enUnion = 1025,
    enNeedItem = 1596,
    enStrChooseNickName = 2971,
    enStrGetNickName = 2972,
    enStrGetDayTimeNickName = 2973,
    enStrGetTimeNickName = 2974,
    enStrHadNickName = 2975,
    enStrNickNameGone = 2976,
    enStrNoNickName = 2977,
    enStrNoData = 2978,
    enOneDay = 24,
    enNickNameTimeForever = 2981,
    enNickNameTimeDay = 2979,
    enNickNameTimeHours = 2980,
    enNickNameBroadCastCountry = 2982,
    enNickNameBroadCastWorld = 2983,
    enNickNameEffectId = 1337,
    enNoPet = 3350,
    enFury = 3352,
    enCanNotJoinTeamUpSummonForLowLevel = 3353,
    enTeamUpSummonSkillIsInCD = 3354,
    enNotInTeamUpSummonTeam = 3355,
    enCanNotDismiss = 3356,
    enLastHourAndMinute = 1660,
    enCanNotJoinTeamUpSummonForNoPlace = 3357,
    enTeamUpSummonStarted = 3358,
    enWingExpendStr = 3380,
    enWingTrainStr = 3381,
    enNoTrain = 3392,
    enIsTrained = 3393,
    enCanNotUseForNotVIP = 241,
    enNotStudyTeamUpSummonSkill = 3359,
    enRequested = 2216,
    enHollow = 2217,
    enExpendHonor = 3021,
    enAdditionalHonor = 3027,
    enQuestSetItemLess = 1778,
    enQuestSetForbiden = 1779,
    enQuestSetPrizeFailed = 2364,
    /// <summary>
    /// 2368 is also enStrRankLeastBonusGot, so both names denote one value and cannot both appear
    /// as case labels in one switch.
    /// </summary>
    enAlreadyGotPrize = 2368,
    enPotentialExp = 1,
    enPotentialMB = 2,
    enMBLack = 2055,
    enHuo = 2018,
    enMBCost = 2019,
    enEveryDaySingBounsOtherStr = 4082,
    /// <summary>
    /// Declaration order does not follow value order in this group and the next (5210, 5213, 5212,
    /// 5211, 5214; then 5241, 5245, 5242, 5243, 5244); GetValues still returns them sorted.
    /// </summary>
    enUseUnBindMoneyStrengthen = 5210,
    enUseUnBindMoneyAndEquipBindStrengthen = 5213,
    enUseUnBindItemStrengthen = 5212,
    enUseUnBindItemAndUnBindMoneyStrengthen = 5211,
    enEquipBindStrengthen = 5214,
    ENEquipUpdateItemBind = 5239,
    ENUseNoBindItemUpdate = 5240,
    ENUseNoBindMoneyAdditional = 5241,
    ENUseNoBindStoneAdditional = 5245,
    ENUseNoBindMoneyAndToBindEquipAdditional = 5242,
    ENUseBindStoneToBindEquipAdditional = 5243,
    ENUseNoBindStoneAndNoBindMoneyAdditional = 5244,
    ENPutOnEquipInherit = 5646,
    ENPutOnEquipNotInherit = 5647,
}

internal enum ENStringUsedBySacrifice
{
    enSacrificeSysAnnounce = 835,
    enSacrificeSelfAnnounce = 836,
    enDeityVisitSysAnnounce = 837,
}

internal enum ENStringUsedByStall
{
    enStallButtonStart = 560,
    enStallButtonEnd = 561,
    enStallButtonLeave = 567,
    /// <summary>
    /// 826 and 830 to 832 sit inside the span ENTradeError uses for 820 to 829, filling the one
    /// number, 826, that ENTradeError leaves out.
    /// </summary>
    enStallButtonAutoStall = 826,
    enStallButtonBuy = 830,
    enStallSaleRecordButton = 832,
    enStallItemNum = 562,
    enStallAdRequest = 563,
    enStallDefaultAd = 564,
    enStallBuyAffirm = 565,
    enStallValueSet = 566,
    enStallClose = 568,
    enStallSaleRecord = 831,
    enStrDepotUseLevelLimit = 487,
    enStrStallUseLevelLimit = 488,
    enStrStallBagFull = 742,
}

internal enum ENTradeError
{
    enTradeDisableBatchBuy = 375,
    enTradeBagFull = 376,
    enTradeMoneyShortage = 377,
    /// <summary>
    /// 380 is declared before 378 and 379, and 203 and 204 come near the end, so GetValues on this
    /// enum starts at 203 rather than following the listed order.
    /// </summary>
    enTradeBagSlotFull = 380,
    enTradeItemInexistence = 378,
    enTradeBagSlotError = 379,
    enTradeRedeemItemNotExist = 493,
    enTradeExpStallLastTime = 492,
    enTradeItemBinded = 612,
    enTradeItemAccountTooFew = 820,
    enTradeItemIdWrong = 821,
    enTradeSlotWrong = 822,
    enTradeValueWrong = 823,
    enTradeMapRefusedStall = 824,
    enTradeMapRefusedAutoStall = 825,
    enTradeAutoStalling = 827,
    enTradeOtherAutoStallerExist = 828,
    enTradeNoneValue = 829,
    enTradeUnionContributionShortage = 2139,
    enTradeExpItemShortage = 203,
    enCantTradeStalling = 204,
    enNotEnoughHonor = 1359,
}

internal enum ENUnion
{
    enUnionNameempty = 670,
    enUnionNameToLong = 671,
    enbroacasttolong = 677,
    enStrRetractUnionMemberRank = 646,
    enStrUnionMapManager = 647,
    enStrUnionLevelIsMax = 649,
    enStrYouHaveNotThisPurview = 663,
    enStrAdvanceUnionLevel = 678,
    enStrApplyUnionMap = 679,
    enStrEnterUnionMap = 680,
    enStrYouHaveNotAddUnion = 681,
    enStrNotEnoughResInUnion = 682,
    enStrSuccessUnionUpgrade = 683,
    enStrSuccessAdvanceUnionLevel = 684,
    enStrApplyUnionMapRequireTips = 686,
    enStrMaintenanceUnionMap = 687,
    enStrHaveNotEnoughUnionFund = 688,
    enStrHaveNotEnoughFlourishDegree = 689,
    enStrYourUnionHaveMap = 692,
    enStrYourUnionHaveNotMap = 693,
    enStrNotEnoughLevelToApplyUnionMap = 694,
    enStrSuccessToApplyUnionMap = 695,
    enStrSuccessToApplyUnionMapBroadcast = 696,
    enStrAddSomeUnionMaintainValue = 697,
    enStrUnionStorage = 698,
    enStrNotHaveItemForApplyUnionMap = 699,
    enError_HaveUnion = 650,
    enStrIsContributeResToUnion = 706,
    enStrContributedResIsMax = 707,
    enLeader = 718,
    enViceLeader = 719,
    enFinancier = 720,
    enVizir = 721,
    enMember = 722,
    enStrUnionBeauty = 777,
    enStrSuccessToAdvanceUnionLevelInSys = 729,
    enStrSomeOneLeaveUnion = 750,
    enStrYouHaveLeaveUnion = 751,
    enStrNotBuildArrowTowerToRide = 1275,
    enStrSuccessToDrawChariot = 2043,
    enStrAttackChariot = 2044,
    enStrDefendChariot = 2045,
    enStrUnionArrowSuccessToBuilded = 2060,
    enStrUnionSuccessToBuilded = 2061,
    enStrUnionSomeOneSuccessToBuildedInMap = 2062,
    enStrNotEnoughToUnionArrowTechLevel = 2063,
    enStrUnionArrowLevelIsMax = 2064,
    enStrUnionArrowSuccessToUpgrade = 2065,
    enStrSomeOnSuccessToUpgradeSomeThing = 2066,
    enStrUnionArrowSuccessToBackout = 2067,
    enStrSomeOneSuccessToBackoutToObtainRes = 2068,
    enStrUnionBuildedIceArrow = 2086,
    enStrUnionBuildedFireArrow = 2087,
    enStrUnionBuildedChoasArrow = 2088,
    enStrUnionBuildedThunderArrow = 2089,
    enStrUnionAreYouSureBackoutArrow = 2095,
    enStrUnionUpgradeArrowTower = 2096,
    enStrUnionBackoutArrowTower = 2097,
    enStrConsumeMainValueRemainSomeValue = 2100,
    enStrUnionMapIsBeClosed = 2101,
    enStrSuccessToContributeRes = 2102,
    enStrSuccessToAddMaintainValue = 2103,
    enStrContributeSomething = 2104,
    enStrUnionHaveNotMap = 2105,
    enStrUnionConstructLevel = 2106,
    enStrUnionConstructNotLevel = 2107,
    enStrSuccessToUpgradeUnionConstruct = 2108,
    enStrCurrentConstructionIsUping = 2109,
    enStrBuildingNumIsMax = 2110,
    enStrCurConstructionIsMax = 2111,
    enStrSuccessToStudyUnionSkill = 2117,
    enStrUnionSkillCannotStudy = 1152,
    enStrSuccessStudySkillToUnion = 2118,
    enStrSuccessToStudyUnionTechnic = 2122,
    enStrUnionBreedAffirmCommandTips = 2126,
    enUnionBossConjured = 2127,
    enUnionBossConstructionLevel = 2128,
    enUnionBossNpcUnionNone = 2129,
    enStrNotEnoughResToBreed = 2130,
    enStrNotEnoughContributeDegredToBreed = 2131,
    enStrNotFreeEarthToBreed = 2132,
    enStrYouAreBreedingResToNotBreed = 2133,
    enStrStartBreedingRes = 2134,
    enStrSuccessToBreedResToCollected = 2135,
    enStrResIsProtectedToNotCollect = 2136,
    enStrNotSelfUnionResToNotCollect = 2137,
    enStrConsumeMainValueBroadcastInUnion = 2140,
    enStrNotEnoughMainValueToTips = 2141,
    enStrUnionMemberNumIsMax = 2142,
    enStrNotAcceptInviteToNotEnoughLevel = 2149,
    enStrUnionDeclareWarStart = 2150,
    enStrNotPurviewToDeclareWar = 2151,
    enStrDestUnionNotExist = 2152,
    enStrNotBetweenDeclareWarTime = 2153,
    enStrDestUnionIsDeclaringWar = 2154,
    enStrSelfUnionIsDeclaringWar = 2155,
    enStrNotDeclareWarToMemberNumTooLack = 2156,
    enStrNotDeclareWarToDestLeaderOffline = 2157,
    enStrDeclareWarReachUpperLimit = 2158,
    enStrRefuseUnionDeclareWar = 2159,
    enStrFearPowerOfUnionNotToAccept = 2160,
    enStrSysBroadDeclareWarStart = 2161,
    enStrUnionDeclareWarIsFinished = 2162,
    enStrSysBroadUnionDelcareWarIsFailed = 2163,
    enStrStrSysBroadUnionDeclareWarIsDeuce = 2164,
    enStrSelfUnionIsChallengingSomeUnion = 2166,
    enStrUnionWarQuestSuccess = 2167,
    enStrUnionPreWarMemberMessage = 2168,
    enStrUnionWarStartMemberMessage = 2169,
    enStrUnionStartWarMemberMessage = 2170,
    enStrUnionWarStart = 2171,
    enStrUnionWarEnd = 2191,
    enStrUnionWarDogfall = 2192,
    enStrUnionWarWinMessage = 2189,
    enStrUnionWarLoseMessage = 2190,
    enStrUnionWarDogfallMessage = 2172,
    enStrUnionWarMsgKillBuild = 2187,
    enStrUnionWarMsgBuildDead = 2188,
    enStrQuestWarErrorOutTime = 2181,
    enStrQuestWarErrorQuested = 2182,
    enStrQuestWarErrorBeQuested = 2183,
    enStrQuestWarErrorLevelLow = 2184,
    enStrQuestWarErrorDstLevelLow = 2185,
    /// <summary>
    /// 2152 is also enStrDestUnionNotExist, so the two names are one ENUnion value and ToString
    /// returns only one of them.
    /// </summary>
    enStrQuestWarErrorNoneDstUnion = 2152,
    enStrQuestWarErrorDstSelf = 2198,
    enStrQuestWarErrorNoneMoney = 2186,
    enStrQuestWarErrorDstNoneMap = 2193,
    enStrUnionWarErrorWarringNPC = 2194,
    enStrUnionBossMessage = 2173,
    enStrUnionGold = 2174,
    enStrUnionSilver = 2175,
    enStrUnionCopper = 2176,
    enStrUnionResNotMatureToNotCollect = 2195,
    enStrUnionActorCurrentNotJoinedUnion = 2197,
    enStrUnionNeedConsumeContributeAndMoney = 2083,
    enStrUnionDrawAttackChariot = 2084,
    enStrUnionDrawResistChariot = 2085,
    enStrOnlineBonusUnionBoom = 2270,
    enStrOnlineBonusUnionContribution = 2271,
    /// <summary>
    /// From here through enOnlineBonusUnionMaxCountPerDay values drop to 237 to 558, below the 646
    /// and up run above. Some of them match ENStringTableNum numbers, such as 400 and 402, which
    /// equal enBindStrNum and enAttackPowerStr once cast to int.
    /// </summary>
    enActorExitUnionAfreshJoinUnionTime = 237,
    enUnionMapMaxEarthNumToPlant = 397,
    enSpeedupBuildingItemID = 398,
    enUseSpeedupBuildingItemNum = 399,
    enHaveEnoughLevelForApplyUnionMap = 400,
    enUnionArrowRawNpcStaticID = 402,
    enConstructionSpeedupPersent = 404,
    enDeductUnionMaintainValuePerDay = 407,
    enRemainSomeMainValueToStartTips = 408,
    enNotEnoughMainValueToTipsSpan = 409,
    enLowestLevelToUnionInviteMember = 435,
    enUnionDeclareWarStartTime = 452,
    enUnionDeclareWarEndTime = 453,
    enUnionDeclareWarCount = 454,
    enUnionDeclareWarMinMemberNum = 455,
    enUnionDeclareWarApplyKeepTime = 456,
    enUnionDeclareWarKeepingTime = 457,
    enCreateUnionEffectID = 466,
    enAdvanceUnionLevelEffectID = 467,
    enUnionBroadStringMaxLength = 519,
    enOnlineBonusUnionTime = 555,
    enOnlineBonusUnionBoomCount = 556,
    enOnlineBonusUnionContribution = 557,
    enOnlineBonusUnionMaxCountPerDay = 558,
    enUnionNotEnoughResTipsFontColor = 220,
    enUnionEnoughResTipsFontColor = 221,
    enUnionTmpArrayMaxLengh = 256,
    enUnionLeaderCallTimeLimit = 500,
    enUnionFlyToLeaderTimeOut = 899,
    enUnionBroad = 1074,
    enKingDisallowAttornUnionLeader = 2906,
    enNotOnline = 1011,
    enNotUnionLeader = 1663,
    enUnionSummonAUS = 1661,
    enUnionSummonInCD = 1662,
    enUnionRequestSuccess = 1683,
    enCanNotJoinUnionForLowLevel = 1684,
    enHaveJoinedUnion = 1685,
    enInExitUnionCoolDown = 1686,
    enUnionRequestNumIsFull = 1687,
    enUnionRequestTooHighFreq = 1688,
    enCanNotOperateForNoUnion = 1689,
    enCanNotOperateForNotUnionLeader = 1690,
    enUnionMemberIsFull = 1691,
    enUnionMemberLevelUp = 2369,
    enUnionLevelLowTwoNotOpen = 2500,
    enSendNumMaxMemberNum = 2501,
    enSucRobUnionRedBag = 2502,
}

internal enum ENUnionArrowType
{
    /// <summary>
    /// The types run 1 to 4 and enMaxUnionArrowType is 5, one past the last; no member is 0, so
    /// default(ENUnionArrowType) names no type, and a loop from 1 while below 5 visits all four.
    /// </summary>
    enUnionIceArrowType = 1,
    enUnionFireArrowType = 2,
    enUnionChaosArrowType = 3,
    enUnionThunderArrowType = 4,
    enMaxUnionArrowType = 5,
}

internal enum ENUnionBreadRes
{
    enMaxUnionBreadResNum = 10,
}

internal enum ENUnionChariotType
{
    enUnionAttackChariot = 1,
    enUnionResistChariot = 2,
}

internal enum ENUnionConstruction
{
    /// <summary>
    /// The same layout holds here: members 1 to 8 with enUnionMaxConstruction at 9, so counting
    /// from 1 up to but not including 9 covers eight constructions and 0 is unnamed.
    /// </summary>
    enUnionConstructCastle = 1,
    enUnionConstructAcademe = 2,
    enUnionConstructSmith = 3,
    enUnionConstructErudition = 4,
    enUnionConstructSummoner = 5,
    enUnionConstructShop = 6,
    enUnionConstructMofFA = 7,
    enUnionConstructWar = 8,
    enUnionMaxConstruction = 9,
}

internal enum ENUnionEventActivityType
{
    enEventActivityBossMission = 1,
    enEventActivityBrushMonsterMission = 2,
    enEventUnionBoss = 3,
    enEventUnionDrink = 4,
}

internal enum ENUnionEventType
{
    enEventJoinUnino = 1,
    enEventQuickUnino = 2,
    enEventChangeRank = 3,
    enEventActivityOpen = 4,
    enEventSkillUpgradeLevel = 5,
}

internal enum ENUnionNewSkill
{
    /// <summary>
    /// Members 1 to 9 with enNewSkillMaxNum at 10; numbers overlap ENUnionSkill, for example 4 is
    /// enSkillPyDefence here and enSkillPhysicDefence there, and only a cast to int makes them
    /// comparable.
    /// </summary>
    enSkillHP = 1,
    enSkillAttack = 2,
    enSkillMagicAttack = 3,
    enSkillPyDefence = 4,
    enSkillMagicDefence = 5,
    enSkillCritRate = 6,
    enSkillDodge = 7,
    enSkillHit = 8,
    enSkillDefyCrit = 9,
    enNewSkillMaxNum = 10,
}

internal enum ENUnionPurview
{
    /// <summary>
    /// enNonePurview at -1 lies outside the run 0 to 39, and enMaxUnionPurview at 40 equals the
    /// count of that run, so 0 up to but not including 40 visits every purview except
    /// enNonePurview.
    /// </summary>
    enNonePurview = -1,
    enUnionRecruitMember = 0,
    enUnionFireMember = 1,
    enUnionIssueAffiche = 2,
    enUnionAppointVice = 3,
    enUnionRetractVice = 4,
    enUnionAppointFinancer = 5,
    enUnionRetractFinancer = 6,
    enUnionAppointBeauty = 7,
    enUnionRetractBeauty = 8,
    enUnionAppointVizir = 9,
    enUnionRetractVizir = 10,
    enUnionAttornLeader = 11,
    enUnionDisbandUnion = 12,
    enUnionApplicationWar = 13,
    enUnionAdvanceUnion = 14,
    enUnionApplicationUnionMap = 15,
    enUnionEnterUnionMap = 16,
    enUnionMaintainMap = 17,
    enUnionBuildArchitecture = 18,
    enUnionStudyUnionTechnic = 19,
    enUnionStudyUnionSkill = 20,
    enUnionUnionProduction = 21,
    enUnionConjureUnionBoss = 22,
    enUnionCropUnionRes = 23,
    enUnionQuestUnionShop = 24,
    enUnionSpeedup = 25,
    enUnionQuestWar = 26,
    enPurviewUnionBuildedArrow = 27,
    enPurviewUnionUpgradeArrow = 28,
    enPurviewUnionBackoutArrow = 29,
    enPurviewUnionApplyMapWar = 30,
    enPurviewDropOccupyMap = 31,
    enPurviewOperateUnionRequestInfo = 32,
    enPurviewSendRedBag = 33,
    enPurviewResearchSkill = 34,
    enPurviewSendZhongZhiChengCheng = 35,
    enPurviewSendOutdoorBossTask = 36,
    enPurviewAutoApproval = 37,
    enSignUnionBattleRight = 38,
    enSetJurisdiction = 39,
    enMaxUnionPurview = 40,
}

internal enum ENUnionSkill
{
    /// <summary>
    /// Members 1 to 7 with enSkillMaxNum at 8; default(ENUnionSkill) is 0 and unnamed.
    /// </summary>
    enSkillAdvanceGrowResSpeed = 1,
    enSkillAdvanceConstructSpeed = 2,
    enSkillObtainResource = 3,
    enSkillPhysicDefence = 4,
    enSkillActorAttack = 5,
    enSkillFastness = 6,
    enSkillAddHp = 7,
    enSkillMaxNum = 8,
}

internal enum ENUnionTechnic
{
    /// <summary>
    /// Members 1 to 11 with enTechnicMaxNum at 12, the same one-past-last layout as the other union
    /// enums.
    /// </summary>
    enTechnicForgeWeapon = 1,
    enTechnicMachiningOrnament = 2,
    enTechnicForgingDefend = 3,
    enTechnicDigMine = 4,
    enTechnicGrowTree = 5,
    enTechnicWeaving = 6,
    enTechnicBreedAnimal = 7,
    enTechnicGrowHerb = 8,
    enTechnicFineStone = 9,
    enTechnicArrow = 10,
    enTechnicChariot = 11,
    enTechnicMaxNum = 12,
}

internal enum ENUnionWordParm
{
    enMaxViceLeader = 432,
    enMaxFinancer = 433,
    enMaxenPatriarch = 434,
    enMaxUnionBeauty = 436,
    enUnionRedBagMinMoney = 1112,
    enUnionRedBagInUnionMoneyParsent = 1113,
    enUnionRobRedBagMinMoney = 1142,
    enUnionOpenTreasureGetContribution = 1143,
    enUnionGetTreasureNeedIntegral = 1144,
    enUnionTreasureId = 1145,
    enUnionTreasureOpenItemId = 1146,
}

internal enum ENUpdateUnionDataS2C
{
    /// <summary>
    /// Members 1 to 29 run without gaps and enMaxUpdateUnionDataS2C is 30; 0 has no name, so an
    /// unset value of this type is distinguishable from every named update.
    /// </summary>
    enBeginBreedUnionRes = 1,
    enFinishBreedUnionRes = 2,
    enBeginUnionBuilded = 3,
    enSpeedupConBuilded = 4,
    enFinishUnionBuilded = 5,
    enFinishProtTimeToRes = 6,
    enResetUnionMapEarth = 7,
    enUpdateUnionMapIDInfo = 8,
    enAdvanceUnionLevel = 9,
    enBeginStudyUnionSkill = 10,
    enFinishStudyUnionSkill = 11,
    enUpdateSpeedupStudySkill = 12,
    enBeginStudyUnionTech = 13,
    enFinishStudyUnionTech = 14,
    enUpdateSpeedupStudyTech = 15,
    enUpdateBuildedUnionArrow = 16,
    enUpdateUpgradeUnionArrow = 17,
    enUpdateBackoutUnionArrow = 18,
    enUpdateResumeUnionArrow = 19,
    enUpdateUnionResource = 20,
    enUpdateDisputeMapInfo = 21,
    enUpdateDisputeExtraData = 22,
    enUpdateUnionOccupyMap = 23,
    enUpdateBattleTransmitInfo = 24,
    enUpdateBattleWillBegin = 25,
    enUpdateBattleEnd = 26,
    enUpdateBattleTag = 27,
    enUpdateBattleGroundRankInfo = 28,
    enUnionVoiceCommandSummon = 29,
    enMaxUpdateUnionDataS2C = 30,
}

internal enum ENUpdateUnionProperty
{
    /// <summary>
    /// Members run 0 to 19 without gaps, so enUpdateUnionAdvanceLevel is also the default of
    /// ENUpdateUnionProperty.
    /// </summary>
    enUpdateUnionAdvanceLevel = 0,
    enUpdateUnionApplyMap = 1,
    enUpdateUnionMaintainValue = 2,
    enContributeUnionRes = 3,
    enContributeUnionFund = 4,
    enAddUnionBoom = 5,
    enUpgradeUnionConstruction = 6,
    enSpeedupToConstructionBuild = 7,
    enStudyUnionSkill = 8,
    enStudyUnionTechnic = 9,
    enBreadUnionRes = 10,
    enAddSelfUnionContribute = 11,
    enResetUnionMapEarthInfo = 12,
    enSpeedupToStudySkill = 13,
    enSpeedupToStudyTechnic = 14,
    enUpdateMemberBattleValue = 15,
    enUpdateMemberActiveIntergal = 16,
    enAddUnionContribute = 17,
    enAddUnionBossExp = 18,
    enEnterUnionBattleMap = 19,
}

internal enum ENUpgradeError
{
    enUEExpNotEnough = 159,
    enUEStanceLevelGreatActor = 160,
    enUEDead = 865,
    enUEMaxLevel = 866,
    enUEStaceDisable = 867,
    enUEStanceUpgradeDescrip = 870,
    /// <summary>
    /// 161 is declared last but numerically follows 160, so GetValues returns 159, 160, 161 before
    /// 865, 866, 867 and 870.
    /// </summary>
    enUEExperienceUpperLimit = 161,
}

internal enum ENVIPRight
{
    /// <summary>
    /// Values rise with declaration, so relational operators on two ENVIPRight values compare by
    /// number, for example enVIPBest (3) &gt; enVIPBase (1); enNotVIP at 0 is the default.
    /// </summary>
    enNotVIP = 0,
    enVIPBase = 1,
    enVIPBetter = 2,
    enVIPBest = 3,
}
