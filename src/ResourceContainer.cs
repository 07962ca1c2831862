/*
 * Holds inspector-assigned resources, either flat or grouped into named lists. GetNamedResources
 * returns the first list whose name matches, or null when there is no match or no lists.
 */
using UnityEngine;
using System;

public class ResourceContainer : MonoBehaviour {
	
	[Serializable]
	public struct NamedResource {		
		public string name;
		public UnityEngine.Object resource;
	}
	
	[Serializable]
	public struct NamedResourceList {
		public string name;
		public NamedResource[] resources;
	}
	
	public NamedResource[] GetNamedResources(string name)
	{
		if(m_namedResources != null)
		{
			for(int i = 0; i<m_namedResources.Length; ++i)
			{
				NamedResourceList nl = m_namedResources[i];
				if(nl.name == name)
					return nl.resources;
			}
		}		
		return null;
	}
	
	public UnityEngine.Object[] m_resources;	
	public NamedResourceList[] m_namedResources;
}
