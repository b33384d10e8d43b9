using System.Net.Http.Json;
using System.Text.Json;
using InventorToolsServer.Modelle;
using MLOG;
using Newtonsoft.Json;

namespace LicenceApiClient
{
	public partial class WebApiClient
	{
		/// <summary>
		/// Returns the response body as text without checking the status code, so error pages come
		/// back too.
		/// </summary>
		public async Task<string> GetAllLicenses()
		{
			// ApiRoot is joined by plain concatenation; it must not end with a slash.
			HttpResponseMessage response = await  Client.GetAsync(ApiRoot+"/AllLicenses").ConfigureAwait(false);

			return await response.Content.ReadAsStringAsync();
		}
	}
}
