/*
 * Holds dynamic objects by name so that several users can share them, with a manual reference
 * count: AddRef increments it, and Release decrements it and reports when it reaches zero.
 * ClearAllDynamicObject releases the objects this holder owns and empties the map, while HideAll
 * and Debug_Reenable_Animation walk the same entries by type.
 */
using UnityEngine;
using System.Collections.Generic;
	
public class SkillAnimationState_ShareDynamicObject
{
	// varable define
	public Dictionary<string, SkillAnimationState.DynamicObjectData> m_dynamicObject = new Dictionary<string, SkillAnimationState.DynamicObjectData>();

	int m_refCount;
	
	/// <summary>
	/// Only enSelfActor and enSelfModel entries are released through their managers; enActor and
	/// enSceneObject entries are removed from the map without a release.
	/// </summary>
	public void ClearAllDynamicObject()
	{
		foreach (KeyValuePair<string, SkillAnimationState.DynamicObjectData> kv in m_dynamicObject)
		{
			SkillAnimationState.DynamicObjectData d = kv.Value;
			if (d.m_type == SkillAnimationClip.DynamicObjectType.enSelfActor)
			{
				ActorManager.Instance.Release(d.m_id);
			}
			else if (d.m_type == SkillAnimationClip.DynamicObjectType.enSelfModel)
			{
				EffectManager.Instance.ReleaseDynamicObject(d.m_id);
			}
		}

		if (null != m_dynamicObject)
		{
			m_dynamicObject.Clear();
		}
	}
	
	/// <summary>
	/// On a miss, returns false and leaves data unchanged.
	/// </summary>
	public bool Get(string name, ref SkillAnimationState.DynamicObjectData data)
	{
		if (m_dynamicObject.ContainsKey(name))
		{
			data = m_dynamicObject[name];
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Returns true only on the call that brings the count to exactly zero; further calls make it
	/// negative and return false.
	/// </summary>
	public bool Release()
	{
		--m_refCount;
		return 0 == m_refCount;
	}

	public void AddRef()
	{
		++m_refCount;
	}

	public void HideAll(bool isHide)
	{
		foreach (KeyValuePair<string, SkillAnimationState.DynamicObjectData> kv in m_dynamicObject)
		{
			SkillAnimationState.DynamicObjectData d = kv.Value;
			if (d.m_type == SkillAnimationClip.DynamicObjectType.enSelfActor)
			{
				ActorManager.Instance.Lookup(d.m_id);
			}
			else if (d.m_type == SkillAnimationClip.DynamicObjectType.enSelfModel)
			{
				EffectManager.Instance.HideDynamicObject(d.m_id, isHide);
			}
		}
	}

	/// <summary>
	/// Turns each owned object's Animation component off and then on again, skipping objects that
	/// the managers no longer find.
	/// </summary>
	public void Debug_Reenable_Animation()
	{
		foreach (KeyValuePair<string, SkillAnimationState.DynamicObjectData> kv in m_dynamicObject)
		{
			SkillAnimationState.DynamicObjectData d = kv.Value;
			if (d.m_type == SkillAnimationClip.DynamicObjectType.enSelfActor)
			{
				Actor a = ActorManager.Instance.Lookup(d.m_id);
				if (null != a)
				{
					a.animation.enabled = false;
					a.animation.enabled = true;
				}
			}
			else if (d.m_type == SkillAnimationClip.DynamicObjectType.enSelfModel)
			{
				GameObject g =EffectManager.Instance.GetDynamicObject(d.m_id);
				if (null != g)
				{
					Animation ani = g.GetComponent<Animation>();
					if (null != ani)
					{
						ani.enabled = false;
						ani.enabled = true;
					}
				}
			}
		}
	}
}
