/*
 * Issues a GET to ApiRoot joined with the given path and returns the response body as a string.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace LicenceApiClient
{
    public partial class WebApiClient
    {
        public static async Task<string> SendToWebAPI(string strUrl, bool useTestUrl)
        {
            strUrl = ApiRoot + "/" + strUrl;

            var response = await Client.GetAsync(strUrl).ConfigureAwait(false);
            // The body is returned for any status code, error responses included.
            var message = await response.Content.ReadAsStringAsync();

            return message;
        }
    }
}
