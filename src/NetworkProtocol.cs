/*
 * Sends asynchronous HTTP POST requests and turns each reply into a RequestBackDelegate call. The
 * delegate travels as the request state and is cast back in CallViaIAsyncResultCallback, which
 * reports success only when the reply's code is 0.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 联网协议
/// </summary>
public class NetworkProtocol
{
    public delegate void RequestBackDelegate(string urlStr, bool success, JsonData jsonObj, Exception ex);

    public static void HttpPostRequestData(string url, Dictionary<object, object> parameterDic, RequestBackDelegate requestBack)
    {
        HttpSendingHelper.AsyncSendHttpRequest(url, parameterDic, CallViaIAsyncResultCallback, requestBack);
    }

    public static void HttpPostRequestDataWithLogin(string url, Dictionary<object, object> parameterDic, RequestBackDelegate requestBack)
    {
        // This changes the caller's dictionary, and Add throws ArgumentException if it already
        // contains a userid or usertoken key.
        parameterDic.Add("userid",ClientNet.userid);
        parameterDic.Add("usertoken",ClientNet.usertoken);
        HttpSendingHelper.AsyncSendHttpRequest(url, parameterDic, CallViaIAsyncResultCallback, requestBack);
    }
    
    public static void CallViaIAsyncResultCallback(string str, Hashtable result, Exception ex, object state)
    {
        RequestBackDelegate fn = (RequestBackDelegate)state;
        if (ex == null)
        {
            // When there is no transport error but the reply has no code entry, neither branch
            // runs and the delegate is not invoked.
            if (result["code"] != null)
            {
                string code = result["code"].ToString();
                // A non-numeric code makes int.Parse throw here. A code of 3, for example, leads
                // to a failure callback whose exception message is "code =3".
                int code_value = int.Parse(code);
                if (code_value == 0)
                {
                    if (result["data"] != null)
                    {
                        // Objects and arrays are converted into JsonData; other values are wrapped
                        // as their string form.
                        object data = result["data"];
                        JsonData jd = (data is IDictionary || data is IList) ? JsonMapper.ToObject(JsonMapper.ToJson(data)) : (JsonData)data.ToString();
                        fn(str, true, jd, null);
                    }
                    else
                    {
                        fn(str, true, null, null);
                    }
                }
                else
                {
                    Exception e = new Exception("code =" + result["code"].ToString());
                    fn(str, false, null, e);
                }
            }
        }
        else
        {
            fn(str, false, null, ex);
        }
    }
}
