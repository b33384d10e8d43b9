/*
 * Sends an HTTP GET for a subscriber's licences through the shared client and returns the raw
 * response body as a string.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using MLOG;

namespace LicenceApiClient
{
    public partial class WebApiClient
    {
        public static async Task<string> CallServiceAsync(string endpoint)
        {
            // Only opening braces are percent-encoded; the rest of the value enters the query
            // string unchanged.
            endpoint = endpoint.Replace("{", "%7B");
            HttpResponseMessage response = await Client.GetAsync(ApiRoot + "/api/Licences?SubscriberId=" + endpoint).ConfigureAwait(false);
            return await response.Content.ReadAsStringAsync();

        }


    }
}
