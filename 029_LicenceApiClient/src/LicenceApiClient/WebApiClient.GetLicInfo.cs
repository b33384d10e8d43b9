// ReSharper disable All

using InventorToolsServer.Modelle;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace LicenceApiClient
{
    public partial class WebApiClient
    {
        /// <summary>
        /// Builds the request URL from ApiRoot, a segment from StringLookup and relativePath, sends
        /// a GET with the shared Client, and deserializes the response body into ServerLicModel.
        /// </summary>
        public static async Task<ServerLicModel> GetLicInfo(string relativePath)
        {
            // ConfigureAwait(false) lets the rest of the method run without returning to the
            // caller's captured context.
            HttpResponseMessage response = await Client.GetAsync(ApiRoot + StringLookup.Lookup(18831) + relativePath).ConfigureAwait(false);
            return await response.Content.ReadAsAsync<ServerLicModel>();
        }
    }
}
