/*
 * Query parameter names under which TestApiSetupAsync sends the API hash and the email hash.
 */
using LicenceApiClient;
namespace LicenceApiClient.API;
public static class Cmd
{
	public static string hashname = "signiture";
	public static string hashemailname = "signature";
}
