/*
 * Describes one skill or movie animation clip: its timed keys, the named dynamic objects those
 * keys target, and the resources it depends on. Key events go through a static callback table
 * indexed by key type ID. AutoSetFlags derives clip flags from the enabled keys, and
 * CacheRuntimeTargetIndex turns each key's target name into a dynamic-object index. Dependent
 * resources move through idle, loading, loaded and clearing states, which Cor_LoadAllResource and
 * ClearDependResources share while the coroutine is suspended.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SkillAnimationClip 
{
 
	// ************************************
	// type define 

	public enum ClipType
	{
		skill,
		movie,
	}

	public enum Version
	{
		enInit,
		enWithSpecialFlag,
		enWithResource,

		/// <summary>
		/// enCurrent has the same value as the newest entry, so adding a version means moving this
		/// alias to it.
		/// </summary>
		enCurrent = enWithResource,
	}

	public enum DynamicObjectType
	{
		enActor, // auto generate Actor id, 
		enSelfActor, // who attach this need release it
		enSelfModel, // who attach this need release it
		enSceneObject,
	}

	/// <summary>
	/// These bits are combined into DynamicObject.m_flagMask, which is a plain int and is tested
	/// with casts in the Is* properties.
	/// </summary>
	[System.Flags]
	public enum DynamicObjectFlagMask
	{
		enNone = 0,
		enPreLoadResource = 1 << 0,
		enVisable = 1 << 1,
		enGroup = 1 << 2,
		enCreateByGroupResource = 1 << 3,
	}

	public enum DependResourceType
	{
		none,
		avatar,
		group,
		model,
		customPath,
	}

	public enum DependResourceState
	{
		idle,
		loading,
		loaded,
		clearing,
	}

	[System.Flags]
	public enum GroupResourceFlags
	{
		enNone = 0,
		enCreateEachChild = 1 << 0, // create Empty in the reference object's position, move child into
		enIgnoreDuplicateNameChild = 1 << 1, // ignore already exist object who has the same name as this child
		enResourceNameAsNameList = 1 << 2, // create out object by different resource in the same group, must also give each resource a name
	}

	/// <summary>
	/// A named object that keys can target; m_flagMask holds DynamicObjectFlagMask bits and
	/// m_groupFlags holds GroupResourceFlags bits, each read through the properties below.
	/// </summary>
	public struct DynamicObject
	{
		public DynamicObjectType m_type;
		public string m_name;
		public string m_resourceName; // Actor:role id, other:resource path

		public Vector3 m_position;
		public Vector3 m_rotator;

		public int m_flagMask;
		public GroupResourceFlags m_groupFlags;

		public bool IsGroup
		{
			get { return (0 != (m_flagMask & (int)DynamicObjectFlagMask.enGroup)); }
		}

		public bool IsGroupCreated
		{
			get { return (0 != (m_flagMask & (int)DynamicObjectFlagMask.enCreateByGroupResource)); }
		}

		public bool IsPreLoad
		{
			get { return (0 != (m_flagMask & (int)DynamicObjectFlagMask.enPreLoadResource)); }
		}

		public bool IsCreateChild
		{
			get { return (0 != (m_groupFlags & GroupResourceFlags.enCreateEachChild)); }
		}

		public bool IsIgnoreDuplicateNameChild
		{
			get { return (0 != (m_groupFlags & GroupResourceFlags.enIgnoreDuplicateNameChild)); }
		}

		public bool IsResourceAsNameList
		{
			get { return (0 != (m_groupFlags & GroupResourceFlags.enResourceNameAsNameList)); }
		}

		/// <summary>
		/// A null or empty name marks the default-valued Empty that failed lookups return.
		/// </summary>
		public bool IsEmpty
		{
			get { return string.IsNullOrEmpty(m_name); }
		}

		/// <summary>
		/// With enCreateEachChild set, the child name gets this object's name as a prefix, so
		/// m_name "Group" and child "Arm" give "Group/Arm"; otherwise the child name is returned
		/// unchanged.
		/// </summary>
		public string GenerateGroupChildName(string childSingleName)
		{
			string ret = childSingleName;
			if (IsCreateChild)
			{
				ret = m_name + "/" + childSingleName;
			}

			return ret;
		}

		public static DynamicObject Empty = new DynamicObject();
	}

	/// <summary>
	/// Because this is a struct, array elements are read as copies, so every state change must be
	/// written back into m_dependResource[i].
	/// </summary>
	public struct DependResource
	{
		public DependResourceType m_resourceType;

		public string m_resourcePath; // used in ingame, resource bundle path
		public string m_resourcePathEditor; // used in editor, resource path relative to Assets/

		public Object m_runtimeObj;

		// resource editor use
		public Object m_resObj; // resource object in editor

		public DependResourceState m_resLoadingState;

		public static DependResource Empty = new DependResource();
	}

	[System.Flags]
	public enum Flags 
	{
		enNone = 0,
		enCollectDamage = 1 << 0,
	}

	// delegate define
	public delegate void OnKeyEvent(SkillAnimationKey k, SkillAnimationState state, object self, object target, DynamicObjectType targetType);
	// variable define
	static OnKeyEvent[] ms_keyEventCallback;

	public ClipType clipType;

	public float m_lengthTime = 1.0f;
	string m_name;
	// the runtime key
	public SkillAnimationKey[] m_keys;
	public DynamicObject[] m_dynamicObject; // create when need

	Flags m_flags;

	public DependResource[] m_dependResource;

	public static void SetKeyEventCallbacks(OnKeyEvent[] callback)
	{
		ms_keyEventCallback = callback;
	}

	// Only be used to get callback directly
	public static OnKeyEvent GetKeyEvent(int typeID)
	{
		// Returns null when no table is set or the type ID falls outside it, so callers must check
		// before invoking.
		if (null != ms_keyEventCallback && typeID >= 0 && typeID < ms_keyEventCallback.Length)
		{
			return ms_keyEventCallback[typeID];
		}
		return null;
	}

	public Flags SPFlag
	{
		get { return m_flags; }
	}

	/// <summary>
	/// True when there are no resources. An entry still loading or clearing keeps this false.
	/// </summary>
	public bool IsAllResourceLoaded
	{
		get
		{
			for (int i = 0; null != m_dependResource && i < m_dependResource.Length; ++i)
			{
				DependResource r = m_dependResource[i];
				if (r.m_resLoadingState != DependResourceState.loaded)
				{
					return false;
				}
			}

			return true;
		}
	}

	/// <summary>
	/// Recomputes enCollectDamage from scratch: the bit is cleared first and set again only if an
	/// enabled hit key carries the CollectDamage hit flag.
	/// </summary>
	public void AutoSetFlags()
	{
		m_flags = m_flags & (~Flags.enCollectDamage);
		for (int i = 0; null != m_keys && i < m_keys.Length; ++i)
		{
			SkillAnimationKey key = m_keys[i];
			if (key.disable)
			{
				continue;
			}

			switch (key.typeID)
			{
				case (int)SkillAnimationKey.Type.enHit:
					// Hit flags sit in bits 16 to 31 of intValue: the mask keeps those bits and
					// the shift is sizeof(short)*8 = 16, so an intValue of 0x00030005 yields flag
					// 0x0003.
					SkillAnimationClipManager.HitFlag flag = (SkillAnimationClipManager.HitFlag)((key.intValue & (long)0x0ffff0000) >> (sizeof(short) << 3));
					if (0 != (int)(flag & SkillAnimationClipManager.HitFlag.CollectDamage))
					{
						m_flags = m_flags | Flags.enCollectDamage;
					}
					break;
			}
		}
	}

	/// <summary>
	/// Each key stores the index of the first dynamic object whose name equals its target name; a
	/// key with no match keeps the index it already had.
	/// </summary>
	public void CacheRuntimeTargetIndex()
	{
		for (int i = 0; null != m_dynamicObject && i < m_keys.Length; ++i)
		{
			SkillAnimationKey k = m_keys[i];
			for (int j = 0; j < m_dynamicObject.Length; ++j)
			{
				DynamicObject o = m_dynamicObject[j];
				if (o.m_name == k.targetName)
				{
					k.cacheTargetRuntimeIndex = j;
					break;
				}
			}
			m_keys[i] = k;
		}
	}
	
	/// <summary>
	/// Out-of-range indices, including -1 from GetDynamicObjectIndex, return DynamicObject.Empty.
	/// </summary>
	public DynamicObject GetDynamicObject(int index)
	{
		if (index >= 0 && index < m_dynamicObject.Length)
		{
			return m_dynamicObject[index];
		}
		
		return DynamicObject.Empty;
	}
	
	public DynamicObject GetDynamicObject(string name)
	{
		if (null == m_dynamicObject)
		{
			return DynamicObject.Empty;
		}
		
		for (int i = 0; i < m_dynamicObject.Length; ++i)
		{
			DynamicObject o = m_dynamicObject[i];
			if (o.m_name == name)
			{
				return o;
			}
		}
		
		return DynamicObject.Empty;
	}
	
	public int GetDynamicObjectIndex(string name)
	{
		if (null == m_dynamicObject)
		{
			return -1;
		}
		
		for (int i = 0; i < m_dynamicObject.Length; ++i)
		{
			DynamicObject o = m_dynamicObject[i];
			if (o.m_name == name)
			{
				return i;
			}
		}
		
		return -1;
	}

	/// <summary>
	/// Matches on m_resourcePath, the in-game bundle path, not the editor path.
	/// </summary>
	public DependResource GetResource(string name)
	{
		if (null == m_dependResource)
		{
			return DependResource.Empty;
		}
		
		for (int i = 0; i < m_dependResource.Length; ++i)
		{
			DependResource r = m_dependResource[i];
			if (r.m_resourcePath == name)
			{
				return r;
			}
		}
		
		return DependResource.Empty;
	}
	
	/// <summary>
	/// Each idle entry is marked loading before any yield, so a ClearDependResources call that
	/// arrives during the load can see it. Only customPath entries load anything; other types go
	/// straight to loaded. One AsyncLoadObjectData is reused for every load.
	/// </summary>
	public IEnumerator Cor_LoadAllResource()
	{
		ResourceManager.AsyncLoadObjectData rd = ResourceManager.AsyncLoadObjectData.Create();
		for (int i = 0; null != m_dependResource && i < m_dependResource.Length; ++i)
		{
			DependResource dr = m_dependResource[i];

			if (DependResourceState.idle != dr.m_resLoadingState)
			{
				continue;
			}

			dr.m_resLoadingState = DependResourceState.loading;
			m_dependResource[i] = dr;

			if (dr.m_resourceType == DependResourceType.customPath)
			{
				rd.Reset();
			
				// Stepping the inner enumerator and yielding each of its values makes this
				// coroutine suspend wherever the inner load does.
				IEnumerator e = ResourceManager.Instance.LoadResourceAsync(dr.m_resourcePathEditor, rd);
				while (e.MoveNext())
				{
					yield return e.Current;
				}

				// The array element is read here instead of the local copy dr, because a clear
				// during the yields only changes the array; the object is instantiated only if no
				// clear arrived.
				if (DependResourceState.clearing != m_dependResource[i].m_resLoadingState && null != rd.m_obj)
				{					
					dr.m_runtimeObj = GameObject.Instantiate(rd.m_obj) as GameObject;
				}
			}

			// A clear during the load sets the entry back to idle, so a later load picks it up
			// again.
			if (DependResourceState.clearing != m_dependResource[i].m_resLoadingState)
			{
				dr.m_resLoadingState = DependResourceState.loaded;
				m_dependResource[i] = dr;
			}
			else
			{
				dr.m_resLoadingState = DependResourceState.idle;
				m_dependResource[i] = dr;
			}
		}

		rd.Release();
	}

	/// <summary>
	/// Loading entries are only marked clearing, and the coroutine resets them when it resumes.
	/// Loaded entries go back to idle at once, and only customPath ones have their instance
	/// destroyed.
	/// </summary>
	public void ClearDependResources()
	{
		for (int i = 0; null != m_dependResource && i < m_dependResource.Length; ++i)
		{
			DependResource dr = m_dependResource[i];

			if (DependResourceState.loading == dr.m_resLoadingState)
			{
				dr.m_resLoadingState = DependResourceState.clearing;
				m_dependResource[i] = dr;
			}
			else if (DependResourceState.loaded == dr.m_resLoadingState)
			{
				if (dr.m_resourceType == DependResourceType.customPath)
				{
					if (null != dr.m_runtimeObj)
					{
						UnityUtil.DestroyGameObject(dr.m_runtimeObj as GameObject);
						dr.m_runtimeObj = null;
					}
				}

				dr.m_resLoadingState = DependResourceState.idle;
				m_dependResource[i] = dr;
			}
		}
	}
}
