/*
 * Fetches licence lists as raw response text from the AllLicenses endpoint through the shared
 * static Client, either every licence or only those of one e-mail address.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using InventorToolsServer.Modelle;
using MLOG;
using Newtonsoft.Json;

namespace LicenceApiClient
{
	public partial class WebApiClient
	{
		public async Task<string> GetAllLicenses()
		{
			HttpResponseMessage response = await  Client.GetAsync(ApiRoot+"/AllLicenses").ConfigureAwait(false);

			return await response.Content.ReadAsStringAsync();
		}

		/// <summary>
		/// The licences of one e-mail address, as the server's CSV text.
		/// </summary>
		public static async Task<string> GetAllLicenses(string email)
		{
			HttpResponseMessage response = await Client.GetAsync(ApiRoot + "/AllLicenses?email=" + Uri.EscapeDataString(email)).ConfigureAwait(false);

			return await response.Content.ReadAsStringAsync();
		}
	}
}
