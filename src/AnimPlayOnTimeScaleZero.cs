/*
 * Keeps clips on the attached Animation moving while timeScale is zero by advancing each enabled
 * state by real elapsed time and sampling it directly onto this object.
 */
using UnityEngine;
///
/// 功能： 当timeScale时间等于0的时候动作还能够正常播放
///		   挂载点Scene。
///

public class AnimPlayOnTimeScaleZero : MonoBehaviour {
	private Animation m_anim;
	private float m_lastUpdateTime;
	
	void Start () {
	}

	
	void OnEnable(){		
		m_anim=GetComponent<Animation>();
		// Resetting the stamp here stops time spent disabled from arriving as one large jump.
		m_lastUpdateTime=TimeWrap.realtimeSinceStartup;
	}
	
	void Update () {
		float deltaTime = TimeWrap.realtimeSinceStartup  - m_lastUpdateTime;
		m_lastUpdateTime = TimeWrap.realtimeSinceStartup;

		if(m_anim!=null){
			foreach (AnimationState state in m_anim) {
				if (state.enabled) {
					state.time += deltaTime;
					state.clip.SampleAnimation(this.gameObject, state.time);
				}
			}
		}


	}
}
