/*
 * Declares the qualification row and a table that indexes rows by ID into quaDic before releasing
 * quaList. QuaStrForQuaType builds display text from language lookups only, without reading the
 * table. A caller needs TableManager.LangTable loaded before asking for that text.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class QualificationsConfig
{
    public Int32 ID;
    public Int32 Name;
    public String Icon;
    public Int32 Star;
    public Int32 QuaType;
    public Int32 QuaBase;
    public Int32 QuaGrowUp;
}
public class QualificationsTabel 
{
    public List<QualificationsConfig> quaList = new List<QualificationsConfig>();
    public Dictionary<int, QualificationsConfig> quaDic = new Dictionary<int,QualificationsConfig>();
	
    public QualificationsTabel()
    {
        
    }
	
	public void RefreshData()
	{
        for (int i = 0; i < quaList.Count; i++)
		{
            // A duplicate ID keeps the first row and logs the later one.
            if (this.quaDic.ContainsKey(this.quaList[i].ID))
		    {
			     Debug.LogError("Langkey has duplicates : " + this.quaList[i].ID);
                 continue;
		    }
            this.quaDic.Add(this.quaList[i].ID, this.quaList[i]);
		}
		
        this.quaList.Clear();
        // quaList is null after this, so RefreshData must not be called twice.
        this.quaList = null;
	}
	
	/// <summary>
	/// Treats quaType directly as a language key and appends a space plus the text for language key
	/// 47; if those keys gave "A" and "B", the result would be "A B".
	/// </summary>
	public string QuaStrForQuaType(int quaType)
	{
		string str = TableManager.LangTable.GetLang(quaType);
		return str + " " + TableManager.LangTable.GetLang(47);
	}
} 
