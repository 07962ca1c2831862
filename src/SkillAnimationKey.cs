using System;
using UnityEngine;

/// <summary>
/// 用于预解析的技能动画片段结构
/// </summary>
public struct SkillAnimationKey
{
    /// <summary>
    /// 基础数据，标志在整个动画中占用的时间位置，单位：秒
    /// </summary>
    public float	time;

	public int typeID;

    public float floatParam1;

    public float floatParam2;

	public int intValue;

	public string stringParam;

    public string stringParam2;
    public bool	disable;

    public string targetName;

	/// <summary>
	/// Index into the playing state's dynamic objects, passed to GetDynamicObjectByIndex when the
	/// target is looked up at runtime.
	/// </summary>
	public int	cacheTargetRuntimeIndex;

	/// <summary>
	/// True for key types that act on a target object. Per the existing note, if such a key's
	/// target is not found, the whole timeline is not parsed.
	/// </summary>
	public bool IsRequireTarget { 
		get
		{
			switch( (Type)typeID )
			{
                // 如果以下标签，没有找到目标对象，则不解析整个timeline
            case Type.enHideBody:
            case Type.enMoveCustomPath:
			case Type.enAnimation:
			case Type.enMoving:
				return true;
			default:
				return false;
			}
		}
	}

	/// <summary>
	/// 定义的技能片段类型
	/// </summary>
	public enum Type
	{
		enNope,

		/// <summary>
		///  播放动画: int:播放类型；float：长度
		/// </summary>
		enAnimation,

		/// <summary>
		/// 用于产生effect
		/// </summary>
		enEffect,

		/// <summary>
		/// 用于产生打击
		/// </summary>
		enHit,

		/// <summary>
		/// 用于时间的缩放
		/// </summary>
		enTimeScale,

		/// <summary>
		/// 用于向目标位置移动
		/// </summary>
		enMoving,

		enCameraShake,

		enSound,

        /// <summary>
        /// 用于摄像机的运镜特效
        /// </summary>
        enCameraFOV,

		enThrow,

        enShowGhost,

        enChangeCameraFollow,

        /// <summary>
        /// 附加shader参数
        /// </summary>
        enShaderParams,

		enHideBody,

        /// <summary>
        /// 移动角色到指定，或者到另一个对象绑定点处
        /// </summary>
        enMoveCustomPath,

        /// <summary>
        /// 乘坐类型设置
        /// </summary>
        enRide,

        /// <summary>
        /// 显示cg面板
        /// </summary>
        enCGText,

		/// <summary>
		/// Must stay last, because its value sizes the callback table in SkillAnimationClipManager.
		/// New types go above it.
		/// </summary>
		enCount,
	}

}
