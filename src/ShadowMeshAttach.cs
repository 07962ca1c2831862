/*
 * Records in Awake whether this object has a Terrain component; the enable and disable hooks do
 * nothing.
 */
using UnityEngine;

public class ShadowMeshAttach : MonoBehaviour {
	
	bool m_isTerrain = false;
	void Awake()
	{
		Terrain terrain = gameObject.GetComponent<Terrain>();
		if(terrain != null)
		{
			m_isTerrain = true;
		}
		else
		{
			m_isTerrain = false;
		}
	}
	
	void OnDisable()
	{
	}
	void OnEnable()
	{
	}	
}
