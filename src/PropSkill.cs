/*
 * Sets object ID 25 and adds no state or handlers of its own.
 */
using UnityEngine;

public class PropSkill:IPropertyObject 
{
	
	public PropSkill()
	{
		m_objectID = 25;
	}
	
}
