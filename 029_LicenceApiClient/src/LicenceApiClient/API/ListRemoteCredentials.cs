using System;
using Newtonsoft.Json;
using LicenceApiClient;
namespace LicenceApiClient.API{
/// <summary>
/// This class is useed to hold remote credentials
/// </summary>
public class ListRemoteCredentials
{
    
	/// <summary>
	/// The ORG ApiKey
	/// </summary>
    public string accountKey { get; set; } = String.Empty;

	/// <summary>
	/// The client GUID
	/// </summary>
    public string appGuid { get; set; } = String.Empty;

	/// <summary>
	/// The client version in Major.Minor format
	/// </summary>
    public string appVersion { get; set; } = String.Empty;

    /// <summary>
    /// Server-side settings that mirror the same-named fields of ListApplicationCredentials. None
    /// are copied between the two classes here.
    /// </summary>
    public string configLetter { get; set; } = String.Empty;

    public string deAccountData { get; set; } = String.Empty;

    public string DeApp { get; set; } = String.Empty;

    public int DemoGraceLife { get; set; }
	///<summary>
	///Maximum empty hours on a license
	///</summary>
    public int GraceLife { get; set; }
	///<summary>
	///This is the signiture from the server. This is a randomly generated string. This is not used as a GUID on the server, but as a key.
	///</summary>
    public string LicenceFileGuid { get; set; } = String.Empty;

    /// <summary>
    /// Alongside LicenceFileGuid, which the summary above describes as the server signature and
    /// key, not as a GUID.
    /// </summary>
    public string licenceFileName { get; set; } = String.Empty;

    public string LicenceNameSubset { get; set; } = String.Empty;

    public string LicensedAppInfo { get; set; } = String.Empty;

    public string LicensedAppGuid { get; set; } = String.Empty;

    public string LicenseFile { get; set; } = String.Empty;
    
    public byte[] Logo { get; set; } = { };

    public int NumberAllowedInstalls { get; set; }

    public string ServerConfigCode { get; set; } = String.Empty;

    public string DeAppDefault { get; set; } = String.Empty;

}
}
