using System;
using UnityEngine;

/// <summary>
/// Callback for one received message. bodyType is the 16-bit message type, and msgBytes carries the
/// body. ex carries the exception when isSuccess is false.
/// </summary>
public delegate void ClientMsgBackDelegate(bool isSuccess, UInt16 bodyType, byte[] msgBytes, Exception ex);

/// <summary>
/// Callback for connection results, with the same success flag and exception pair but no message
/// body.
/// </summary>
public delegate void ClientDelegate(bool isSuccess, Exception ex);

/// <summary>
/// Callback for the end of one send: the body type sent and, when isSuccess is false, the exception.
/// </summary>
public delegate void SendMsgBackDelegate(bool isSuccess, UInt16 bodyType, Exception ex);

internal enum ENNetworkRunState
{
    enNRSNormal = 0,   //    // 正常
    enNRSStopping = 1,   //    // 停止
}

/// <summary>
/// Values are implicit from 0 to 5. enSuccess is 0, so it is also default(ENCallBackStatus), and an
/// uninitialised status reads as success.
/// </summary>
public enum ENCallBackStatus
{
    enSuccess = 0,					// 成功
    enFailed,					// 失败
    enCancel,					// 取消
    enAuthLoginResponseError,		// 账户登陆失败--账户登陆（未通过其他协议验证）失败
    enAutLoginProcessException,	// 账户登陆异常--账号登陆过程项目工程异常
    enAutLoginProcessFailed,		// 账号登陆失败 --账户登陆过程失败
};

/// <summary>
/// Values are implicit from 0 to 3. enRalvilorShareType_None is 0, so an unset field reads as no
/// share target.
/// </summary>
public enum ENRalvilorShareType
{
    enRalvilorShareType_None,       // 无
    enRalvilorShareType_Facebook,   // facebook
    enRalvilorShareType_Line,       // line
    enRalvilorShareType_Whatsapp,   // whatsapp
}
