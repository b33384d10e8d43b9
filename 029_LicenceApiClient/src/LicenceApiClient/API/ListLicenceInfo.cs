/*
 * Bundles credentials, a LicenceRequest, licence options and remote credentials with override
 * strings, a user code and a logo. Each nested object is created up front, and strings and the
 * logo start empty, so a new instance has no null members.
 */
using System;
using Newtonsoft.Json;
using LicenceApiClient;
namespace LicenceApiClient.API{
/// <summary>
/// Contains licence entries on the client subscriptions.
/// </summary>
public class ListLicenceInfo
{

    public ListLicenceInfo()
    {
    }

    public ListCredentials ListCredentials { get; set; } = new ListCredentials();

    public string DeviceIdOverride { get; set; } = String.Empty;

    public bool DontTestForMac { get; set; } = false;

    public LicenceRequest LicenceRequest { get; set; } = new LicenceRequest();

    public ListLicenceOptions ListLicenceOptions { get; set; } = new ListLicenceOptions();

    public ListRemoteCredentials ListRemoteCredentials { get; set; } = new ListRemoteCredentials();

    public string SourceAppGuidOverride { get; set; } = String.Empty;

    public string userCode { get; set; } = String.Empty;

    public byte[] userLogo { get; set; } = { };
}
}
