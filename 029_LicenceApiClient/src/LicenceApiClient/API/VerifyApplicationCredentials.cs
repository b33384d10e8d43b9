/*
 * Smaller credential record whose ten members repeat the names, types and defaults of
 * ListApplicationCredentials without its remaining fields.
 */
using System;
using Newtonsoft.Json;
using LicenceApiClient;
namespace LicenceApiClient.API{
public class VerifyApplicationCredentials
{
    
    public int Id { get; set; }

    public string AppGuid { get; set; } = String.Empty;

    public string AppSecret { get; set; } = String.Empty;

    public string email { get; set; } = String.Empty;

    public string CompanyName { get; set; } = String.Empty;

    public bool OnlyTestSetup { get; set; } = false;

    public string ServerHash { get; set; } = String.Empty;

    public string Tag { get; set; } = String.Empty;

    public string TaggedData { get; set; } = String.Empty;

    public string appVersion { get; set; } = String.Empty;
}
}
