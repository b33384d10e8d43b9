/*
 * Fetches text from a URL with an HTTP GET and returns the response body as a string, using a
 * shared static HttpClient that each call replaces.
 */
using MLOG;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Threading.Tasks;


namespace LicenceApiClient
{
    public partial class WebApiClient
    {

        #region Version
        public static HttpClient Client = new HttpClient();
        public static async Task<string> GetLastVersion(string path)
        {
            // Each call assigns a new client to the shared static field before the request.
            Client = new HttpClient();
            HttpResponseMessage response = await Client.GetAsync(path);
            // The body is returned as read, whatever the response status code.
            var res = await response.Content.ReadAsStringAsync();
            return res;
        }

        #endregion
    }
}
