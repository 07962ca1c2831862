/*
 * Keeps a small in-memory list of downloaded textures keyed by URL, reached through static
 * wrappers that use the most recently woken instance and do nothing, or return null, when there is
 * none. Lookups and updates scan the list linearly. Only textures no larger than
 * MaxCacheImagePixelSize on either side are stored, and when the list reaches MaxCacheImageCount
 * the older half is dropped before a new entry is handled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NetImageCache : MonoBehaviour
{
	private static NetImageCache Instance;
	
	[Serializable]
	public struct CachedImageData
	{
		public Texture2D m_img;
		public float m_cacheTime;
		public string m_url;
		
		/// <summary>
		/// Orders entries by cache time, newest first, so that the oldest entries end up at the end
		/// of the list.
		/// </summary>
		public static int Compare(CachedImageData lhs, CachedImageData rhs)
		{
			if(lhs.m_cacheTime < rhs.m_cacheTime)
				return 1;
			else if(lhs.m_cacheTime > rhs.m_cacheTime)
				return -1;
			else
				return 0;
		}
	}
	
	public List<CachedImageData> CachedImage = new List<CachedImageData>();
	
	public Dictionary<string, CachedImageData> m_allCachedImage
		= new Dictionary<string, CachedImageData>();
	
	public int MaxCacheImageCount = 200;
	public int MaxCacheImagePixelSize = 64;

	void Awake()
	{
		Instance = this;
	}
	
	void OnDestroy()
	{
		if(Instance == this)
		{
			Instance = null;
		}
	}
	
	public static Texture2D GetFromCache(string url)
	{
		if(Instance != null)
			return Instance.GetFromCache_(url);
		return null;
	}
	
	public static void TryCacheTexture(string url, Texture2D tex)
	{
		if(Instance != null)
			Instance.TryCacheTexture_(url, tex);
	}
	
	Texture2D GetFromCache_(string url)
	{		
        for (int i = 0, imax = CachedImage.Count; i < imax; ++i)
        {
            CachedImageData data = CachedImage[i];
            if (data.m_url == url)
                return data.m_img;
        }

        return null; 
	}
	
	void CollapseCache()
	{
		// After the newest-first sort, the last half is removed, e.g. 200 entries keep the 100
		// newest; with an odd count such as 5, two entries are removed.
		CachedImage.Sort(CachedImageData.Compare);
		
		int n = CachedImage.Count;
		int num = n/2;
		
		CachedImage.RemoveRange(n - num, num);		
	}
	
	void TryCacheTexture_(string url, Texture2D tex)
	{
		if (tex == null 
		    || tex.width  > MaxCacheImagePixelSize 
		    || tex.height > MaxCacheImagePixelSize)
		    return;
		
		// Trimming happens before the URL check, so replacing an existing URL on a full cache
		// still drops half the entries.
		if(CachedImage.Count >= MaxCacheImageCount)
			CollapseCache();

        for (int i = 0, imax = CachedImage.Count; i < imax; ++i)
        {
            CachedImageData data = CachedImage[i];
            if (data.m_url == url)
            {
                // Entries are structs, so the changed copy must be written back; the original
                // cache time is kept.
                data.m_img = tex;
                CachedImage[i] = data;
                return;
            }
        }
        
        CachedImageData newData = new CachedImageData();
        newData.m_url = url;
        newData.m_img = tex;
        newData.m_cacheTime = TimeWrap.realtimeSinceStartup;
        
        CachedImage.Add(newData);
	}
}
