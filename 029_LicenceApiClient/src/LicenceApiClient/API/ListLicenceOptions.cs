/*
 * Options whose grace, retry, install-limit and turn-back settings can be refreshed from an
 * application credential record via UpdateFromCredentials.
 */
using System;
using Newtonsoft.Json;
using LicenceApiClient;
namespace LicenceApiClient.API{
/// <summary>
/// This class is used to enable using the license manager with offline capability or as a timed out trial program
/// </summary>

public class ListLicenceOptions
{
	/// <summary>
	/// RetryCount starts at 3 and RetryLabel at "retry"; only RetryLabel is replaced by
	/// UpdateFromCredentials.
	/// </summary>
	public int RetryCount { get; set; } = 3;

	public string RetryLabel { get; set; } = "retry";

	public string RetryUrl { get; set; } = String.Empty;

	public bool ForceToRetry { get; set; } = false;

	public ListLicenceOptions()
	{
	}

	public bool AllowGrace { get; set; } = false;

	public DateTime GraceToDate { get; set; } = DateTime.MinValue;

	public bool IgnoreLicenceTurnBackTime { get; set; } = false;
	
	public bool LicenseToDateTime { get; set; } = false;

	public bool RestrictNumberOfInstalls { get; set; } = false;

	public int NumberOfGraceDays { get; set; } = 0;

	public int DemoExtraGraceDays { get; set; } = 0;

	public ListApplicationCredentials ApplicationCredentials { get; set; } = new ListApplicationCredentials();

	/// <summary>
	/// A null argument changes nothing. Otherwise five settings are overwritten from creds, even
	/// with empty or zero values, and ApplicationCredentials is set to that same instance, so later
	/// edits to creds show through it.
	/// </summary>
	public void UpdateFromCredentials(ListApplicationCredentials creds)
	{
		if (creds != null)
		{
			this.DemoExtraGraceDays = creds.DemoGraceLife;
			this.RetryLabel = creds.RetryServerLabel;
			this.NumberOfGraceDays = creds.GraceLife;
			this.IgnoreLicenceTurnBackTime = creds.IgnoreLicenceTurnBackTime;
			this.RestrictNumberOfInstalls = creds.RestrictNumberOfInstalls;
			this.ApplicationCredentials = creds;
		}
	}
}
}
