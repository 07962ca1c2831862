/*
 * Declares the palace config row and a table that keeps rows only in a list, with no ID index.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PalaceConfig
{
    public Int32 ID;
    public String Picture;
    public Int32 TitleId;
}
public class PalaceTable 
{
    public List<PalaceConfig> upList = new List<PalaceConfig>();
    
    public PalaceTable()
    {
        
    }
}
