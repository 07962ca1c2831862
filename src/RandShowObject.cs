/*
 * Shows m_showObject for m_showTime seconds, then hides it for a random time between the period
 * bounds, and repeats. Both times start at 0, so the first frame after time passes 0 toggles the
 * object.
 */
using UnityEngine;

public class RandShowObject : MonoBehaviour {

	public GameObject m_showObject;
	public float m_periodSecondMin = 10.0f;
	public float m_periodSecondMax = 15.0f;
	
	private float m_nextHideTime;
	private float m_nextShowTime;
	public float m_showTime = 5;
	// Update is called once per frame
	void Update () {
	
		if(m_showObject == null)
			return;
		
		float curTime = TimeWrap.time;
		
		if(m_showObject.activeSelf)
		{
			if(curTime > m_nextHideTime)
			{
				m_showObject.SetActive(false);
				//update showtime
				m_nextShowTime = Random.Range(m_periodSecondMin, m_periodSecondMax) + curTime;
			}
		}
		else
		{
			if(curTime > m_nextShowTime)
			{
				m_showObject.SetActive(true);
				m_nextHideTime = curTime + m_showTime;
			}
		}
	}
}
