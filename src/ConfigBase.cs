/*
 * Holds one table of records keyed by an integer primary key. The constructor registers
 * OnDeserializeReady with DataBase under the file name. When that callback receives the file text,
 * it deserializes it into _cache through the chosen Serializer and then indexes every record into
 * _dict, which GetDataByID reads from.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
public abstract class ConfigBase<T> where T : IGetPrimaryKey
{
    protected static Serializer DefaultSerialization = new JsonSerializer();

    string _filename;
    protected Serializer _serializer;
    protected List<T> _cache;
    protected Dictionary<int, T> _dict;

    public ConfigBase(string filename)
    {
        _dict = new Dictionary<int, T>();
        _filename = filename;
        _serializer = DefaultSerialization;
        // Registration is keyed by file name; if two configs share a name, DataBase logs an error
        // and keeps the first callback.
        DataBase.AddLoadAction(filename, OnDeserializeReady);
    }

    public void SetSerializer(Serializer serializer)
    {
        _serializer = serializer;
    }

    public string GetFileName()
    {
        return _filename;
    }

    public List<T> GetEntireCache()
    {
        return _cache;
    }

    public T GetDataByID(int id)
    {
        T entity = default(T);
        if (_dict.TryGetValue(id, out entity))
        {
            return entity;
        }

        // A missing key logs an error and returns default(T), which is null for class records and
        // a zeroed struct for struct records.
        Debug.LogError("the given key not exist in " + _filename);
        return default(T);
    }

    protected virtual void RemapData()
    {
        foreach(var item in _cache)
        {
            _dict.Add(item.GetPrimaryKey(), item);
        }
    }

    /// <summary>
    /// deserialize the text content and remap the id
    /// </summary>
    /// <param name="content"></param>
    /// <returns></returns>
    public virtual bool OnDeserializeReady(string content)
    {
        if (Deserialize(content) != null)
        {
            RemapData();
            return true;
        }

        Debug.LogError("deserialize failed");
        return false;
    }

    protected virtual List<T> Deserialize(string content)
    {
        _cache = _serializer.Deserialize<T>(content);
        return _cache;
    }
}
