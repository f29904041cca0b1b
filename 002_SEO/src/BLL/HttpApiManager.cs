/*
 * The BLL's calls to the program's own web API (webapi.example/api/): the page weights and the
 * server-assisted rank. A call that fails or can't be read gives null, which the callers check.
 */
using System;
using System.Text;
using Common;
using Newtonsoft.Json;

namespace BLL
{
    internal class HttpApiManager
    {
        public const string ApiUrl = "http://webapi.example/api/";

        /// <summary>Posts url to the action; with encrypt, url and the reply are Security-encrypted.</summary>
        public T HttpApiRequest<T>(string action, string url, bool encrypt) where T : class
        {
            HttpClient client = new HttpClient(ApiUrl + action);
            client.PostingData.Add("url", encrypt ? Security.EncryptString(url) : url);
            client.TimeOut = 15000;
            try
            {
                string data = client.GetString();
                return JsonConvert.DeserializeObject<T>(encrypt ? Security.DecryptString(data) : data);
            }
            catch (Exception ex)
            {
                Logs.Error(action + " " + client.HttpErrorMessage, ex);
                return null;
            }
        }

        /// <summary>Reads the plain JSON that a GET of the relative address answers.</summary>
        public T Request<T>(string relUrl) where T : class
        {
            HttpClient client = new HttpClient(ApiUrl + relUrl);
            client.TimeOut = 15000;
            try
            {
                return JsonConvert.DeserializeObject<T>(client.GetString());
            }
            catch (Exception ex)
            {
                Logs.Error(relUrl + " " + client.HttpErrorMessage, ex);
                return null;
            }
        }
    }
}
