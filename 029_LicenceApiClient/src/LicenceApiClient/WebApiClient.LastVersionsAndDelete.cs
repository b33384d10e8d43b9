/*
 * Two static helpers each create a new HttpClient, POST to a path under the shared
 * frmLicenseRequest.apiAddress, and read the body only on a success status. One returns that text
 * as is; the other reduces it to whether it equals "ok".
 */
using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Security;

namespace LicenceApiClient
{
    public partial class WebApiClient
    {
        public static async Task<string> GetLastVersions()
        {
            string result = "";
            using (var client = new HttpClient())
            {
                string apiAddress = frmLicenseRequest.apiAddress;

                string url = $"{apiAddress}/getLastVersions";

                // The body is fixed placeholder text; only the POST to this path matters.
                HttpResponseMessage response = await client.PostAsync(url, new StringContent("dummy"));

                if (response.IsSuccessStatusCode)
                {
                    result = await response.Content.ReadAsStringAsync();
                }
            }
            // A non-success status also returns the empty string.
            return result;
        }


        public static async Task<bool> DeleteLicenceItem(string licenseID)
        {
            string result = "";

            using (var client = new HttpClient())
            {
                string apiAddress = frmLicenseRequest.apiAddress;

                string url = $"{apiAddress}/deleteLicence";

                var req = new DeleteLicenceRequest()
                {
                    lizenzCode = licenseID
                };

                // The request object is sent as JSON.
                HttpResponseMessage response = await client.PostAsJsonAsync(url, req);

                if (response.IsSuccessStatusCode)
                {
                    result = await response.Content.ReadAsStringAsync();
                }
            }

            // The match is exact and case-sensitive, so "OK", a JSON-quoted "ok" or any failed
            // status gives false.
            return (result == "ok");
        }
    }
}
