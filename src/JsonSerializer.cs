/*
 * Reads a JSON array into a typed list and writes objects back as JSON, both through LitJson.
 */
using System.Collections.Generic;
using LitJson;

public class JsonSerializer : Serializer
{
    public List<T> Deserialize<T>(string content)
    {
        return JsonMapper.ToObject<List<T>>(content);
    }

    public string Serialize(object entity)
    {
        return JsonMapper.ToJson(entity);
    }
}
