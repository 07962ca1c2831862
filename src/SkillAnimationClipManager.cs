/*
 * Routes each skill timeline key to a static handler chosen by its key type. The handlers unpack
 * the key's packed int, float and semicolon-separated string fields, then drive actor action data,
 * effects, dash moves, camera, sound, time scale and visibility. The private constructor, run by
 * the static Instance initializer, fills the shared ms_skillReaction table. PreLoadForGame hands
 * that table to SkillAnimationClip, so it must be called before any clip fires keys. The Parse and
 * Format helpers define the string layouts that the effect and dash-move handlers read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SkillAnimationClipManager
{
	/// <summary>
	/// Clips keyed by name; GetClip returns null for any name not present here.
	/// </summary>
	Dictionary<string, SkillAnimationClip> m_cachedSkillClip = new Dictionary<string, SkillAnimationClip>();

    /// <summary>
    /// Indexed by (int)SkillAnimationKey.Type, so it has 17 slots up to enCount. enNope, enThrow,
    /// enShowGhost and enChangeCameraFollow are never assigned and stay null.
    /// </summary>
    static public SkillAnimationClip.OnKeyEvent[] ms_skillReaction;

    /// <summary>
    /// Creating this instance runs the private constructor, so the callback table exists as soon as
    /// the class is first touched.
    /// </summary>
    public static SkillAnimationClipManager Instance = new SkillAnimationClipManager();

    private SkillAnimationClipManager()
    {
        ms_skillReaction = new SkillAnimationClip.OnKeyEvent[(int)SkillAnimationKey.Type.enCount];
        ms_skillReaction[(int)SkillAnimationKey.Type.enAnimation] = OnAnimationKeyEvent;
        ms_skillReaction[(int)SkillAnimationKey.Type.enEffect] = OnEffectKeyEvent;
        ms_skillReaction[(int)SkillAnimationKey.Type.enHit] = OnHitKeyEvent;
        ms_skillReaction[(int)SkillAnimationKey.Type.enMoving] = OnDashMoveKeyEvent;
        ms_skillReaction[(int)SkillAnimationKey.Type.enCameraShake] = OnCameraShake;
        ms_skillReaction[(int)SkillAnimationKey.Type.enSound] = OnKeyEventSound;
        ms_skillReaction[(int)SkillAnimationKey.Type.enCameraFOV] = OnKeyEventCameraFOV;
        ms_skillReaction[(int)SkillAnimationKey.Type.enShaderParams] = OnKeyEventShaderParams;

        ms_skillReaction[(int)SkillAnimationKey.Type.enTimeScale] = OnKeyEventTimeScale;
        ms_skillReaction[(int)SkillAnimationKey.Type.enHideBody] = OnKeyEventHideBody;
        ms_skillReaction[(int)SkillAnimationKey.Type.enMoveCustomPath] = OnKeyEventCustomMovePath;
        ms_skillReaction[(int)SkillAnimationKey.Type.enRide] = OnKeyEventRide;
        ms_skillReaction[(int)SkillAnimationKey.Type.enCGText] = OnKeyEventCGText;
    }

    public void PreLoadForGame()
	{
        // Registers the shared table with SkillAnimationClip, so that every key type with a
        // handler in it is dispatched there.
        SkillAnimationClip.SetKeyEventCallbacks(ms_skillReaction);
    }

	public SkillAnimationClip GetClip( string name )
	{
		if( m_cachedSkillClip.ContainsKey( name ))
		{
			return m_cachedSkillClip[name];
		}
		return null;
	}

    public SkillAnimationClip CacheSkillAnimationClip(string name, UnityEngine.Object res)
    {
        SkillAnimationClip clip = null;

        return clip;
    }

    /// <summary>
    /// Stored in the upper 16 bits of an animation key's intValue.
    /// </summary>
    public enum ENAnimKeyPlayType
    {
		/// <summary>
		/// Uses the clip's own length, at speed floatParam2.
		/// </summary>
		enPlayNormal = 0,
		/// <summary>
		/// Sets speed so the clip spans exactly floatParam1 seconds.
		/// </summary>
		enPlaySuitTime,
		/// <summary>
		/// Keeps speed floatParam2 but uses floatParam1 as the duration.
		/// </summary>
		enPlayNormalLoopTime,
	}

    /// <summary>
    /// 角色动作回调
    /// </summary>
    /// <param name="key"></param>
    /// <param name="state"></param>
    /// <param name="self"></param>
    /// <param name="target"></param>
    /// <param name="targetType"></param>
    public static void OnAnimationKeyEvent(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
    {
		// intValue packs two values: the low 16 bits hold the wrap mode and the high 16 bits hold
		// the play type. For example, 0x00010002 gives WrapMode.Loop and enPlaySuitTime.
		WrapMode aniWrapMode = (WrapMode)( key.intValue & 0xffff );
		ENAnimKeyPlayType playType = (ENAnimKeyPlayType)(key.intValue >> 16);
        var actorAction = key.stringParam;
        if (string.IsNullOrEmpty(actorAction))
            return;

		float	speed = key.floatParam2;
		// Used as the duration whenever the named clip cannot be found.
		float	actionLen = 1.0f;
		if ( target is Actor )
        {
			Actor actor = target as Actor;
			if ( actor.animation == null ) return;
			AnimationClip ac = actor.animation.GetClip(actorAction);
			if( ac != null )
			{
				actionLen = ac.length;
				if( playType == ENAnimKeyPlayType.enPlaySuitTime )
				{
					actionLen = key.floatParam1;
					// Example: a 2 s clip with floatParam1 = 0.5 plays at speed 4.
					speed = ac.length / actionLen;
				}
				else if( playType == ENAnimKeyPlayType.enPlayNormalLoopTime )
				{
					actionLen = key.floatParam1;
				}
			}

            // 设置当前播放动画，将action添加到action控制中
			if( actor.ActionControl.IsActionRunning(ActorAction.ENType.enAttackAction) )
			{
				actor.AData.attackAC_playAnimation = actorAction;
				actor.AData.attackAC_immPlayAnimation = true;
				actor.AData.attackAC_playSpeed = speed;
				actor.AData.attackAC_aniWrapMode = (int)aniWrapMode;
			}
			else
			{
				actor.AData.movieAC_playAnimation = actorAction;
				actor.AData.movieAC_immPlayAnimation = true;
				actor.AData.movieAC_playSpeed = speed;
				actor.AData.movieAC_aniWrapMode = (int)aniWrapMode;
				if( ac != null )
					actor.AData.movieAC_loopTime = actor.AData.movieAC_loopTime + actionLen;
				// Absolute end time; with no clip it falls one second after now.
				actor.AData.movieAC_endAnimationTime = actionLen + TimeWrap.time;
				actor.ActionControl.AddAction(ActorAction.ENType.enMovieAction);
			}
		}
        else if (target is GameObject )
        {
            GameObject	obj = target as GameObject;
			
			// The legacy Animation component takes priority. enPlayNormalLoopTime has no effect on
			// this branch, because only enPlaySuitTime changes the speed.
			Animation	objAnimation = obj.GetComponent<Animation>();
			if( objAnimation != null )
			{
				AnimationClip ac = objAnimation.GetClip( actorAction );
				if( ac != null )
				{
					actionLen = ac.length;
					if( playType == ENAnimKeyPlayType.enPlaySuitTime )
					{
						actionLen = key.floatParam1;
						speed = ac.length / actionLen;
					}
				}
				objAnimation.Play( actorAction );
				// Wrap mode and speed are applied only when Play actually started the state, so an
				// unknown clip name is skipped.
				if( objAnimation.IsPlaying( actorAction ) )
				{
					AnimationState aniState = objAnimation[actorAction];
					aniState.wrapMode = aniWrapMode;
					aniState.speed = speed;
				}
			}
			else
			{
				// 尝试试用mecanim动画
				Animator ator = obj.GetComponent<Animator>();
				if( ator != null )
				{
					// The Animator path plays by state name and ignores speed and wrap mode.
					ator.Play( actorAction );
				}
			}
		}
    }

	/// <summary>
	/// 特效播放回调
	/// </summary>
	/// <param name="key"></param>
	/// <param name="state"></param>
	/// <param name="self"></param>
	/// <param name="target"></param>
	/// <param name="targetType"></param>
	public static void OnEffectKeyEvent(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
    {
		// floatParam2 is floored to an integer and used as flag bits; for example, 3.0 gives bits
		// 1 and 2.
		EffectManager.Flag efFlag = (EffectManager.Flag)Mathf.FloorToInt(key.floatParam2);
        GameObject bindObject = null;
        string effectPath = key.stringParam;

		string bindBoneName = string.Empty;
		string autoDynamicName = string.Empty;
        Vector3 addOffset = Vector3.zero;
        string forwardByDynamic = string.Empty;
        bool isOffsetWithBindRotator = true;

		// Reads bone, dynamic name, offset, rotate flag and forward source from stringParam2. An
		// empty string leaves the defaults above.
		ParserEffectString(key.stringParam2, ref bindBoneName, ref autoDynamicName, ref addOffset, ref isOffsetWithBindRotator, ref forwardByDynamic);
		Quaternion	bindRotate = Quaternion.identity;

		if (target is Actor)
        {
            Actor bindTarget = target as Actor;
        }
        else if (target is GameObject)
        {
            // Only a GameObject target supplies a bind object; for an Actor target, boneTransform
            // stays null when passed on.
            bindObject = target as GameObject;
        }

		Transform	boneTransform = null;
		Vector3 originPos = Vector3.zero;
		if( bindObject != null )
		{
			// Falls back to the object's root transform when the bone is not found.
			boneTransform = UnityUtil.FindChild(bindObject.transform, bindBoneName);
			if (boneTransform == null)
			{
				boneTransform = bindObject.transform;
			}
			originPos = bindObject.transform.position;
		}

		SkillAnimationState currentState = null;
		// The state is linked only for effects tied to a dynamic object or flagged to be removed
		// when playback stops; otherwise null is passed.
		if (!string.IsNullOrEmpty(autoDynamicName) || (efFlag & EffectManager.Flag.removeWhileStop) != 0)
        {
            currentState = state;
        }

		// 特殊处理旋转特效，获取旋转器的旋转
		var dynamicObjData = SkillAnimationState.DynamicObjectData.Empty;
		GameObject obj = null;
		Actor actor = null;
		// Short-circuit evaluation: the named lookup runs only when specialRotator is set. A found
		// GameObject's rotation is preferred over an actor's.
		if ((efFlag & EffectManager.Flag.specialRotator) != 0
			&& state.GetDynamicObjectByName(forwardByDynamic, ref dynamicObjData, ref obj, ref actor))
		{
			if (obj != null)
			{
				bindRotate = obj.transform.rotation;
			}
			else if (actor != null)
			{
				bindRotate = actor.transform.rotation;
			}
		}

		// The offset-with-rotator flag is passed inverted; floatParam1 is forwarded unchanged.
		EffectManager.Instance.PlayActorEffect(
            boneTransform,
            efFlag,
            effectPath,
			key.floatParam1,
            bindBoneName, !isOffsetWithBindRotator, addOffset, bindRotate, currentState, autoDynamicName, 0);

    }

	/// <summary>
	/// Stored in the low 16 bits of a hit key's intValue.
	/// </summary>
	public enum HitTargetPosType
	{
		TargetPos = 0,
		BlinkPosition,
		DynamicObjectPos,
	}
    /// <summary>
    /// Stored in the high 16 bits of a hit key's intValue.
    /// </summary>
    [Flags]
    public enum HitFlag
	{
		RequestServer = 1 << 0,
		CollectDamage = 1 << 1,
		ShowCollectedDamage = 1<< 2,
	};
    public static void OnHitKeyEvent(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
	{
        var actor = self as Actor;
		if( actor == null )
		{
			return;
		}
		// Masking with the uint 0xffff0000 widens the expression to long, so a set sign bit in
		// intValue still yields a non-negative flag value. For example, 0x00060001 gives
		// CollectDamage | ShowCollectedDamage with BlinkPosition.
		HitFlag hitType = (HitFlag)( ( key.intValue & 0xffff0000 ) >> 16 );
		HitTargetPosType hitTarget = (HitTargetPosType)( key.intValue & 0x0000ffff );
		
		// 获取技能action信息
		AttackAction attackM = actor.ActionControl.LookupAction(ActorAction.ENType.enAttackAction) as AttackAction;
		bool needHurt = true;
		ActionData actionData = actor.AData;
		// Both damage flags act only while an attack action exists, and either one clears
		// needHurt.
		if ( ( hitType & HitFlag.CollectDamage ) != 0 && attackM != null )
		{
			// 处理连击数值的收集
			needHurt = false;
			actionData.attackAC_isCollectDamage = true;
		}
		if ( ( hitType & HitFlag.ShowCollectedDamage ) != 0 && attackM != null )
		{
			needHurt = false;
			// 显示此次攻击的连击数值，并统计伤害
			actionData.ShowCollectedDamage(key.floatParam1);
		}
		else
		{
		}
		Actor	hurtActor = null;
		List<int> targets = actionData.attackAC_HitList;
		// The null check inside the condition allows a missing hit list. IDs that resolve to
		// nothing, or to the attacker itself, are skipped.
		for (int i = 0; targets != null && i < targets.Count; i++)
		{
            hurtActor = ActorManager.Instance.Lookup(targets[i]);

			if (hurtActor != null && hurtActor != actor )
            {
            }
        }
		hurtActor = ActorManager.Instance.Lookup( actor.AData.attackAC_targetID );
		if ( hurtActor != null && hurtActor != actor )
		{
        }
	}

    [Flags]
	public enum RideKeyFlags
	{
        none		= 0,
        autoOff		= 1,
    }

	public enum RideType
	{
		rideModel, 
		rideActorHorse, 
        rideOff, 
    }

    /// <summary>
    /// 解析出动画事件中的参数
    /// </summary>
    /// <param name="srcString"></param>
    /// <param name="boneName"></param>
    /// <param name="autoDynamicName"></param>
    /// <param name="offset"></param>
	/// <param name="isOffsetWithBindRotator"></param>
    /// <returns></returns>
	public static bool ParserEffectString(string srcString, ref string boneName, ref string autoDynamicName, ref Vector3 offset, ref bool isOffsetWithBindRotator, ref string forwardByDynamic)
 	{
		// For a null or empty string, returns false and leaves every ref argument as the caller
		// set it.
		if (string.IsNullOrEmpty(srcString))
        {
            return false;
        }

        // Layout: bone;dynamicName;x;y;z;rotateFlag;forwardByDynamic. Missing trailing fields keep
        // the caller's values, but offset is always reset to zero. For example, "Bip01;;0;1.5;0;0"
        // gives bone "Bip01", an empty dynamic name, offset (0, 1.5, 0) and a rotate flag of
        // false.
        var splitStrings = srcString.Split(';');
        if (splitStrings != null)
        {
            if (splitStrings.Length > 0)
            {
				boneName = splitStrings[0];
			}
			if (splitStrings.Length > 1)
            {
				autoDynamicName = splitStrings[1];
			}
            offset = Vector3.zero;
			float	tempVal = 0.0f;
			if (splitStrings.Length > 2)
			{
				// TryParse sets tempVal to 0 on failure, so an unparsable component becomes 0.
				float.TryParse( splitStrings[2], out tempVal );
				offset.x = tempVal;
			}
            if (splitStrings.Length > 3)
            {
				float.TryParse(splitStrings[3], out tempVal);
				offset.y = tempVal;
			}
            if (splitStrings.Length > 4)
            {
				float.TryParse(splitStrings[4], out tempVal);
				offset.z = tempVal;
			}
			if (splitStrings.Length > 5)
			{
				// Any text other than exactly "0", including an empty field, counts as true.
				isOffsetWithBindRotator = splitStrings[5] != "0";
			}
			if (splitStrings.Length > 6)
			{
				forwardByDynamic = splitStrings[6];
			}
            return true;
        }
        return false;
    }

    /// <summary>
    /// 拼接effect解析字符串
    /// </summary>
    /// <param name="boneName"></param>
    /// <param name="autoDynamicName"></param>
    /// <param name="offset"></param>
    /// <returns></returns>
	public static void FormatEffectString(ref string combinedString, string boneName, string autoDynamicName, Vector3 offset, bool isOffsetWithBindRotator, string forwardByDynamic)
	{
		int rotateWithBind = isOffsetWithBindRotator ? 1 : 0;
		// Writes the same seven-field layout that ParserEffectString reads, with the bool stored
		// as 1 or 0.
		combinedString = string.Format("{0};{1};{2};{3};{4};{5};{6}", boneName, autoDynamicName, offset.x, offset.y, offset.z, rotateWithBind, forwardByDynamic);
	}

	public static string FormatDashMoveString(string moveToActorName, float distance, Vector3 offset)
	{
		string combinedString = null;

		// Produces name;distance;x;y;z, which matches ParseDashMoveString.
		combinedString = string.Format("{0};{1};{2};{3};{4}", moveToActorName, distance, offset.x, offset.y, offset.z);
		return combinedString;
	}

    /// <summary>
    /// 解析出移动参数
    /// </summary>
    /// <param name="srcString">getParameterString in editor</param>
    /// <param name="distance"></param>
    /// <param name="offset"></param>
    /// <param name="moveToActorName"></param>
    /// <returns></returns>
	public static bool ParseDashMoveString(string srcString, ref string moveToActorName, ref float distance, ref Vector3 offset)
 	{
		// Returns false without touching the refs only for null or empty input; any other string
		// returns true.
		if( string.IsNullOrEmpty( srcString ) )
		{
			return false;
		}
		var splitStrings = srcString.Split(';');
		if( splitStrings.Length > 0 )
		{
			moveToActorName = splitStrings[0];
		}
		if( splitStrings.Length > 1 )
		{
			// On failure, TryParse writes 0 over the caller's default distance.
			float.TryParse(splitStrings[1], out distance);
		}
		// The offset is read only when all three components are present; otherwise it is left
		// untouched.
		if (splitStrings.Length > 4)
		{
			float.TryParse(splitStrings[2], out offset.x);
			float.TryParse(splitStrings[3], out offset.y);
			float.TryParse(splitStrings[4], out offset.z);
		}
		return true;
    }

    public static void OnDashMoveKeyEvent(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
	{
        Transform targetTransform = null;

        string moveToActorName = string.Empty;
        Vector3 offset = Vector3.zero;
		// This default survives only when stringParam is empty or holds the name alone.
		float distance = 0.1f;
        ParseDashMoveString(key.stringParam, ref moveToActorName, ref distance, ref offset);

        var dynamicObjData = SkillAnimationState.DynamicObjectData.Empty;
		GameObject obj = null;
        Actor actor = null;
        // If the lookup fails, obj and actor stay null and no target transform is used.
        if (!state.GetDynamicObjectByName(moveToActorName, ref dynamicObjData, ref obj, ref actor))
        {
        }

        // Same packing as hit keys: move type in the high 16 bits, flags in the low 16.
        AttackAction.DashMoveType type = (AttackAction.DashMoveType)((key.intValue & 0xffff0000) >> 16);
        AttackAction.DashMoveFlag flag = (AttackAction.DashMoveFlag)(key.intValue & 0xffff);
        if (obj != null)
        {
            targetTransform = obj.transform;
        }
        else if (actor != null)
        {
            targetTransform = actor.transform;
			bool setTargetFlag = ( flag & AttackAction.DashMoveFlag.enTargetOffsetTarget ) == 0 ? false : true;
			// When moving toward an actor without an explicit target offset, the offset is forced
			// on with a height of 70% of the body. For example, a body height of 2 gives y = 1.4,
			// replacing the parsed y.
			if( !setTargetFlag )
			{
				flag |= AttackAction.DashMoveFlag.enTargetOffsetTarget;
				offset.y = actor.BodyHeight * 0.7f;
			}
        }

        Vector3 targetPos = Vector3.zero;
        // The mover is the target argument, not self.
        Actor sourceActor = target as Actor;
		GameObject	sourceObject = null;
		if (sourceActor != null)
		{
			AttackAction.CalcDashMovePosition(sourceActor.transform, type, flag, targetTransform, distance, offset, key.floatParam1, key.floatParam2, ref targetPos);

			AttackAction currentAttackAction = sourceActor.ActionControl.LookupAction(ActorAction.ENType.enAttackAction) as AttackAction;
			// 如果是技能运动，需要产生一个特殊的移动动作
			if (currentAttackAction != null)
			{
				AttackAction.BeginDashMove(sourceActor, targetPos, key.floatParam1, key.floatParam2, flag);
			}
			else
			{
				// 产生一个移动动作
				if ((flag & AttackAction.DashMoveFlag.enTeleport) != 0)
				{
					sourceActor.Pos = targetPos;
				}
				else
				{
					MoveAction.PrepareDashMove(sourceActor, targetPos, key.floatParam1, key.floatParam2, flag);
					MoveAction moveAction = sourceActor.ActionControl.AddAction(ActorAction.ENType.enMoveAction) as MoveAction;
					// Validate runs only when AddAction returned a MoveAction.
					if (moveAction != null)
						moveAction.Validate(sourceActor);
				}
			}
		}
		else
		{
			sourceObject = target as GameObject;
			if( sourceObject != null )
			{
				AttackAction.CalcDashMovePosition(sourceObject.transform, type, flag, targetTransform, distance, offset, key.floatParam1, key.floatParam2, ref targetPos);

				AutoMove move = sourceObject.GetComponent<AutoMove>();
				if( move == null )
				{
					// Plain objects get an AutoMove component on first use, and later keys reuse
					// it.
					move = sourceObject.AddComponent<AutoMove>();
				}
				move.BeginDashMove( null, targetPos, key.floatParam1, key.floatParam2, flag );
			}
		}
	}

	/// <summary>
	/// 屏幕震动
	/// </summary>
	/// <param name="key"></param>
	/// <param name="state"></param>
	/// <param name="self"></param>
	/// <param name="target"></param>
	/// <param name="targetType"></param>
	public static void OnCameraShake(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
	{
        // Screen-wide effects fire only for states flagged to trigger global events.
        if (!state.m_isTriggerGlobalEvent) return;
        if (MainGame.Singleton != null && MainGame.Singleton.CameraControl != null)
            MainGame.Singleton.CameraControl.Shake(key.stringParam);
	}

	/// <summary>
	/// 声音播放
	/// </summary>
	/// <param name="key"></param>
	/// <param name="state"></param>
	/// <param name="self"></param>
	/// <param name="target"></param>
	/// <param name="targetType"></param>
	public static void OnKeyEventSound(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
	{
		string soundName = key.stringParam;
		// Only intValue 1 loops. A non-actor target plays with ID 0.
		bool loop = key.intValue == 1;
		int guid = 0;
        int period = 0;
        var targetActor = target as Actor;
        if (targetActor != null)
            guid = targetActor.ID;
		SoundManage.Instance.PlaySound(soundName, loop, guid, period);
    }

	public static void OnKeyEventCameraFOV(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
	{
        if (!state.m_isTriggerGlobalEvent) return;

        var camCtrl = MainGame.Singleton.CameraControl;
		if (camCtrl != null)
		{
            float startFov = key.floatParam1;
            float endFov = key.floatParam2;
            float fovStartTime = 1f;
            float fovEndTime = 0.5f;
            // TryParse writes 0 on failure, so the 1 and 0.5 defaults do not survive a missing or
            // bad string.
            float.TryParse(key.stringParam, out fovStartTime);
            float.TryParse(key.stringParam2, out fovEndTime);
		}
	}
    
    public static void OnKeyEventShaderParams(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
    {
    }

    /// <summary>
    /// 设置角色或者公共参数
    /// </summary>
    /// <param name="key"></param>
    /// <param name="state"></param>
    /// <param name="self"></param>
    /// <param name="target"></param>
    /// <param name="targetType"></param>
    public static void OnKeyEventTimeScale(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
    {
        if (!state.m_isTriggerGlobalEvent) return;
        // Both floats are passed straight through; the call is gated like the other global events.
        TimeWrap.StartAutoTimeScale(key.floatParam1, key.floatParam2);
    }

	public enum CustomMovePathUpType
	{
		upWorldUp = 0,
		upPathTangent = 1,
    }

    public static IEnumerator Cor_AutoHideBody(SkillAnimationState.DynamicObjectData runtimeData,string name,  float time, bool isHide)
    {
        // Waits in real time, so time-scale keys do not stretch the delay.
        yield return new WaitForSecondsRealtime(time);
        // Passing isHide to SetActive reverses the earlier hide. A hidden object becomes active
        // again, and a shown one becomes inactive.
        if (runtimeData.m_type == SkillAnimationClip.DynamicObjectType.enSelfModel)
        {
            var obj = EffectManager.Instance.LookupDynamicObject(runtimeData.m_id);
            if (obj != null) obj.SetActive(isHide);
        }
        else if (runtimeData.m_type == SkillAnimationClip.DynamicObjectType.enSceneObject)
        {
            var obj = GameObject.Find(name);
            if (obj != null) obj.SetActive(isHide);
        }
    }
	public static void OnKeyEventHideBody(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
    {
        var actor = target as Actor;
        if (actor != null)
        {
        }
        else
        {
            var obj = target as GameObject;
            if (obj != null)
            {
                // intValue 1 hides the object; any other value shows it.
                if (key.intValue == 1)
                {
                    obj.SetActive(false);
                }
                else
                {
                    obj.SetActive(true);
                }
                // A delay strictly between 0 and 1000 seconds, in play mode only, schedules the
                // reverse change. For example, intValue 1 with floatParam1 = 2 hides the object
                // now and reactivates it after 2 s.
                if (key.floatParam1 < 1000 && key.floatParam1 > 0 && Application.isPlaying)
                {
                    SkillAnimationState.DynamicObjectData data =new SkillAnimationState.DynamicObjectData();
                    GameObject targetObj = null;
                    Actor Switchaction = null;
                    // Resolves the runtime data via the cached index so the coroutine can find the
                    // object again later.
                    state.GetDynamicObjectByIndex(key.cacheTargetRuntimeIndex,ref data,ref targetObj,ref Switchaction);
                    MainGame.Singleton.StartCoroutine(Cor_AutoHideBody(data, key.targetName, key.floatParam1, key.intValue == 1));
                 }
            }
        }
    }
	public static void OnKeyEventCustomMovePath(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
    {
    }

    public static void OnRiderLoaded(GameObject res, int uid, bool isAsyncLoad)
    {
    }

	public static void OnKeyEventRide(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
    {
    }

	public enum ENCGTextType
	{
		enText = 0,
		enActorDesc,
	}

	public static void OnKeyEventCGText(SkillAnimationKey key, SkillAnimationState state, object self, object target, SkillAnimationClip.DynamicObjectType targetType)
	{
		// Nothing happens outside play mode.
		if( Application.isPlaying )
		{
			ENCGTextType type = (ENCGTextType)key.intValue;
		}
	}
}
