using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http.Formatting;

namespace LicenceApiClient
{
    public partial class WebApiClient
    {

        /// <summary>
        /// Reaches the local service's test endpoint and returns its body text.
        /// </summary>
        public static async Task<string> Ping()
        {
            string Output = "default";
            using (var httpClient = new HttpClient())
            {
                // GetStringAsync throws on a non-success status, so "default" is never returned.
                Output =  await httpClient.GetStringAsync("http://localhost:7167/Test/");
            }
            return Output;
        }

        public static async Task<string> CheckLicence(LicenceRequest licenceRequest)
        {
            string Output = "";
            using (var httpClient = new HttpClient())
            {
                // PostAsJsonAsync serialises the request as JSON; a failed connection throws
                // rather than returning a status. The callers wait on the UI thread, so the
                // continuations must not resume there (ConfigureAwait(false)).
                using (var res = await httpClient.PostAsJsonAsync<LicenceRequest>("http://localhost:7167/api/Validate/", licenceRequest).ConfigureAwait(false))
                {
                    // Only 200 counts as an answer; any other status, including other 2xx codes,
                    // yields null.
                    if(res.StatusCode == HttpStatusCode.OK)
                    { 
                        var ret = await res.Content.ReadAsStringAsync().ConfigureAwait(false);
                        Output = ret.ToString();
                    }
                    else
                    {
                        // bad request from server,
                        Output = null;
                    }
                }
            }
            return Output;
        }

    }
}
