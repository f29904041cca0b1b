/*
 * Performs the server calls for the Dal classes. Request<T> serializes a Send object to compact
 * JSON and posts it as a form with two fields: an Action name from EnumPlus.GetValue and a Json
 * field passed through Security.EncryptString. It passes the reply through Security.DecryptString
 * and deserializes it into T; failures are logged and rethrown. Request_Get<T> and Request_Post<T>
 * instead call a URL the caller gives, flattening the send object with AsmClass.ConverDictionary
 * into a query string or form fields, and they report success or failure in a ResultData<T>
 * instead of throwing. Each call creates its own HttpClient, so calls share no state.
 */
using System;
using Common;
using Newtonsoft.Json;
using Model.Client;

namespace SEO.Dal
{
    public class HttpApiManager
    {
        public const string Top3Get = @"http://api.example/api/top3/";
        public const string Top3Post = @"http://api.example/api/Top3Record/";
        public const string TelSms = @"http://api.example/api/TelSms/";

        public T Request<T>(object send, Common.IOAction sendAction)
        {
            // Serialization runs before the try block, so an object Newtonsoft cannot serialize
            // throws straight to the caller and is not logged.
            string jsonSend = JsonConvert.SerializeObject(send, Newtonsoft.Json.Formatting.None);
            var client = new HttpClient(@"http://api.example/api/");
            // The server gets only two form fields: Action, the string EnumPlus.GetValue returns
            // for sendAction, and Json, the payload after EncryptString.
            client.PostingData.Add("Action", Common.EnumPlus.GetValue<IOAction>(sendAction));
            client.PostingData.Add("Json", Security.EncryptString(jsonSend));
            client.TimeOut = 15000;
            try
            {
                // GetString performs the post, and the reply string goes through DecryptString
                // before JsonConvert sees it, so T must match the decrypted JSON, not the raw
                // response.
                string receiveData = client.GetString();
                return JsonConvert.DeserializeObject<T>(Security.DecryptString(receiveData));
            }
            catch (Exception ex)
            {
                Common.Logs.Error(client.HttpErrorMessage, ex);
                // throw; rethrows the same exception with its stack trace, after it has been
                // logged with the client's HttpErrorMessage, so Dal callers see the original
                // error.
                throw;
            }
        }



        /// <summary>
        /// 请求服务器
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public ResultData<T> Request_Get<T>(string url,object send)
        {
            // No exception escapes this method: Status 1 means the request and the deserialization
            // both succeeded, and Status 0 means an exception occurred and its Message was
            // appended to Msg.
            var result = new ResultData<T>();
            try
            {
                var postingData = Common.AsmClass.ConverDictionary(send);
                // Each pair becomes key=value& with only the value escaped. For example, {A: "x
                // y", B: "1"} on base b gives b?A=x%20y&B=1&, trailing ampersand included; an
                // empty object leaves just b?.
                url = url + "?";
                foreach (var kp in postingData)
                {
                    // Uri.EscapeDataString throws on a null value; that lands in the catch below
                    // and yields Status 0.
                    url = url + string.Format("{0}={1}&", kp.Key, Uri.EscapeDataString(kp.Value));
                }
                var client = new HttpClient(url);
                // The Accept header is overridden so the request asks for JSON, which the next
                // lines parse.
                client.Accept = @"application/json, text/javascript, */*; q=0.01";//重写接收类型
                client.TimeOut = 15000;
                var jsonText = client.GetString();
                result.Data = JsonConvert.DeserializeObject<T>(jsonText);
                // HttpErrorMessage is appended even on success, so Msg can be non-empty while
                // Status is 1.
                result.Msg += client.HttpErrorMessage;
                result.Status = 1;
            }
            catch (Exception ex)
            {
                result.Msg += ex.Message;
                result.Status = 0;
            }
            return result;
        }

        /// <summary>
        /// 请求服务器
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public ResultData<T> Request_Post<T>(string url, object send)
        {
            var result = new ResultData<T>();
            try
            {
                // Same contract as Request_Get, but the URL is used unchanged and the flattened
                // pairs go into PostingData as form fields, added unescaped.
                var client = new HttpClient(url);
                var postingData = Common.AsmClass.ConverDictionary(send);
                foreach (var kp in postingData)
                {
                    client.PostingData.Add(kp.Key, kp.Value);
                }
                client.TimeOut = 15000;
                var jsonText = client.GetString();
                result.Data = JsonConvert.DeserializeObject<T>(jsonText);
                result.Msg += client.HttpErrorMessage;
                result.Status = 1;
            }
            catch (Exception ex)
            {
                result.Msg += ex.Message;
                result.Status = 0;
            }
            return result;
        }
    }
}
