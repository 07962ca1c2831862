using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using LitJson;

/// <summary>
/// Sends an HTTP POST with the parameters as form fields and hands the reply, read as a JSON object
/// (top-level keys into a Hashtable), to the callback: callback(url, result, exception, state).
/// </summary>
public static class HttpSendingHelper
{
    static readonly HttpClient s_client = new HttpClient();

    public static async void AsyncSendHttpRequest(string url, Dictionary<object, object> parameterDic, Action<string, Hashtable, Exception, object> callback, object state)
    {
        Hashtable result = null;
        Exception error = null;
        try
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            if (parameterDic != null)
                foreach (KeyValuePair<object, object> kv in parameterDic)
                    fields.Add(new KeyValuePair<string, string>(kv.Key.ToString(), kv.Value == null ? "" : kv.Value.ToString()));
            HttpResponseMessage response = await s_client.PostAsync(url, new FormUrlEncodedContent(fields));
            response.EnsureSuccessStatusCode();
            JsonData json = JsonMapper.ToObject(await response.Content.ReadAsStringAsync());
            result = new Hashtable();
            foreach (string key in json.Keys)
                result[key] = json[key] == null ? null : (json[key].IsString ? (object)(string)json[key] : json[key].IsObject || json[key].IsArray ? (object)json[key] : json[key].ToJson());
        }
        catch (Exception ex)
        {
            error = ex;
        }
        callback(url, result, error, state);
    }
}
