using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// this is the same example in our lession.
/// please check the file and the corresponding json file in the tableexample folder.
/// </summary>
public struct SingleConfig : IGetPrimaryKey
{
    /// <summary>
    /// Used as the dictionary key, so it must be unique within one table.
    /// </summary>
    public int key;
    public string name;
    public int GetPrimaryKey()
    {
        return key;
    }
}

public class SingleConfigDB : ConfigBase<SingleConfig>
{
    public SingleConfigDB(string filename) : base(filename)
    {
    }
}


////////////////////////////////////////////////////////////////////
/// this is just a very simple example of accessing database.
/// please have a look on the table's folder.
public class MyDataClass: ITableParser<MyDataClass>
{
    public MyDataClass()
    {
    }

    public void RefreshData()
    {
    }

    public MyDataClass GetDataByID(int id)
    {
        return null;
    }
}


public class MyDataLoader
{
    public MyDataLoader()
    {
    }
    public void Func()
    {
    }
}

////////////////////////////////////////////////////////////////////

public class DataBase
{
    static Dictionary<string, System.Func<string, bool>> _loadActions = new Dictionary<string, System.Func<string, bool>>();
    #region plugin load

    /// <summary>
    /// all the data loader should invoke this method to add it's deserialization.
    /// </summary>
    /// <param name="key">the identity of the deserialization.</param>
    /// <param name="load">callback when the file is ready to return.</param>
    public static void AddLoadAction(string key, System.Func<string, bool> load)
    {
        if (_loadActions.ContainsKey(key))
        {
            Debug.LogError("the given key is existed");
        }
        else
        {
            _loadActions[key] = load;
        }
    }

    /// <summary>
    /// attention, when you call this method to reload the table file,
    /// please make sure all the data loader responses to handle it.
    /// </summary>
    /// <param name="provider"></param>
    /// <param name="loadingListener"></param>
    /// <param name="OnLoadEnd"></param>
    public static void Load(MonoBehaviour provider, System.Action<float> loadingListener, System.Action OnLoadEnd)
    {
    }
    #endregion

    /// <summary>
    /// Each DataBase instance constructs this, which registers "xxx" again; any instance after the
    /// first only logs the duplicate key.
    /// </summary>
    SingleConfigDB singleConfigDB = new SingleConfigDB("xxx");

}
