/*
 * Posts a licence request as JSON through the shared client and returns the unescaped response
 * body, a looked-up default string, or the exception text.
 */
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace LicenceApiClient;

public partial class WebApiClient
{
    public static async Task<string?> RunLicenceRequest(LicenceRequest req)
    {
        // Stays the result when the response status is not a success.
        string? resultjson = StringLookup.Lookup(18837);
        try
        {
            HttpResponseMessage response =
                await Client.PostAsJsonAsync(ApiRoot, req).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                string str = await response.Content.ReadAsStringAsync();
                resultjson = Regex.Unescape(str);
            }
        }
        catch (Exception err)
        {
            // Failures are returned as text rather than thrown, so callers get a string in every
            // case.
            resultjson = err.ToString();
        }
        return resultjson;
    }
}
