/*
 * Holds a skill's cast area size grade and type and offers range checks; IsActorInAttackRange
 * returns false for every input as written.
 */
using UnityEngine;

public class CastTargetHelper
{
	private int m_skillCastAreaSizeGrade;
	private int m_skillCastAreaType;   
	
    //KINDA_SMALL_NUMBER, value 0.0001
    public float KINDA_SMALL_NUMBER = Mathf.Pow(10, -4);
	
	public CastTargetHelper(int skillCastAreaSizeGrade, int skillCastAreaType)
    {
		m_skillCastAreaSizeGrade = skillCastAreaSizeGrade;
        m_skillCastAreaType = skillCastAreaType;		
    }
	
	// 检查目标Actor是否在包围盒范围之内
	public bool IsActorInAttackRange(int nSkillID, Vector3 castActorLocation, Vector3 skillFireLocation, Vector3 targetActorLocation, int skillLevel = 1)
    {
        return false;
    }
    
    bool IsNearlyZero(Vector3 vec)
    {
        // Each component must be strictly below KINDA_SMALL_NUMBER in magnitude, so (0.00005, 0,
        // 0) counts as zero and (0.0001, 0, 0) does not.
        return Mathf.Abs(vec.x) < KINDA_SMALL_NUMBER && Mathf.Abs(vec.y) < KINDA_SMALL_NUMBER && Mathf.Abs(vec.z) < KINDA_SMALL_NUMBER;
    }
	
}
