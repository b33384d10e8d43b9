/*
 * Sets up the static Client with a base address built from looked-up strings and with default
 * headers that ask for JSON and carry a fixed header, then stores the API root. Initialize builds
 * the client only while its BaseAddress is null, so later calls only replace ApiRoot. The
 * certificate callback accepts a server certificate only when no SSL policy errors were reported.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using MLOG;

namespace LicenceApiClient
{
    public partial class WebApiClient
    {
        /// <summary>
        /// Overwritten on every Initialize call, even when the client is already built.
        /// </summary>
        public static string ApiRoot;

        public static void Initialize(string apiRoot)
        {
            string sBasicAuthKey = "LicenceWebApi" + ":";
            string suffix = StringLookup.Lookup(19197);
            if (Client.BaseAddress == null)
            {
                // The separator lookup and the suffix are added only when the suffix is not empty.
                string host = StringLookup.Lookup(19187) + sBasicAuthKey + (suffix == "" ? "" : StringLookup.Lookup(19174) + suffix);
                host = host.Replace(StringLookup.Lookup(19938), StringLookup.Lookup(19487));
                host = host.Replace(StringLookup.Lookup(19457), StringLookup.Lookup(19174));
                host = host.Replace(StringLookup.Lookup(19481), StringLookup.Lookup(19482));
                Client = new HttpClient(new HttpClientHandler());
                // If the built string is not an absolute URI, BaseAddress stays null, so the next
                // Initialize call builds a new client.
                Client.BaseAddress = Uri.TryCreate(host, UriKind.Absolute, out Uri baseAddress) ? baseAddress : null;
                
                Client.DefaultRequestHeaders.Accept.Clear();
                Client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                Client.DefaultRequestHeaders.Add("LicenceWebApi", sBasicAuthKey);
            }
            WebApiClient.ApiRoot = apiRoot;
        }

        static bool ValidateServerCertificate(HttpRequestMessage message, 
            System.Security.Cryptography.X509Certificates.X509Certificate2 cert, 
            System.Security.Cryptography.X509Certificates.X509Chain chain, 
            System.Net.Security.SslPolicyErrors errors)
        {
            return errors == System.Net.Security.SslPolicyErrors.None;
        }


    }
}
