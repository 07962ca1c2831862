/*
 * Declares the prison config row and a table that indexes those rows by ID. RefreshData moves the
 * rows from prisonList into prisonDic and then nulls the list, so all later lookups must use
 * prisonDic.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PrisonConfig
{
    public Int32 ID;
    public Int32 Name;
    public String Picture;
    public String HeadIcon;
    public Int32 Value;
    public Int32 Cost;
    public Int32 DropId;
    public Int32 RandomMin;
    public Int32 RandomMax;
    public Int32 Txt1;
    public Int32 Txt2;
    public Int32 Txt3;
    public Int32 Txt4;
}
public class PrisonTable 
{
    public List<PrisonConfig> prisonList = new List<PrisonConfig>();
	public Dictionary<int,PrisonConfig> prisonDic = new Dictionary<int, PrisonConfig> ();
    public PrisonTable()
    {
        
    }

	public void RefreshData()
	{
        for (int i = 0; i < prisonList.Count; i++)
		{
            // A duplicate ID keeps the earlier row, and the later one is logged and ignored.
            if (this.prisonDic.ContainsKey(this.prisonList[i].ID))
		    {
			     Debug.LogError("Langkey has duplicates : " + this.prisonList[i].ID);
                 continue;
		    }
            this.prisonDic.Add(this.prisonList[i].ID, this.prisonList[i]);
		}

        this.prisonList.Clear();
        // RefreshData can run only once, because a second call dereferences the null prisonList.
        this.prisonList = null;
	}
}
