/*
 * Loads a texture for a URL into the attached UITexture, first from NetImageCache and otherwise
 * through a coroutine on the game's main object. That coroutine uses either the resource manager
 * or a web request (plain texture or asset bundle) and stores the result in the cache. A request
 * made while the component is inactive, or one interrupted by disabling, sets m_forceUpdate, and
 * OnEnable then starts it again. Results are applied only if the URL still matches, so an older
 * request cannot replace a newer image.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class ShowNetImage : MonoBehaviour
{	
    static SingletonCoroutine ms_Coroutine = new SingletonCoroutine();

	public string URL = null;
	private bool m_forceUpdate = false;
	private bool m_loadFinished = false;
	public bool LoadFinished { get { return m_loadFinished;} }	
	private string m_path = string.Empty;

	public bool m_isReload = false;
	public bool m_isLoadFromNet = false;
	public UITexture m_uiTexture = null;

	public float WidgetWidth { get { return m_uiTexture.width; } }
	public float WidgetHeight { get { return m_uiTexture.height; } }

    void Awake()
    {
        m_uiTexture = GetComponent<UITexture>();
    }

	void OnEnable()
	{
		if (m_forceUpdate ) 
		{
			StartCorTexture(URL);
			m_forceUpdate = false;
		}
	}
	
	void OnDisable()
	{
		if(!m_loadFinished)
		{
			m_forceUpdate = true;
		}
	}
	
	void OnDestroy()
	{
	}
	


	public void DestroyTexture()
	{		
		// Fetches the UITexture reference again, because StartCorTexture uses it next.
		m_uiTexture = GetComponent<UITexture>();
		if(null != this && null != m_uiTexture && m_uiTexture.mainTexture != null)
		{		
		}
	}
	
	public void StartCorTexture(string url)
	{
		if(string.IsNullOrEmpty(url))
			return;		
		
		// A repeat call for the URL already shown is skipped unless a reload is pending.
		if(GetComponent<UITexture>().mainTexture != null 
		   && string.Compare(url, URL) == 0
		   && !m_forceUpdate
		   )
		{
			return;
		}
		
		
		DestroyTexture();
		
		URL = url;
		
		m_loadFinished = false;
		
		if(!this.enabled || !this.gameObject.activeInHierarchy)
		{
			m_forceUpdate = true;
			return;
		}		
		
		m_uiTexture.mainTexture = null;
					
		// Backslashes become forward slashes, and this normalised form is the cache key used by
		// both the cache and CorLoad.
		string url_ = URL.Replace("\\","/");
		Texture2D img = NetImageCache.GetFromCache(url_);
		if(img != null)
		{
			SetTexture(img);
		}
		else
		{
			// Runs on the game singleton, so the load continues even if this object is disabled
			// meanwhile.
			MainGame.Singleton.StartCoroutine(CorLoad(url_));
		}
	}
	
	private IEnumerator CorLoad(string url)
	{
		string cacheKey = url;
		
		Texture2D img = NetImageCache.GetFromCache(cacheKey);
		if(img != null)
		{
			SetTexture(img);
			yield break;
		}
		
		// using resource manager
		

		WWW www = null;
		if (!m_isLoadFromNet)
		{
			ResourceManager.AsyncLoadObjectData loadData = ResourceManager.AsyncLoadObjectData.Create();

			IEnumerator it = ResourceManager.Instance.LoadResourceAsync(url, loadData);

			while (it.MoveNext())
				yield return it.Current;

			img = loadData.m_obj as Texture2D;
			loadData.Release();
		}
		else 
		{
			www = new WWW(url);
				    	
			yield return www;				    	
					    
			// On error, the method stops without caching, and m_loadFinished stays false, so a
			// disable and enable retries the load.
			if(!string.IsNullOrEmpty(www.error))
			{
				Debug.LogWarning("Loading image failed:"+url);
				yield break;
			}
						
			if(null == www.assetBundle)
			{
				img = www.texture;
			}
			else 
			{
				// Bundles without a main asset are searched for the key under the "assets/extend/"
				// prefix; Unload(false) frees the bundle but keeps the loaded texture.
				if(www.assetBundle.mainAsset == null)
				{
					AssetBundle bundle = www.assetBundle;
					string assetname = "assets/extend/"+cacheKey;
					img = bundle.LoadAsset<Texture2D>(assetname);
					bundle.Unload(false);
				}
				else
				{
					AssetBundle bundle = www.assetBundle;
					img = bundle.mainAsset as Texture2D;
					bundle.Unload(false);
				}
			}
		}
		
		// Cached even if this widget has since moved to another URL, so a later request can reuse
		// the result.
		NetImageCache.TryCacheTexture(cacheKey, img);
		bool isCurrent = URL != null && URL.Replace("\\","/") == cacheKey;
		if (isCurrent)
			SetTexture(img);
		if(www != null)
		{
			www.Dispose();
			www = null;
		}
		
		if (isCurrent)
			m_loadFinished = true;
	}

	void SetTexture(Texture texture)
	{
		if (m_uiTexture != null)
			m_uiTexture.mainTexture = texture;
	}
}
