/*
 * Fetches traffic-ranking figures for a root URL. It puts the URL into one of three request
 * templates and returns the raw response body as a string. Any failure is caught and returned as
 * the LoadError resource text instead of an exception.
 */
using System;

using Common;
namespace BLL
{
    public class Alexa
    {
        /// <summary>
        /// Callers can only tell a failure from a real answer by comparing the result with
        /// Resources.LoadError. AlexaIP and AlexaPV behave the same way.
        /// </summary>
        public static string Alexa3month(string rooturl)
        {
            try
            {
                string url = string.Format(Resources.AlexaUrlTemplate, rooturl);
                HttpClient client = new HttpClient(url);
                return client.GetString();
            }
            catch (Exception ex)
            {
                return Resources.LoadError;
            }
        }

        public static string AlexaIP(string rooturl)
        {
            try
            {
                string url = string.Format(Resources.AlexaIPTemplate, rooturl);
                HttpClient client = new HttpClient(url);
                return client.GetString();
            }
            catch (Exception ex)
            {
                return Resources.LoadError;
            }
        }

        public static string AlexaPV(string rooturl)
        {
            try
            {
                string url = string.Format(Resources.AlexaPVTemplate, rooturl);
                HttpClient client = new HttpClient(url);
                return client.GetString();
            }
            catch (Exception ex)
            {
                return Resources.LoadError;
            }
        }
    }
}
