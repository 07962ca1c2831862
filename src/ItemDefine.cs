/*
 * Named integer codes shared by item, union-resource, copy-map, damage and battle-tip handling,
 * with no methods or state. Most enums give explicit values, and several end with a Max member one
 * past the last real id. ENDamageType is a bit set whose members combine with bitwise OR, while
 * the other enums hold plain codes. Some enums reuse one number under several names, so the value,
 * not the name, is what identifies a code.
 */
using UnityEngine;

#region S2C

/// <summary>
/// Implicit values run from enUnionLowOre = 1 to enUnionApplyMapRes = 19, as low, mid and high
/// grades of six materials plus one more id. enMaxUnionResNum ends at 20, one more than the count
/// of real ids, because counting starts at 1 and not 0.
/// </summary>
internal enum ENConsumeUnionRes
{
    enUnionLowOre = 1,
    enUnionMidOre,
    enUnionHighOre,
    enUnionLowWood,
    enUnionMidWood,
    enUnionHighWood,
    enUnionLowCloth,
    enUnionMidCloth,
    enUnionHighCloth,
    enUnionLowSkinStuff,
    enUnionMidSkinStuff,
    enUnionHighSkinStuff,
    enUnionLowMedicStuff,
    enUnionMidMedicStuff,
    enUnionHighMedicStuff,
    enUnionLowStone,
    enUnionMidStone,
    enUnionHighStone,
    /// <summary>
    /// A new resource must go before enMaxUnionResNum, or the sentinel stops being one past the
    /// last id.
    /// </summary>
    enUnionApplyMapRes,

    enMaxUnionResNum
};

/// <summary>
/// Values start at 1, so a zero or default value matches no warning type.
/// </summary>
internal enum ENCopyMapWarnType
{
    enNoneOccupierTeamKickHero = 1,     //该副本无占领者预计10分钟后，副本将回收 发送给占领者所在的队伍
    enCreatorNoneExpendItem = 2,        //副本开启者拥有者没有足够的道具来使用副本，副本将在24小时后被关闭   
    enMapLimitNoneItem = 3,             //副本已经终止使用，副本将在XXX后被关闭
}

/// <summary>
/// enCopyClearAppointed is 0, so it is also the default value of this enum.
/// </summary>
internal enum ENCopyClearType
{
    enCopyClearAppointed = 0,
    enCopyClearAll = 1,
}

/// <summary>
/// Property ids 1 to 5; 0 has no member.
/// </summary>
internal enum ENCopyProperty
{
    enCPCopyIndex = 1,
    enCPCopyOccupier = 2,
    enCPClearAllCopyRecorder = 3,
    enCPPreZoneID = 4,
    enCPSynEnterAccount = 5,
}

/// <summary>
/// These are constants kept as enum members, so using enMaskSize (8) or enMaxLen (512) in
/// arithmetic or as an array size needs an explicit cast to int.
/// </summary>
internal enum ENDefineEBattleProperty_S2C
{
    enMaskSize = 8,
    enMaxLen = 512,
}

//battle
internal enum ENDamageType
{
    /// <summary>
    /// Each kind is one bit: 0x01, 0x02, 0x04, 0x08, then 1&lt;&lt;9 = 512, 1&lt;&lt;10 = 1024,
    /// 1&lt;&lt;11 = 2048 and 0x1000 = 4096. Several kinds can therefore be ORed into one value and
    /// tested with &amp;.
    /// </summary>
    enImmobilityDamage = 0x01,// - 不开启防御伤害，可能为0，在杀人规则中使用     
    enNearPhysicalDamage = 0x02,  //近战普通物理伤害     
    enSkillCure = 0x01 << 9, //技能治疗     
    enFarPhysicalDamage = 0x04, //远程普通物理伤害     
    enItemCure = 0x01 << 10, //药剂治疗     
    enMagicDamage = 0x08,     //魔法攻防伤害      
    enAdditionDamage = 0x01 << 11,    //额外伤害     
    enBufferDamage = 0x1000, //BUFFER伤害 

    /// <summary>
    /// This is a mask, not a single kind: 0x02 | 0x04 = 6. (type &amp; enPhysicalDamage) != 0
    /// matches near or far physical damage, while type == enPhysicalDamage matches only when
    /// exactly these two bits are set.
    /// </summary>
    enPhysicalDamage = enNearPhysicalDamage | enFarPhysicalDamage,
};

public enum ENBattleTipInfo
{
    /// <summary>
    /// Zero stands for no tip. The other ids are grouped by feature in ranges that are not in
    /// numeric order; for example, 580 follows 586 below.
    /// </summary>
    enBTINull = 0,
    //技能错误信息        
    enBattleTipInfoSkillIDError = 150,
    enBattleTipInfoSkillCD = 152,
    enBattleTipInfoMpInadequate = 153,
    enBattleTipInfoDistanceEnough = 154,
    enBattleTipInfoTargetDisable = 155,
    enBattleTipInfoStanceEnough = 156,
    enBattleTipInfoNotHaveSkill = 157,
    enBattleTipInfoActorDead = 158,
    enBattleTipInfoMppInadequate = 1336,      //精神不足    
    enBattleRequireSpiritMp = 1337,//使用精神技能需要精神 
    enBattleTipInfoAwakeEnough = 1650,        //觉醒不足
    enBattleTipDisableUseSkill = 260,

    //伤害判定信息        
    enBattleTipInfoDoge = 500,
    enBattleTipInfoImmunity = 501,
    enBattleTipInfoResist = 502,

    enBattleTipAddExperience = 504,//获得经验的提示信息     
    enBattleTipAddRepute = 505,//增加声望信息     

    //骑乘    
    enBTIRideInHorse = 508,//已骑乘     
    enBTIRideNoHorse = 509,//坐骑不存在     
    enBTIRideNoStamina = 510,//耐力为0     
    enBTIRideMapWrong = 511,//不能当前地图骑马


    //取消骑乘
    enBTIDismountNotInHorse = 192,//没有骑马不能取消      

    //精神刷新  
    enBTISpiritRefreshSlotInvalid = 575,//精神刷新术槽信息错误    
    enBTISpiritRefreshUnknownItem = 576,//精神刷新物品不存在   
    enBTISpiritRefreshItemTypeError = 577,//精神类型不匹配 
    enBTISpiritRefreshNeedSpirit = 578,//精神技能刷新须 有精神技能    
    enBTISpiritRefreshNeedMaterial = 579,//精神技能刷新须 有精华   
    //精神合成    
    enBTISpiritCombineNeedMain = 581,//精神合成 _没有主材料    
    enBTISpiritCombineNeedSub = 582,//精神合成 _没有主材料    
    enBTISpiritCombineUnknownItem = 583,//精神合成 _未知材料    
    enBTISpiritCombineQualityUnlike = 584,//精神合成 材料品质不相同   
    enBTISpiritCombineLevelNotEnough = 585,//材料等级不足  
    enBTISpiritCannotCombine = 586,//该技能不可合成  
    enBTISpiritCombineTypeDifferent = 580,//精神类型不匹配 
    enBTSpiritCombineSkillInfoStr = 1795, //合成精神技能记录的信息

    enBTUseSkillChangeSpiritTime = 1025,//吞噬技能转换次数    
    enBTNotChangeSpiritStr = 2218,//没有精神技能不能转换

    //祭祀    
    enBTISacrificeFamilyError = 588,//祭祀家族不正确    
    enBTISacrificeNeedProp = 589,//祭祀物品不足    
    enBTISacrificeMaxStage = 590,//神兽进阶到最大    
    enBTISacrificeNpcError = 591,//祭祀NPC错误    
    enBTISacrificeDistanceNotEnough = 592,//祭祀距离不够

    //攻击能否攻击好友判断
    enCanNotAttackFriend = 1259,//不能攻击好友
    enTargetLevelUnderTen = 1260,//等级小于十级不能攻击

    //镖车被攻击提示
    enBattleMapError = 871,//地图运营死亡处理
    enBattleUnionPurviewError = 1077,
    enBattleTipInfoTransfomat = 879,//简单提示

    /// <summary>
    /// 0x6B1 is 1713 and 0x47C is 1148. The country entry below, 0x367, is 871, equal to
    /// enBattleMapError, so the two compare equal and cannot both be case labels in one switch.
    /// </summary>
    enAPReputeMax = 0x6B1,    //AP达到最大值
    enStorageMoneyFull = 0x47C,   //仓库金币满了

    //城战国家不同
    enCountryIDNotSame = 0x367,   //国家不同

    //宠物
    enBTICanNotHaveMorePet = 3351,   //不能带更多宠物
};

/// <summary>
/// Several groups share one number space here: flags such as enIPUCanUse at 0 to 2, reasons from 1
/// upward, item-location codes at 80 to 83, then tip ids in the hundreds and thousands.
/// </summary>
internal enum ENItemPropUse
{
    enIPUDisableUse = 0,      //    // 禁止使用
    enIPUCanUse = 1,          //    // 可以使用       
    enIPUPatchUse = 2,        //    // 一次性多个使用

    /// <summary>
    /// This equals enIPUCanUse (1), and the next line equals enIPUPatchUse (2). enIPUSAffirm below
    /// is 1 as well, so a value of 1 cannot tell these apart by itself.
    /// </summary>
    enIPUNotMaxHp = 1,        //    // 血不满
    enIPUNotMaxMpp = 2,       //    // 精神不满

    enIPUGoHome = 3,          //    // 使用回城卷 
    enIPUOpenBox = 4,         //    // 开宝箱
    enIPUSkillBook = 5,       //    // 拥有技能     
    enIPUAddBagGrid = 6,      //    // 增加背包格子
    enIPUAddStorageGrid = 7,  //    // 增加仓库格子
    enIPUTask = 8,            //    // 使用任务道具使用错误
    enIPUNeedGrid = 9,        //    // 没有空余的背包格
    enIPUFace = 10,           //    // 改变脸型道具错误
    enIPUHairStyle = 11,      //    // 改变发型道具错误
    enIPUHairColor = 12,      //    // 改变发色道具错误
    enIPUPetStamina = 13,     //    // 增加宠物耐力
    enIPUPSpiritMp = 14,      //    // 增加精神耐力
    enIPULifeSkillPre = 15,   //    // 生活技能不能全部达到100

    enIPUNotMaxMp = 16,       //     精力不满    
    enIPUNotMaxCoin = 17,     //     铜币不满
    enIPUNotMaxIbBindMoney = 18,     //     bindmoney不满
    enIPUNotMaxAutoAttackPoints = 19,     //     kill点
    enIPUNotMaxEnergy = 20,     //     猎魔值
    enIPUNoPKTime = 21,
    enIPUDepositExp = 22,  //     存储经验
    enIPUItemCannotCombination = 23,  //     打造的道具不能合成
    enIPUCharmItem = 24,  //     装饰道具已装备
    enIPUMood = 25,  //     心情道具已拥有
    enIPUResetCopyAcount = 26,  //     玛雅神殿副本次数已满
    enIPUUnionCall = 27,
    enIPUMissionReset = 28,  //     随身副本道具
    enIPUFacePack = 29,  //     易容面包
    enIPUStallExtend = 30,
    enIPUFlyToRecordedPos = 31,  //     飞行道具
    enIPUMaterialBonus = 33,
    enIPUVIPCheck = 34,    // VIP验证

    enIPUAttestPretty = 35,  //     认证红颜
    enIPURose = 36,  //     鲜花        
    enIPUSetSkillUsableLevel = 37,  //     感恩大回馈
    enIPUHeartEnough = 38,         //     心不够
    enIPUSameBuffType = 39,         //     buff相互排斥
    enUseBeautyItem   = 40,         //     使用美女道具 
    enIPUUnionAddData   = 45,         // 增加帮会数据
    enIPUNotMaxPhysicalStrength = 47,  //    体力不    

    enIPUSAffirm = 1,
    enIPUSAffirmColor = 80,
    enIPUBag = 81,
    enIPUEquip = 82,
    enIPUStorage = 83,

    //增幅    
    enIPUAffirmPre = 600,//前置装备  
    enIPUAffirmAdd = 601,//增幅部分    

    enItemReinforcedFull = 555,
    enIPUErrToExcessTimeNotUseProp = 346,//超出使用道具时间    
    enIPUErrCannotAddCallName = 1310,//不能添加昵称    
    enIPUErrNoTarget = 1311,//没有目标    
    enIPUErrCannotAddExp = 1312,//不能添加经验值 
    enIPUErrCannotUseLockedProp = 1313,//有道具被锁定不能使用    

    enBTIUsePropNull = 1314,//使用物品：不合法的道具    
    enBTIUsePropForbid = 1315,//使用物品：该道具被禁止使用    
    enBTIUsePropInCD = 1316,//使用物品：该道具CD中    
    enBTIUsePropJobWrong = 1317,//使用物品：职业不符合    
    enBTIUsePropSexWrong = 1318,//使用物品：性别不符合    
    enBTIUsePropLevelWrong = 1319,//使用物品：等级不符合    
    enBTIUsePropReputeWrong = 1320,//使用物品：声望太低    
    enBTIUsePropMaxHp = 1321,//使用物品：血达到上限    
    enBTIUsePropMaxMpp = 1322,//使用物品：精神达到上限    
    enBTIUsePropGoHomeWrong = 1323,//使用物品：不能回城    
    enBTIUsePropBagFull = 1324,//使用物品：背包已满    
    enBTIUsePropMaxBagGrid = 1325,//使用物品：背包已满    
    enBTIUsePropMaxStorageGrid = 1326,//使用物品：仓库已满    
    enBTIUsePropAddSkillNoPre = 1327,//使用物品：增加技能需要先决技能     
    enBTIUsePropAddSkillRepeat = 1328,//使用物品：增加技能有重复的技能     
    enBTIUsePropGetTaskWrong = 1329,//使用物品：任务条件不符合不能接取任务    
    enBTIUsePropNoHorse = 1330,//使用物品：没有坐骑不能吃草料    
    enBTIUsePropHorseMaxStamina = 1331,//使用物品：坐骑已经满体力不需要吃草料    
    enBTIUsePropFaceWrong = 1332,//使用物品：脸型已经改变    
    enBTIUsePropHairStyleWrong = 1333,//使用物品：发型已经改变    
    enBTIUsePropHairColorWrong = 1334,//使用物品：发色已经改变    
    enBTIUsePropNeedKey = 1335,//使用物品：宝箱需要钥匙才能开启    

    enIPUErrNoSpirit = 1338,//没有精神无法使用莲宝    
    enIPUErrSpiritMaxMp = 1339,//莲宝精神已达上限不能使用     
    enFrontHeroOrGodSkillLevelNotEnough = 1215,

    enBTIUsePropSpecialTag		= 1144,	//特殊的物品，不能做合成表的原材料了
    enIPUStanceNotEnough		= 856,	//附加体验卷的时候所需的气势大于人物气势
    enStudyHeroOrGodSkillTypeFlag = 105,
    enStudyUnionSkillTypeFlag	  = 125,

    enUsePropSpiritClarionTypeFlag	= 138,	//使用号角丹药
    enBTIUsePropMaxAutoAttackPoints = 1783,  // kill到了上限
    enBTIUsePropMaxEnergy = 1784,       // 猎魔值到了上限
    enBTIUsePropMaxPhy = 6361,          // 体力值到了上限
    enBTIUsePropMaxIbBindMoney = 1785,       // Ib Bind money到了上限
    enBTIUsePropNoPKTime = 1786,       // 当前PK次数为0  
    enBTIDepositExp		= 161,					// 存储经验无法使用物品
    enBTIItemCannotCombination = 1246,  // 打造物品是两件无法合成的装备

    /// <summary>
    /// 1324, the same value as enBTIUsePropBagFull above.
    /// </summary>
    enBTIPackFull				=  1324,	//使用物品：背包已满的时候已经无法继续使用其他的物品了
    enMoodAlreadyHave           = 1278,    //心情道具已经拥有了
    enNoNeedResetCopyAccount	= 895,	//不需要逻辑你的副本次数
    enNORightToUse				= 896,	//没有使用此道具的权限
    enNoNeedToResetTask			= 898,	//当前没有需要重置的任务
    enNOOnlineMember            = 499,
    enCannotUseInThisMap        = 498,
    enItemIsNotUnionLeaderCall = 889,
    enUsingExpStallItem         = 491,  //经验摆摊状态对该物品状态有冲突
    enRecordCurrentPos          = 873,  //成功记录当前位置
    enFlyToRecordPos            = 874,  //飞行道具，成功传送到记录的位置
    enNotRecordPos				= 875,	// 没有记录当前位置
    enLeftCount					= 876,  // 记录位置次数还剩余
    enCannotRecordCurrentPos	= 877,	// 不能在该地图记录位置
    enRecordSuccess             = 878,

    /// <summary>
    /// 889, the same value as enItemIsNotUnionLeaderCall. Enum.ToString on a shared value returns
    /// one of the names without saying which.
    /// </summary>
    enItemWrong					= 889,  //道具错误

    enBTIUsePropRedForbidden    = 809,  //使用道具: 在藩邦禁止使用
    enBTIUsePropMapForbid       = 834,  //使用禁止使用道具
	enBTIUsePropAttestedPretty  = 2347,     //使用认证红颜提示
	enBTIUsePropAttestedBoy		= 2349,		//使用认证玩家提示

	enUseItemIsMaxTodayGetExp		= 1268,		//使用物品每日最大上限

	/// <summary>
	/// Casting any int to ENItemPropUse succeeds even when no member has that value; Enum.IsDefined
	/// tells whether it is named.
	/// </summary>
	enSoulRuneType = 201,   //道具类型三转技能
};

/// <summary>
/// No member sits at 0, so default(ENItemQuality) is not a named quality.
/// </summary>
internal enum ENItemQuality
{
    enIQBlue = 1,
    enIQPurple = 2,
    enIQYellow = 3,
    enIQGreen = 4,
    enIQWhite = 5,
    /// <summary>
    /// One past the last quality: a loop from enIQBlue (1) while below enIQMax (6) visits the five
    /// qualities.
    /// </summary>
    enIQMax = 6
};

/// <summary>
/// Internal, like most enums here, so these codes are visible only inside their own assembly,
/// unlike the public ENBattleTipInfo.
/// </summary>
internal enum ENRetCombine
{
    enMMORetObjectNotExist = 40,       //NPC不存在    
    enMMORetBagSpaceNotEnough = 41,       //背包空间不足    
    enMMORetCombineStart = 42,       //合成成功开始    
};

#endregion
