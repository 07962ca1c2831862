using UnityEngine;

//BUFFER结果类ID号
public enum ENBufferResultClassID
{
    BufferTheftHP					= 3,    /* theft hp */
    BufferBehitAddMP				= 6,	/* behit to add mp */
    BufferVertigo					= 12,    /* vertigo */
    BufferSlowdown					= 15,    /* slowdown */
    BufferToxicosis					= 18,    /* toxicosis */
    BufferAbidanceDamage			= 19,    /* Abidance damage */
    BufferAddBasicProperty			= 20,    /* add property */
    BufferReduceBasicProperty		= 21,    /* reduce property */
    BufferFreeze					= 23,    /* freeze */
    BufferNotUseSkill				= 28,    /* can't use skill */
    BufferAdvanceOneselfMakeDamageByPer		= 30,    /* add damage by percent */
    BufferReduceOneselfMakeDamageByPer		= 31,    /* think damage by percent */
    BufferReduceOneselfMakeDamage	= 32,    /* think damage */
    BufferAdvancePropertyByPer		= 33,    /* add property by percent */
    BufferReducePropertyByPer		= 34,    /* reduce property by percent */
    BufferImmunityBuffer			= 38,    /* immunity buffer */ 
    BufferAbateDamage               = 39,    /* 减少伤害 */ 
    BufferAbateDamageByPer          = 40,    /* 按百分比减少伤害 */ 
    BufferInvincibility				= 43,	 /* 无敌 */ 
    BufferHide						= 123,	 /* 隐身 */ 
    // 增加增益类buffer提升用户目前状态时，尽量进行直接提升，不要对生命上线和魔法上线进行提升
    // 因为，当前最大值提升是有治疗进行回复的而buffer的最大值提高能补起来


    enBufferCount					        /* max count */
};

/// <summary>
/// These values are 0 and 1, so a bool-like check against 0 stands for enAddHp.
/// </summary>
internal enum ENAddHpType
{
    enAddHp = 0, //回血技能    
    enTheftHp = 1, //吸血技能    
}

//////////////////////////////////////////////////////////////////////////

//伤害结果类ID号
// 注意注意注意！注意：所有的伤害判定的时效发生类结果必须要能够对相互的伤害进行免疫和减伤！
// 注意：所有的，并且：判定时发生的各种事件响应必须根据招架率，免疫伤害判定结果需要进行区分
// 注意：结果类响应事件的机制必须注意区分，并且相当部分是客户端需要的东西，以免后续还要进行修改
// 另外：由于免疫的基础伤害部分不针对装备造成影响，因此对装备也无WEAR_DESTROY的响应

public enum ENResultClassID
{
    ARPGResult = 0, //ARPG一组结果体

    UpdateActorPropResult = 1, //属性刷新

    SkillCmd = 2, //释放技能，客户端一组行为体，分别为施放和接收

    SkillLeadCmd = 70, //技能锁定类结果

	SkillPassiveCmd = 5,    //被动类技能

    ActorUpdateCmd = 71, //对象属性更新类结果

    SampleResult = 3, //单目标体，状态

    SampleAddBuffer = 4, //单目标体，效果

    DeadResult = 7, //死亡

    StanceCmd = 8, //气势技能

	WarDamageResult = 10,   //伤害判定

    DamageToHpResult = 15, //血量伤害，受        

    SkillCureResult = 16, //技能恢复            

    AddHpResult = 17, //加血                    

    AddMpResult = 18, //加魔                    

    ReduceOtherMpResult = 19, //减敌人魔                
    SpiritMpResult = 21, //精神值结果            
    AddBufferResult = 26, //加BUFFER                

    CleanBufferResult = 27, //清BUFFER                

    CleanBadBufferResult = 28, //清BAD BUFFER            

    BufferTransferResult = 29, //BUFFER转移              

    MoveResult = 31, //强制移动                

    ProvocationResult = 32, //嘲讽                    

    HitResult = 33, //命中反馈                

    DodgeResult = 34, //闪避反馈                

    SkillGoHomeResult = 36, //使用回城卷    

    ChangeManteauResult = 38, //武器切换

    CleanAllCDResult = 39, //清理冷却时间

    AddBufferForSelfResult = 40,    //给自己加Buffer

    RemoveBufferResult = 43, //删除指定的Buffer

    BufferOperateCmd = 45, //BUFFER操作

    EnterCDResult = 46,     //CD进入           

    SkillConsumeResult = 47, //技能消耗                

    ReliveResult = 48, //玩家复活                

    ProbabilityAddBufferResult = 55, //概率加BUFFER            

    AddPropertyByHPPercentResult = 56, //按生命百分比加属性        

    MoveTargetResult = 57, //移动到指定地点                

    SkillReliveResult = 58, //祭祀                       

    BufferDamageResult = 59, //单纯的BUFFER引起的伤害        

    BufferReliveResult = 60, //通过BUFFER释放的复活      

    CleanCDResult = 61, //清除技能冷却时间        

    DisableDeadResult = 62, //免疫致死

    PlayEffectResult = 63, //播放特效

    AddRageResult = 64, //增加怒气值

    ResistResult = 65, //物理伤害反弹    

    PlayAnimationResult = 201, //播放动作

    // ResultTree's own command ids, which have no entry above
    ENRCI_HOTKEY_SKILL_CMD = 72,
    ENRCI_HIT_SKILL_CMD = 73,
    ENRCI_RECV_SKILL_CMD = 74,
    ENRCI_RECV_DEAD = 75,
    ENRCI_SKILL_AREA_CHANGE_BUFFER = 76,
    // client side results are kept at ENRCI_CLIENT_MAX + n
    ENRCI_CLIENT_MAX = 100,
    ENRCI_DEC_HP_PERCENT = 9,

    enResultCount
};

//通用返回码（S-->C）
internal enum ENRetCodeHandShake
{
    enMMORetVersionError = 10,      //version information error
}

//列的下标值
internal enum ENCDType
{
    enCDItemType = 1,	// 道具CDchlid
    enCDSkillType = 2,	// 技能CD
    enCDStanceType = 3,	// 冷却时间类型
    enCDTypeChangeStance = 128,	// 冷却时间切换姿态
    COMMON_ATTACK_CD_TIME = 6	    // 普通攻击
};

//选择目标类型
public enum ENCameraTargetType
{
    enNone = 0,
    enActor = 1,
    enGameObject = 2,
    enPostion = 3,
    enBackToActor = 4
};

//动作类型
internal enum ENAnimationType
{
    enAttackAnimation = 1,
    enGamAnimation = 2,
    enMoveAnimation = 3,
    enBehitAnimation = 4,
    enVertigoAnimation = 5,
    enWaitAnimation = 6,
    enDeadAnimation = 7,
    enChangeStanceAnimation = 8,
    enCollectAnimation = 9,
};

internal enum ENReliveType
{
    enOriginReviviscence = 0,
    enOriginImpotenceReviviscence = 1,
    enSafetyZoneReviviscence = 2,
    enSkillReviviscence = 3,
    enKickMapReviviscence = 4,
};

/// <summary>
/// The two values 512 and 800 are message codes, not flags.
/// </summary>
internal enum ENMiniMapInfo
{
    enMiniMapActorDead = 512,
    enMiniMapNpcNotExistOnCurMap = 800,
};

/// <summary>
/// The phase names count from 1, but the values count from 0, so phase N has the value N - 1.
/// </summary>
internal enum ENDeityEffectPhases
{
    enDeityPhase1 = 0,
    enDeityPhase2 = 1,
    enDeityPhase3 = 2,
    enDeityPhase4 = 3,
};

/// <summary>
/// Each value is implicit and equals its position, for example enStrength = 1, enMaxHp = 7 and
/// enHpResume = 33. Inserting or reordering a member shifts every value after it, which also shifts
/// the counts below.
/// </summary>
public enum ENBasicProperty
{
    enPropError = 0,
    enStrength,
    enStamina,
    enIntellect,
    enEnergy,
    enAgility,
    enLucky,
    enMaxHp,
    enMaxMp,
    enPysicsArmor,
    enPysicsPower,
    enMagicArmor,
    enMagicPower,
    enArmorCorrect,
    enPowerCorrect,
    enMoveSpeed,
    enAttackSpeed,
    enCritPersent,
    enCritPower,
    enCritCorrect,
    enDodgePersent,
    enDodgePower,
    enDodgeCorrect,
    enVeracityPersent,
    enVeracityPower,
    enVeracityCorrect,
    enIgnoreArmor,
    enFaintResistance,
    enFixureResistance,
    enSlowResistance,
    enPalsyResistance,
    enNarcoseResistance,
    enPoisonResistance,
    enHpResume,
    enMpResume,
    enRageResume,
    enHeroDeadItemDropProbability,
    enCritParam,
    enAvoidDeathPercent,
    enLuckyHitPercent,
    enExcellentHitPercent,
    enHotFireDamage,
    enWindDamage,
    enLightingDamage,
    enIceDamage,
    enHotFireDamageDef,
    enWindDamageDef,
    enLightingDamageDef,
    enIceDamageDef,
    enSetableProperty,
    enNearPysicalDamageIncreaseValue,
    enNearPysicalDamageIncreasePersent,
    enFarPysicalDamageIncreaseValue,
    enFarPysicalDamageIncreasePersent,
    enMagicDamageIncreaseValue,
    enMagicDamageIncreasePersent,
    enNearPysicalDamageDefenceValue,
    enNearPysicalDamageDefencePersent,
    enFarPysicalDamageDefenceValue,
    enFarPysicalDamageDefencePersent,
    enMagicDamageDefenceValue,
    enMagicDamageDefencePersent,
    enHeroMoneyIncreasePercent,
    enHeroExpIncreasePercent,
    enSpriteExpIncreasePercent,
    enHeroItemDropPercent,
    /// <summary>
    /// enActorChangablePropertyCount is 66, one past enHeroItemDropPercent (65). Properties 1 to 65
    /// fit an array of that length, with index 0 being enPropError.
    /// </summary>
    enActorChangablePropertyCount,
    enMaxEnergy,
    enOnlineEnergyResume,
    enLeaveEnergyResume,
    enCurrentHp,
    enCurrentMp,
    enCurrentEnergy,
    /// <summary>
    /// enPropertyCount is 73. The current-value entries enCurrentHp (70) to enCurrentEnergy (72)
    /// sit after the changeable-property count, so they fall outside an array sized by it.
    /// </summary>
    enPropertyCount,
};

//NPC交互对应的功能类型
public enum ENNPCInterctionFunctionType
{
    enRequestFunctionList = 0,
    enP2cFunction = 1,
    enTreasureFunction = 2,
    enTransmitFunction = 3,
    enNpcStorageFunction = 5,
    enCollectFunction = 6,
    enNPCIFTSacrifice = 7,       //祭祀    
    enNPCIFTSpiritRefresh = 8,       //刷新    
    enNPCIFTSpiritCombine = 9,       //合成    
    enQuestFunction = 10,
    enUnionFuction = 11,      //帮会功能    
    enQuestDialogFunction = 12,      //任务LC对话    
    enNpcLifeSkillFunction = 13,      //生活技能    
    enCollectResFunction = 14,      //采集材料
    enActivityFunction = 15,      //采集材料
    enNpcPrayFunction = 18,      //祈祷
    enNPCTriggerFunction = 23,      //气势增幅    
    enNpcForgeFunction = 25,       //打造物品   
    enNpcWingCompoundFunction = 26,      //翅膀合成
    enNpcAddSocketFunction = 28,      //增加装备打孔数
    enNpcInlayFunction = 29,      //镶嵌玛法

    enNPCDialogLinkFunction = 30,      //对话链接功能
    enNoneNpcTransmitFunction = 31,      //玩家可以点击直接传送
    enEnterCopyMapFunction = 32,      //通过npc链接进入副本
    enNpcReinforceFunction = 33,	//装备强化


    enNpcCompoundItemFunction = 34,      //合成材料（创建打造表）    
    enNpcItemMendBoreFunction = 35,      //修复装备或者物品
    enNpcRemoveCharmFunction = 36,      //解除更像（装饰品NPC）

    enNPCCreateMonster = 38,      //主线任务创建怪物的物品触发事件

    enNpcExtendBagFunction             = 39,            // 64M背包扩充

    enPostMailFunction                  = 40,                //发送邮件

    enUnionWarFunction                  = 41,                //帮会城战管理

    //帮会NPC
    enAdvanceUnionFunction          = 42,           //帮会创建
    enApplyUnionMapFunction         = 43,           //城池申请

    enEnterUnionMapFunction         = 44,           //进入城池
    enMaintenanceUnionFunction      = 45,           //帮会维护
    enQueryUnionStorageFunction     = 46,           //帮会仓库
    enUnionMapManageFunction        = 47,           //帮会管理
    enUnionShopFunction             = 48,           //帮会商店
    enQuestResearchFunction         = 49,           //任务研究/任务续接
    enUnionBossFunction             = 50,           //帮会BOSS
    enSpiritSkillStudyFunction      = 51,           //莲宝技能学习
    enSpiritSkillDistillFunction    = 52,           //莲宝技能提炼
    enActivitySignInFunction        = 53,           //NPC活动签到

    enUnionResCollectFunction       = 54,           //帮会资源采集
    enHorseEnforceFunction          = 55,           //胯下武器
    enSetPKGroupFunction            = 56,           //设置当先那PK群组
    enQuestUnionWarFunction         = 57,           //城池旗帜任务
    enUnionWarTransmitFunction      = 58,           //帮会城战传送

    enOffLineForExpFunction         = 59,           // 离线功能
    enUnionResNotMatureTipsFunction = 60,           //帮会NPC资源采集未完成提示
    enTeamPKQueueFunction           = 61,           //组队对战
    enNpcGetAccountPrizeFunction    = 62,           //NpC领取账号奖励
    enNpcGetPlayerPrizeFunction     = 63,           //NpC领取角色奖励   

    enNpcUnionBuildedArrowFunction  = 64,           // 弩台
    enNpcUnionUpgradeArrowFunction  = 65,           // 弩台继续升级
    enNpcUnionBackoutArrowFunction  = 66,           // 弩台拆除

    enNpcTradeMagicMoneyFunction    = 67,           // 精魄购买功能

    enNPCTransfomationFunction      = 68,           // 变身功能

    enNPCReinforceBackFunction      = 69,           // 强化转移

    enNPCSeniorReinforceFunction    = 70,           //高级强化
    enNPCUnionDrawChariotFunction   = 71,
	enConvoyFunction				= 72,	// 护送npc
	enNpcApplyMapDisputeMapFunction = 73,   // 领地城池申请
	enNpcMapDisputeCollectFunction	= 74,		//领地兵器

	enTransmitToUnionLandFunction	= 75,		//传送到帮会所在领地
	enTransmitToUnionLandWarMapFunction	= 76,	//传送到帮会所在领地战争地图
	enOpenRoomFunction				= 77,			// 开启房间
	enNPCHorseSeniorEnforceBackFunction	= 78,	//胯下强化转移 战灵强化转移

	enNPCHorseSeniorEnforceFunction = 79,		//胯下高级强化	战灵上仙强化
	enNPCQueryMapAttachFunction	 = 80,			//查询地图加成
	enNPCDropOccupyMapFunction	= 81,			//放弃领地
	enNPCRemoveSpriteSkill		= 82,			//移除洗点功能
	enNPCSealIdentifyFunction	= 83,			// 封印鉴定

	enNPCHonorShopFunction		= 86,			// 荣誉商店
	
	enNpcTransmigrantFunction = 88, //快捷传送到和自己同国家同线的已经开启的战区(但不同于到对阵国战区的go)
	enNpcTransmitFunction_ForCountryA = 89, //只能进入国家A的战区,和普通传送功能类似
	enNpcTransmitFunction_ForCountryB = 90, //只能进入国家B的战区,和普通传送功能类似
	enNpcTransmitFunction_ForCountryC = 91, //只能进入国家C的战区,和普通传送功能类似
	enNpcCountryAllowanceFunction = 92, //领取国家薪水
	enNPCKingshipContestSignUpFunction = 93,  //报名参加王位争霸赛
	enNpcSeparateItemFunction = 94,         //拆分防具上的技能
	enNpcRedesignItemFunction = 95,         //重铸防具上的技能
	enNpcPublishBonusFunction = 96,         //国王发放奖励功能
	enNpcCountryHonorChangeExp = 97,        //国家荣誉提升玩家经验值
	enNpcCountryTransportReceive = 98,           //国家运镖接受任务
	enNpcCountryTransportChangeCarriage = 99,    //国家运镖切换车辆
	enNpcCountryTransportFinish = 100,    //国家运镖交付任务

	enNpcCountryTransportGetIn = 101,    //国家运镖上车
	enNpcActivateImpeachKingFunction = 102,	//激活弹劾功能
	enNpcKingContestCampaignerListDemandFunction = 103,//查看弹劾竞选名单
	enNPCAddBufferFunction = 104,		//解除任命限制
	enNpcImpeachKingFunction = 105,		//开始弹劾

	enNpcFunctionaryDemissionFunction = 106,	//重官申请离职
	enNpcCancelDemissionFunction = 107,			//取消离职
	enNpcAutoFireSkillFunction	= 108,			// 自动攻击功能
	enNPCKillFunction = 109,
	enNPCUnionPlantFunction = 110,        //帮会宠栽树

	enNpcJoinTeamUpSummonFunction = 111,    //队伍集合
	enNpcUnionSummonFunction = 112,			//魔剑士集合
	enNpcItemUpgradeFunction	= 113,		//投影仪
	enNpcItemCopySuitCountFunction	= 114,	//副武器属性克隆
	enNpcWorldProsperityContribute = 115,		// 世界繁荣度捐献功能
	enNPCSaleFunction			= 116,			//回收中心 二手商店
	enNpcReincarnationFunction = 117,			// 轮回
	enNPCOpenCrossDlgFunction = 118,			// 跨服竞技场
	enNpcBegainCollectionFunction = 120,//grape更名为珠宝盒
	enNpcRefurbishTreeFunction = 121,			//进阶摇钱树
	
	enNPCQuestSetFunction = 119,    //主线任务组队测试座位
	enNPCNoviceCountryWarFunction = 122,    //新手国战
	enNPCCountryDeclareWar = 123,           //宣战
	enNPCKingContestWarActiveBossFunction = 124,           //活动boss功能

	enNPCNPCRandQualityItemFunction = 125,			//随机生成装备
	enNPCNPCRandItemFunction = 126,			//随机生成装备
	enNPCSpyFirstGetFunction = 128,			//国家间谍玩法
	enNpcInternationalBeautyAccessFunction = 129, //帝都花魁
	enNpcInternationalBeautyFunction = 130,			//帝都花魁
	enNpcInternationalBeautyFinishFunction = 131,			//帝都花魁结束
	enNpcCountryPeopleSalaryFunction = 132,			//pk图领取薪水
	enNpcChangeCountryFunction = 133,			//切换国籍
	enMainQuestHoldBeauty = 135, //主线任务争夺美女

}
