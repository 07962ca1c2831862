using UnityEngine;
//////////////////////////////////////////////////////////////////////////
// WG_MMO_Define.h

internal enum ENGeneralErrorCode
{
    enErrorSerial_SOBCenterHero_SEReqCharData_Z2C_C2D = 101,
    enErrorDeserial_SOBCenterHero_SEReqSaveCharData_Z2C_C2D = 102,
    enErrorCenterNoAccountServer = 103,        //排队服务器没有可用账号服务器
    enErrorCenterNoDBServer = 104,        //排队服务器没有可用数据库服务器
    enErrCenterUserNameInvalid = 105,        //名字中包含敏感字符
    enErrCenterServerError = 106,        //服务器逻辑错误
    enErrCannotLoginFE = 107, //退出地图到前置失败(有可能是逻辑错误)    
    enErrCenterFull = 108,       //服务器网上人数到达刷新值不能认证    
    enErrCenterForbid = 109,       //账号禁止认证
}

// 玩家创建角色以及改名时错误返回码
internal enum ENCharChooseAndCharNew
{
    enMustChooseAFamily = 339, // 选择一个种族   
    enDeleteCharFail = 48, // 删除角色列表中的角色失败    
    enDeleteCharSucceed = 47, // 删除角色列表中的角色成功   
    enCharListFull = 45, // 角色列表已满
    enIsEnteringTheGame = 46, // 已进入游戏  
    enNeverChooseAChar = 49, // 还没有选择角色
    enCharNameBeNamed = 43, // 角色名字已存在
    enNameTooLong = 340, // 名字过长	--昵称过长，请重新输入！
    enMustInputName = 331, // 必须输入角色姓名   
    enNeverChooseLine = 50, // 还没有选择线路
    enChooseLineActorsFull = 56, // 选择该线路的玩家人数已达上限 
    enRefreshCharSucceed = 63, // 角色刷新成功 
    enRefreshCharFailed = 64, // 角色刷新不成功，未达到开放时间    
    enRefreshRemain = 65, // 剩余时间    
    enRefreshRemainDay = 66, // 天 
    enRefreshRemainHour = 67, // 时 
    enRefreshRemainMin = 68, // 分     
}

//MMO返回码（S-->C）
internal enum ENRetCodeCommon
{
    enMMORetOK = 0, //成功
    enMMORetFalse = 1, //错误
    enMMORetSuccess = 2, //成功

    //线路,区错误都要返回选择界面
    enMMOLineError = 107,   //查询线路MAP没有配置
    enMMOZoneLoose = 108,   //zone丢失,Center应该已经重启
    enMMOReturnSelectChar = 109,   //查询账号角色失败,需要返回选角色界面
    enMMOCenterClose = 110,   //龙城宿命失败,二层重启了   
    enMMOClientLoose = 111,   //客户端丢失
    enMMOClientKick = 112,   //客户端被踢
}

internal enum ENRetCodeFlipMap
{
    enMMORetMapNotExist = 12,     //地图不存在    
    enMMORetMapCantConnect = 13,     //地图无法链接上    
    enMMORetErrorEvent = 14,     //传送点事件有误    
}

/// <summary>
/// The values are not contiguous. They run 0 to 14, then 100, 1000 to 1002, 1604 to 1624, 908 and
/// 2782, so this enum cannot size an array or drive a loop.
/// </summary>
internal enum ENHeroChangeGameType
{
    enCGTCancel = 0,        //    // 取消离开
    enCGTSafeQuit = 1,      //    // 安全退出
    enCGTQuitToSelectChar = 2,      //    // 退回选角色
    enCGTForceQuit = 3,     //    // 强制退出，不保留BUFFERNPC
    enCGTDisconnectClient = 4,      //    // 通知客户端
    enCGTChangeLine = 5,    //    // 客户端请求线路替换
    enCGTLoginZone = 6,     //    // 登陆异区
    enCGTReEnterZone = 7,   //    //重新进入地图
    enCGChangeZoneFlipMap = 8,      //    //异区传送 
    enCGChangeMap = 9,      //    //退出到安全区 
    enCGFlipMap = 10,     //    //传送翻屏 
    enCGEnterCopyMapByChangeZone = 11,      //    //传送翻屏 
    enCGEnterNewZoneMap = 12,      //    //gm传送翻屏
    enCGTReEnterZoneNoHero = 13,      //    //重新进入地图
    enCGConnectLoose = 14,      //客户端丢失

    enCGAckQuitTime = 100,      //    //发送计时消息


    enCGTChangeLineSecond = 1000,   //    //换线    
    enCGTChangeLineOK = 1001,   //    //确认换线    
    enCGTChangeLineNewLine = 1002,    //    //新线号    
    enCGTChangeLineSuccess = 1604,   //    //换线成功    
    enCGTChangeLineReqSelectLine = 1605,    //    //要求选择界面  

    enCGChangeLineErrFull = 1606,   //    //换线失败，线路人数已满    
    enCGChangeLineErrMapFull = 1607,   //    //换线失败，地图已满    
    enCGChangeLineErrSameLine = 1608,   //    //换线失败，相同线路    
    enCGChangeLineErrLineInvalid = 1609,   //    //换线失败，无效线路    

    //-------------------------------------------    
    enCGChangeMapSuccess = 1611,   //    //地图切换成功    
    enCGChangeMapErrReqSelectMap = 1612,   //    //地图切换错误，要求选择地图    

    enCGChangeMapErrSameMapId = 1613,   //    //地图切换错误，相同地图ID    
    enCGChangeMapErrNoSOBMap = 1614,   //    //地图切换错误，地图没有SOBMAP    
    enCGChangeMapErrHeroFull = 1615,   //    //地图切换错误，地图玩家数已满    
    enCGChangeMapErrNoZone = 1616,   //    //地图切换错误，无Zone    
    enCGChangeMapErrZoneForbid = 1617,   //    //地图切换错误，Zone因为错误而切换禁止    
    enCGChangeMapErrZoneHeroFull = 1618,   //    //地图切换错误，Zone玩家数已满    
    enCGChangeMapErrMapIndexDif = 1619,   //    //地图切换错误，Map索引号不同    
    enCGChangeMapErrMapForbid = 1622, //    //该地图禁止访问    
    enCGFlipMapErr = 1623, //    //传送翻屏错误    
    enCGChangeMapErrDead = 1624, //    //死亡无法切换地图   
    enCannotTransport = 908, //    // 不能传地图

    enCGInCountryTransport = 2782,  //在运镖状态无法传送
}

/// <summary>
/// 270 to 273 are line-load levels and 966 to 974 are matching description codes. enLSPDesFull is
/// 974 and enLSPDesRepair is 973, so the description block is not in level order.
/// </summary>
internal enum ENLineStateParam
{
    enLSPLower = 270,
    enLSPNormal = 271,
    enLSPHigh = 272,
    enLSPFull = 273,
    enLSPDesLower = 970,
    enLSPDesNormal = 971,
    enLSPDesHigh = 972,
    enLSPDesFull = 974,
    enLSPDesFullMaxLimint = 966,
    enLSPDesRepair = 973,
    enLSPDesNoZone = 967,
    enLSPDesZoneForbid = 968,
    enLSPDesZoneFull = 969,
}

/// <summary>
/// Connection states 301 to 317 share this enum with the login alert codes 28, 34, 37, 137 and 138,
/// so the range of a value shows which kind it is.
/// </summary>
internal enum ENClientConnectCode
{
    enClientConnectingLogin = 301,//正在链接登陆服务器
    enClientConnectLoginFailed = 302,//链接登陆服务器失败
    enClientConnectLoginSucc = 303, //链接登陆服务器成功（登陆服务器验证用户名密码成功）

    enClientConnectingFE = 304, //正在链接前置服务器
    enClientConnectFEFailed = 305, //链接前置服务器失败
    enClientConnectFESucc = 306, //链接前置服务器成功
    enClientRecvingCharList = 307, //接收角色角色列表(前置通知接受角色列表)    
    enClientDisconnected = 308, //连接中断

    enClientLoginLogin = 309, //登录登录服务器        
    enClientLoginLoginSucc = 310, //登录登录服务器成功        
    enClientLoginLoginFailed = 311, //登录登录服务器失败        
    enClientLoginFE = 312, //登录前置服务器        
    enClientLoginFESucc = 313, //登录前置服务器成功        
    enClientLoginFEFailed = 314, //登录前置服务器失败 
    //客户端认证alertCode
    enClientLoginIPBan = 28,	//IP被禁    
    enClientLoginAccountBlock = 37,	//帐号锁定    
    enClientLoginAccountBlockEx = 137,	//帐号锁定（续）    
    enClientLoginAccountBlockSelf = 138,	//帐号锁定时间到客户端弹自己的坑爹提示

    enAccountsCannotBeEmpty = 34,  //帐号不能为空
	enLoginCheckSumErr					= 315,		//帐户验证错误
	enLoginGetNewCheckSum					= 316,		//帐户验证获取新的验证序列号
	enLoginSecurityCardCheckFailed			= 317,		//帐户安全卡验证失败
}

/// <summary>
/// enJobForAll and enRequirementForAll are both 0, so they compare equal and cannot be told apart
/// after conversion.
/// </summary>
internal enum ENForAll
{
    enJobForAll = 0,    //职业通用    
    enSexAll = 2,    //性别通用    

    //企划性别职业要求    
    enRequirementForAll = 0,    //性别职业通用
}

internal enum ENRetNormal
{
    enMMORetInDiffMap = 20, /* in difference map (for handle in the same map) */
    enMMORetNotExist = 21, /* target actor dosen't exist */
    enMMORetCantReach = 22, /* target actor can't reach */
    enMMORetCreatePlayerFailed = 23, /* player can't created */
}

/// <summary>
/// enRetDBUnionFailed and enRetCharNeedCharge are both 57, so a reply of 57 matches either name.
/// </summary>
internal enum ENRetDB
{
    enLoginFailed = 50,
    enCharacterNameExisted = 51, /* character name has existed for create character failed */
    enCharacterDataError = 52, /* character data error */
    enCharacterSummonError = 53, /* summon index is wrong promise data error */
    enCharacterIndexError = 54, /* index error */
    enCharacterDBNotExist = 55, /* Database not exist */	
    enRetDBReqTimeout		= 56,			/* Database Request Timeout */
    enRetDBUnionFailed		= 57,			/* Union failed after load from database */

	///改名字如果名字有非法字符转换名字
	enRetCharNeedCharge                    = 57,			/* 改名*/
    enRetLineForbidLand                    = 58,           /* Account kick offline by Other Login request forbidden*/
	enRetForbidActorLandDiffrenctLine      = 59, 		    /* Zone load from database select line diffrence from current line*/
	enRetDisconnectDonotLandZoneOvertime	= 60,			/* Client Disconnect long time so called character no land long time*/
	enRetLoginZoneSuccess					= 61,			/* Login Zone Success*/
	enRetCharIsDeleted						= 69,			/* Char is deleted*/
};

//MMO返回码（S-->C）-Team
internal enum ENRetTeam
{
    enMMORetFull = 30,       //    // queue full
    enMMORetAlreadyProcessing = 31,       //    // already been processing
    enMMORetAlreadyInTeam = 32,       //    // already in other team
}

/// <summary>
/// The values 70 to 83 run without gaps, but 70 to 72 are invitation answers and 78 and above are
/// refusal reasons.
/// </summary>
internal enum ENRetUnion
{
    enMMOobjHasUnionAlready = 70,		//拒绝组建帮会邀请，因为已经有帮会了
    enMMOobjrefuseInvitation = 71,		//拒绝组建帮会
    enMMOobjAgreeInvitation = 72,		//是不是应该组建帮会呢
    enMMOUnionHasMaxCount = 73,		//拒绝，因为帮会已经到上限了
    enMMOUnionHasBeenFired = 74,		//拒绝，你已经被帮众开除了
    enMMOUnionMangerCannotUse = 75,		//不能使用这个，因为有帮众，帮会不能解散
    enMMOUnionCannotUse = 76,		//不能使用这个，因为没这个帮会
    enMMOMsgLengthInvalid = 77,		//留言长度不合法
    //下面是拒绝加入或创建的原因
    enMMOUnionInfoInvalid = 78,		//拒绝，因为帮会信息不合法
    enMMOAddToUnionFailed = 79,		//由于某种原因拒绝加入帮会
    enMMODeleteUnionMemberFailed = 80,		//由于某种原因拒绝删除帮众

    enMMOLackOfMoney = 81,		//拒绝,缺乏足够的铜钱
    enMMONoRightTodo = 82,		//拒绝,没有足够的权限
    enMMOExceedLimit = 83,		//拒绝,超过了帮会拥有的城市的个数限制
};



internal enum ENItemIntonateUsableType
{
    enStartItemIntonateUsable = 0,    //启动语句
    enTerminateItemIntonateUsable = 1,   //终止语句
    enEndItemIntonateUsable = 2,    //具体原因失败语句
};


//宝石装备
internal enum ENChageWearInfo
{
    enReputeNotEnough = 353,//声望不足
    enLvNotEnough = 350,//级别不器
    enSexWrong = 352,//性别错误
    enJobWrong = 351,//职业错误
    enBagFull = 357,//空余背包不足
    enIsRidingHorse = 513,//坐骑状态不允许卸下装备
    enIsDead = 514,//死亡状态不允许卸下装备
    enCannotDropItem = 700,//物品无法丢弃
    enNeedPropNotEnough = 4056,//均变需要道具不足

};

internal enum ENOperationType
{
    ENInheritSucce          = 0,        //请求分割物品
    ENEquipAddSealSucce     = 1,        //请求装备升华
};

/// <summary>
/// One enum holds three sets of values: limits and string IDs (213, 676, 1212 to 1214, 4089 to
/// 4093), activity types 0 to 19 with enTypeMax = 20 as their end marker, and enCostActivinessType
/// = 1. Because enCostActivinessType equals enYongbinglingType, a type value of 1 matches both
/// names.
/// </summary>
public enum ENActivity
{
    enActivityLevelLimited = 213,
    enShowActivityMax = 1213,
    enActivinessPrizeMax = 1212,
    enActivinessMax = 1214,
    enStringUse = 4089,
    enStringDone = 4090,
    enStringFinished = 4091,
    enStringGO = 4092,
    enStringWillOpen = 4093,
    enCommonType = 0,
    enYongbinglingType = 1,
    enGuHuoMinXinType = 2,
    enJoinTreasureWarType = 3,
    enUnionType = 4,
    enGangType = 5,
    enLinkType = 6,
    enCountryTransportType = 7,
    enKillManyMonstersType = 8,
    enThreeFiveType = 9,
    enHangUpType = 10,
    enTreasureTrove = 11,
    enNotActive = 12,
    enAnswerType = 13,
    enTheBraveIsland = 14,
    enRescueBeauty = 15,
    enBossCopyType = 16,
    enCiTanType = 17,
    enChongFaChangPin = 18,
    enBattlefield = 19,
    enTypeMax = 20,
    enYongbinglingItemList = 676,
    enCostActivinessType = 1,
};
