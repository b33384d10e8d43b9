/*
 * Wraps two license endpoints on the shared Client and ApiRoot: one fetches a license's raw JSON
 * text by key, the other sends a DELETE request to the update endpoint.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LicenceApiClient
{
    public partial class WebApiClient {
		public async Task<String> GetLicenseJSONByIDAsync(string licenseKey)
		{
			using (var response = await Client.GetAsync(ApiRoot + "getlicensebyid/" + licenseKey).ConfigureAwait(false))
			{
				if (response.IsSuccessStatusCode)
				{
					return await response.Content.ReadAsStringAsync();
				}
				else
				{
					// Any non-success status yields null rather than an exception, so callers must
					// check for null.
					return null;
				}
			}
		}

		public async Task<bool> UpdateLicenseJSONAsync(string licenseKey)
		{
			HttpResponseMessage response = await Client.DeleteAsync(ApiRoot + "updatelicense/" + licenseKey).ConfigureAwait(false);
			// Only the status outcome is reported; the response body is ignored.
			return response.IsSuccessStatusCode;
		}
	}

}
