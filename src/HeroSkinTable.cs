/*
 * Holds hero skin rows in a list only, with no lookup or refresh step.
 */
using System.Collections.Generic;
using UnityEngine;
public class HeroSkinTable {
	
	public List<HeroSkinConfig> skinList = new List<HeroSkinConfig>();
	public HeroSkinTable(){}
}
