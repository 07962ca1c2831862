/*
 * Drives scene lighting, fog, skybox exposure, bloom and camera settings from serialized
 * parameters, pushing most values to shaders as globals. Apply pushes the static settings once
 * when an instance wakes or becomes current again, and Update then animates the day-night cycle
 * and the player rim colour every frame. UpdateDayNight turns a scaled wall-clock time into an
 * hour of the day, finds the pair of keys around that hour, and LerpDayNight blends those two keys
 * into light power, colours, fog and bloom thresholds. The static activeList acts as a stack, so
 * the most recently woken instance that is still listed becomes current.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using BeautifyEffect;

[ExecuteInEditMode]
public class NatureEnvironment : MonoBehaviour {
	[Serializable]
	public class BloomParams {
		/// <summary>
		/// Used as the BloomOptimized threshold, and doubled and capped at 0.9 for Beautify, but
		/// only while the day-night cycle is off.
		/// </summary>
		[Range(0.0f, 1.5f)] public float threshold = 0.25f;
		[Range(0.0f, 2.5f)] public float intensity = 0.75f;
		[Range(0.25f, 5.5f)] public float blurSize = 1.0f;
		[Range(1, 4)] public int blurIterations = 1;
	}

	[Serializable]
	public class CameraParams {
		public Color backgroundColor = Color.gray;
		public float farClipPlane = 300.0f;
	}

	[Serializable]
	public class DayNightLightPower {
		/// <summary>
		/// Clock position of this key in hours, from 0 to 24; keys are read in array order and the
		/// last one pairs with the first.
		/// </summary>
		public float hour = 0;
		[Range(0.0f, 1.5f)] public float LightPower = 1.0f;
		public float SkyboxLightPowerOffset = 0.0f;
		public Color MainLightColor = Color.white;
		public Color SpecularColor = Color.white;
		public Color AmbientColor = Color.gray;
		public Color FogColor = Color.gray;
		[Range(0.0f, 1.5f)]public float BloomThreshold = 0.25f;
		public Color TreeAmbientColor = Color.gray;
	}
	
	[Serializable]
	public class DayNightParams {
		public bool enableDayNight = false;
		public float hoursOneDay = 24;
		/// <summary>
		/// Treated as a ring: key i blends into key i+1, and the last key blends into key 0.
		/// </summary>
		public DayNightLightPower[] keys = new DayNightLightPower[2];
	}
	
	/// <summary>
	/// While set, Update never calls UpdateDayNight, so the lighting stays at whatever the last
	/// blend produced.
	/// </summary>
	public bool m_freezeDayNightHour = false;	
	[Range(0, 24)]public float m_DayNightCurHour = 0f;
	public Light m_MainLight;
	public Color m_TerrainSpecular = Color.white;
	/// <summary>
	/// Pushed to shaders by Apply, and overwritten by LerpDayNight on each day-night frame.
	/// </summary>
	public float mxp_LightPower = 1f;
	public float m_fogStart = 50f;
	public float m_fogEnd = 200f;
	public Color m_fogColor = Color.gray;
	
	public BloomParams m_BloomParams = new BloomParams();
	public CameraParams m_CameraParams = new CameraParams();
	public DayNightParams m_DayNightParams = new DayNightParams();
	/// <summary>
	/// Multiplies the elapsed seconds within one cycle, so 2 makes the cycle run twice as fast.
	/// </summary>
	public float m_DayNightTimeScale = 1.0f;

	public static NatureEnvironment current = null;
	/// <summary>
	/// Every instance that has woken is added here; when one is disabled or destroyed, the last
	/// remaining entry takes over as current.
	/// </summary>
	public static List<NatureEnvironment> activeList = new List<NatureEnvironment>();

	/// <summary>
	/// Shared by all instances; when true, LerpDayNight raises the light power by 30% under the
	/// settings checked there.
	/// </summary>
	public static bool LightPowerEnchange = true;
	
	/// <summary>
	/// Prefers the game's camera-control camera and falls back to Camera.main; returns null if
	/// neither exists or the camera has no BloomOptimized.
	/// </summary>
	public BloomOptimized BloomObj
	{
		get
		{
			GameObject camera = null;
			if(MainGame.Singleton != null && MainGame.Singleton.CameraControl != null)
			{
				camera = MainGame.Singleton.CameraControl.MainCameraObj;
			}
			else if(Camera.main != null)
			{
				camera = Camera.main.gameObject;
			}
			
			if(camera != null)
			{
				BloomOptimized bloomObj = camera.GetComponent<BloomOptimized>();
				if(bloomObj != null)
					return bloomObj;
			}
			return null;
		}
	}

	void Start () {
		
	}

	/// <summary>
	/// The newest instance becomes current at once and applies its settings, so it overrides any
	/// instance that woke earlier.
	/// </summary>
	void Awake() {
		current = this;
		activeList.Add(this);
		Apply();
	}

	/// <summary>
	/// The settings of the remaining top instance are applied again so that the scene does not keep
	/// this instance's values.
	/// </summary>
	void OnDisable() {
		activeList.Remove(this);
		if (current == this) {
			current = null;
		}
		
		if (activeList.Count > 0) {
			current = activeList[activeList.Count - 1];
			current.Apply();
		}
	}

	void OnDestroy()
	{
		activeList.Remove(this);
		if (current == this) {
			current = null;
		}
		
		if (activeList.Count > 0) {
			current = activeList[activeList.Count - 1];
			current.Apply();
		}
	}
	
	void Update () {
		if (m_DayNightParams.enableDayNight
		&& !m_freezeDayNightHour) {
			UpdateDayNight();
		}
		
		if(m_MainLight != null)
		{
			Color clr = m_MainLight.color;
			float intensity = m_MainLight.intensity;
			Color rimColor = Color.white;
			float h,s,v;
			Color.RGBToHSV(clr, out h, out s, out v);
			// Keeps the light's hue and saturation and scales its brightness, e.g. a white light
			// (v = 1) at intensity 1.5 gives v = 1 / 1.9 × 1 × 0.7 ≈ 0.37.
			rimColor = Color.HSVToRGB(h,s,((v/1.9f)*(intensity/1.5f))*0.7f);

			
			Shader.SetGlobalColor("m_PlayerRimColor", rimColor);
		}
	}

	/// <summary>
	/// Sets the shader globals first, then bloom and camera on the same camera lookup used by
	/// BloomObj; with no camera found, only the globals change.
	/// </summary>
	public void Apply() {			
		Shader.SetGlobalColor("m_TerrainSpecular", m_TerrainSpecular);
		Shader.SetGlobalFloat("mxp_LightPower", mxp_LightPower);
		
		GameObject camera = null;
		if(MainGame.Singleton != null && MainGame.Singleton.CameraControl != null)
		{
			camera = MainGame.Singleton.CameraControl.MainCameraObj;
		}
		else if(Camera.main != null)
		{
			camera = Camera.main.gameObject;
		}
		
		if(camera != null)
		{
			ApplyBloom(camera);		
			ApplyCamera(camera);
		}
	}	

	void ApplyCamera(GameObject obj) {		
		Camera camera = obj.GetComponent<Camera>();
		if (camera == null) return;
		
		camera.backgroundColor = m_CameraParams.backgroundColor;
		camera.farClipPlane = m_CameraParams.farClipPlane;
	}

	void ApplyBloom(GameObject obj) {
		BloomOptimized bloom = obj.GetComponent<BloomOptimized>();
		
		float threshold = m_BloomParams.threshold;
		// When the day-night cycle is on, the thresholds are left to LerpDayNight instead.
		if (!m_DayNightParams.enableDayNight) {
			if(bloom != null)
				bloom.threshold = threshold;

			if(GameSettings.Singleton.m_cfgEnableSuperPostEffect)
			{
				Beautify beautify = obj.GetComponent<Beautify>();
				if(beautify == null)
				{
					// Bloom is switched on only for a Beautify component created here; an existing
					// one keeps its own bloom flag.
					beautify = obj.AddComponent<Beautify>();
					beautify.bloom = true;
				}
				
				// E.g. threshold 0.25 gives 0.5, while 0.6 gives 1.2, which is capped to 0.9;
				// BloomOptimized is then disabled so the two blooms do not stack.
				beautify.bloomThreshold = threshold*2f;
				if(beautify.bloomThreshold > 0.9f)
					beautify.bloomThreshold = 0.9f;
				
				if(bloom != null)
					bloom.enabled = false;
			}
		}
	}

    public void UpdateDayNight() {

        if (m_DayNightParams.keys == null) return;

        if (m_MainLight == null) {
            GameObject mainLight = GameObject.Find("MainLight");
            if (mainLight != null) {
                m_MainLight = mainLight.GetComponent<Light>();
            }
        }
        // CULL UI
        if (m_MainLight != null) {
            // Clears the bit of the "UI_Model" layer so the main light no longer lights that
            // layer.
            m_MainLight.cullingMask &= ~(1 << LayerMask.NameToLayer("UI_Model"));

            // 光源方向
            Vector3 dir = m_MainLight.transform.TransformVector(Vector3.forward);
            // The light's forward vector is mirrored in x and z and its y is negated and halved
            // before normalising, then sent to shaders as the specular direction.
            dir.y *= -0.5f;
            dir.x *= -1;
            dir.z *= -1;
            dir = dir.normalized;
            Shader.SetGlobalVector("mxp_SpecularLightDir", dir);

        }

        DateTime now = System.DateTime.Now;
        DateTime start = new DateTime(2016, 9, 12);
        TimeSpan countTime = now - start;

        // Elapsed seconds are wrapped to one cycle, scaled, wrapped again and stretched to a
        // 24-hour clock, e.g. hoursOneDay = 1 gives 3600 s per cycle, 5400 s elapsed becomes 1800
        // s, and 1800 / 3600 × 86400 = 43200 s, which is hour 12.
        int oneDaySeconds = (int)(m_DayNightParams.hoursOneDay * 3600);
        float currTime = (int)countTime.TotalSeconds % oneDaySeconds;
        currTime = currTime + (float)countTime.Milliseconds / 1000;
        currTime = (int)(m_DayNightTimeScale * currTime) % oneDaySeconds;
        currTime = currTime / (oneDaySeconds) * 24 * 3600;

        // A frozen hour replaces the clock time, and otherwise the clock time is stored so the
        // inspector shows the current hour.
        if (m_freezeDayNightHour) {
            currTime = m_DayNightCurHour * 3600;
        }
        else {
            m_DayNightCurHour = currTime / 3600;
        }

        int n = m_DayNightParams.keys.Length;
        for (int i = 0; i < n; ++i) {
            DayNightLightPower k1 = m_DayNightParams.keys[i];
            DayNightLightPower k2 = m_DayNightParams.keys[(i + 1) % n];

            float k1Time = k1.hour * 3600;
            float k2Time = k2.hour * 3600;
            // A pair that crosses midnight, e.g. 18 then 6, becomes 18 to 30 hours so that the
            // span stays positive.
            if (k2Time < k1Time) {
                k2Time += 24 * 3600;
            }

            // The first pair whose span holds the time is blended, e.g. keys at 6 and 18 with the
            // time at 12 give t = 0.5; if no span matches, nothing changes this frame.
            if (currTime >= k1Time && currTime <= k2Time) {
                float t = (currTime - k1Time) / (k2Time - k1Time);
                LerpDayNight(k1, k2, t);
                break;
            }
        }
    }

    private void LerpDayNight(DayNightLightPower start, DayNightLightPower end, float t) {
        // The light power is stored in the field as well, so a later Apply pushes the blended
        // value.
        mxp_LightPower = start.LightPower + t * (end.LightPower - start.LightPower);
        // lighpower
        if(GameSettings.Singleton.m_cfgEnableSuperPostEffect || GameSettings.Singleton.m_cfgBloomLevel == 0)
        {
	        if (LightPowerEnchange)
	        {
	        	mxp_LightPower *= 1.3f;
	        }
        }
		// Skybox exposure follows the light power (including the 30% raise) plus the blended
		// per-key offset.
		float skyboxLightPower = mxp_LightPower + start.SkyboxLightPowerOffset + (end.SkyboxLightPowerOffset - start.SkyboxLightPowerOffset) * t;
      	RenderSettings.skybox.SetFloat("_Exposure", skyboxLightPower);
		Shader.SetGlobalFloat("mxp_LightPower", mxp_LightPower);

		Color treeAmbientColor = Color.Lerp(start.TreeAmbientColor, end.TreeAmbientColor, t);					
		Shader.SetGlobalColor("mxp_TreeAmbientColor", treeAmbientColor);

		// main light color
		if(m_MainLight != null) 
        {
			Color mainLightColor = Color.Lerp(start.MainLightColor, end.MainLightColor, t);
			m_MainLight.color = mainLightColor;
		}

		m_TerrainSpecular = Color.Lerp(start.SpecularColor, end.SpecularColor, t);
		Shader.SetGlobalColor("m_TerrainSpecular", m_TerrainSpecular);

		
		GameObject camera = null;
		if(MainGame.Singleton != null && MainGame.Singleton.CameraControl != null)
		{
			camera = MainGame.Singleton.CameraControl.MainCameraObj;
		}
		else if(Camera.main != null)
		{
			camera = Camera.main.gameObject;
		}
		
		// set bloom       
		if(camera != null)
		{
			BloomOptimized bloom = camera.GetComponent<BloomOptimized>();			
			// 0.6 is only a fallback: with a BloomOptimized present the blended key threshold is
			// used, and otherwise Beautify receives 0.6 × 2, capped to 0.9.
			float threshold = 0.6f;
			if(bloom != null)
			{
				threshold = start.BloomThreshold + t * (end.BloomThreshold - start.BloomThreshold);
			}
			if(bloom != null)
				bloom.threshold = threshold;
			
			if(GameSettings.Singleton.m_cfgEnableSuperPostEffect)
			{								
				Beautify beautify = camera.GetComponent<Beautify>();				
				
				if(beautify != null)
				{
					// E.g. a threshold of 0.2 gives 0.4 + 0.3 = 0.7, while 0.5 gives 1.0, which is
					// capped to 0.9.
					beautify.bloomThreshold = threshold * 2f;
					if(threshold <= 0.25f)
						beautify.bloomThreshold += 0.3f;
					if(beautify.bloomThreshold > 0.9f)
						beautify.bloomThreshold = 0.9f;
				}
			}
		}
		
		Color ambientColor = Color.Lerp(start.AmbientColor, end.AmbientColor, t);
		
		Color fogColor = Color.Lerp(start.FogColor, end.FogColor, t);
		RenderSettings.fogColor = fogColor;		
	}
}
