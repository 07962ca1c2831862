    /*
     * Defines one university config row and a table that indexes the deserialized rows by ID.
     * RefreshData adds each row to dic, logging and skipping any later row whose ID is already
     * present; universityList is kept afterwards.
     */
    using UnityEngine;
    using System.Collections.Generic;

	
public class UniversityConfig {
		public  int ID ;	
		public  int QuaId ;	
		public  int Des ;	
		public  int Consume ;	
		public  int NextId ;	
}

public class UniversityTable {

		public  	List<UniversityConfig> universityList = new List<UniversityConfig>();
		public  	Dictionary<int ,UniversityConfig> dic = new Dictionary<int,UniversityConfig>();

	    public void RefreshData()
	    {
		for (int i = 0; i < universityList.Count; i++)
	    {
	        if (dic.ContainsKey(universityList[i].ID))
	        {
	            Debug.LogError("Langkey has duplicates : " + universityList[i].ID);
	            continue;
	        }

	        dic.Add(universityList[i].ID, universityList[i]);

	    }
	}

	}
