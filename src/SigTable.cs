/*
 * Declares the sign-in row, with two item ID and count pairs, and a table that indexes rows by ID
 * into signinDic. RefreshData then releases signinList.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SigninConfig
{
    public Int32 ID;
    public Int32 ItemId1;
    public Int32 Number1;
    public Int32 ItemId2;
    public Int32 Number2;
}
public class SigninTable 
{
    public List<SigninConfig> signinList = new List<SigninConfig>();
    public Dictionary<int,SigninConfig> signinDic = new Dictionary<int,SigninConfig>();

    public SigninTable()
    {
        
    }

    public void RefreshData()
    {
        for (int i = 0; i < signinList.Count; i++)
		{
            // Duplicates keep the first row and are logged.
            if (this.signinDic.ContainsKey(this.signinList[i].ID))
		    {
			     Debug.LogError("Langkey has duplicates : " + this.signinList[i].ID);
                 continue;
		    }
            this.signinDic.Add(this.signinList[i].ID, this.signinList[i]);
		}

        this.signinList.Clear();
        // A second RefreshData call would throw on the null signinList.
        this.signinList = null;
    }
}
