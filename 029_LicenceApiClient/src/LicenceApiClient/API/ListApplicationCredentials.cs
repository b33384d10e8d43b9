/*
 * Application credential record. ListLicenceOptions.UpdateFromCredentials copies five of its
 * values into the options and keeps a reference to the record itself. Strings default to empty,
 * Logo to an empty array and numbers to 0, so a fresh instance has no null members.
 */
using System;
using Newtonsoft.Json;
using LicenceApiClient;
namespace LicenceApiClient.API{
public class ListApplicationCredentials
{
    
    public int Id { get; set; }

    public string AppGuid { get; set; } = String.Empty;

    public string AppSecret { get; set; } = String.Empty;

    public string CompanyName { get; set; } = String.Empty;
    
    public string email { get; set; } = String.Empty;

    public string DaysToGraceLicence { get; set; } = String.Empty;

    public string HideClientTimeOut { get; set; } = String.Empty;

    /// <summary>
    /// Copied unchanged into ListLicenceOptions.IgnoreLicenceTurnBackTime.
    /// </summary>
    public bool IgnoreLicenceTurnBackTime { get; set; } = false;

    public string LicensedApp { get; set; } = String.Empty;

    public string LicensedAppGuid { get; set; } = String.Empty;

    public bool OnlyTestSetup { get; set; } = false;

    public bool RestrictNumberOfInstalls { get; set; } = false;

    /// <summary>
    /// Becomes ListLicenceOptions.RetryLabel, replacing its "retry" default even when empty.
    /// </summary>
    public string RetryServerLabel { get; set; } = String.Empty;

    public string ServerHash { get; set; } = String.Empty;

    public string Tag { get; set; } = String.Empty;

    public string TaggedData { get; set; } = String.Empty;

    public string appVersion { get; set; } = String.Empty;

    public string configLetter { get; set; } = String.Empty;

    public string deAppData { get; set; } = String.Empty;

    public string DeApp { get; set; } = String.Empty;

    /// <summary>
    /// DemoGraceLife and GraceLife become DemoExtraGraceDays and NumberOfGraceDays in
    /// ListLicenceOptions.
    /// </summary>
    public int DemoGraceLife { get; set; }

    public int GraceLife { get; set; }

    public string LicenceFileGuid { get; set; } = String.Empty;

    public string licenceFileName { get;  set; } = String.Empty;

    public string LicenceNameSubset { get; set; } = String.Empty;

    public string LicensedAppInfo { get; set; } = String.Empty;

    public string LicenseFile { get; set; } = String.Empty;
    
    public byte[] Logo { get; set; } = { };

    public int NumberAllowedInstalls { get; set; }

    public string ServerConfigCode { get; set; } = String.Empty;

    public string DeAppDefault { get; set; } = String.Empty;

}
}
