/*
 * Sends a list of licence items as a JSON body to the API root through the shared static client
 * and returns the server's reply as text.
 */
using InventorToolsServer.Modelle;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace LicenceApiClient
{
    public partial class WebApiClient
    {

        public static async Task<string> PostLicenceRequestAsync(List<LicenceItem> request)
        {
            var response = await Client.PostAsJsonAsync(ApiRoot, request).ConfigureAwait(false);
            // The caller receives the raw body text and must interpret the server's reply itself.
            return await response.Content.ReadAsStringAsync();                                                  //Serverantwort
        }
    }
}
