/*
 * Fetches a licence list from a local web service, stores the first entry to a file and the
 * registry, and returns it; every failure yields null rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using InventorToolsServer.Modelle;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace LicenceApiClient
{
    public partial class WebApiClient
    {
        public static async Task<ServerLicModel> GetServerLic(string filename)
        {
            ServerLicModel lic = new ServerLicModel();
            string url = "ServerLic/filename/Addinver";
            // The client is disposed when the method returns, so it serves this single request.
            using (var client = new HttpClient { BaseAddress = new Uri("http://localhost:5000/") })
            {
                try
                {
                    client.DefaultRequestHeaders.Accept.Add(
                        new MediaTypeWithQualityHeaderValue("text/html"));
                    HttpResponseMessage response = await client.GetAsync(url); ;
                    if (response.IsSuccessStatusCode)
                    {
                        var userJsonString = await response.Content.ReadAsStringAsync();
                       
                        // The body is parsed as a JSON array of licences, and only its first
                        // element is used.
                        var user = JsonConvert.DeserializeObject<List<ServerLicModel>>(userJsonString); //deserializing JSON to the C# object

                        // An empty array passes this check, but indexing it then throws, and the
                        // catch turns that into null.
                        if (user != null)
                        {
                            Console.WriteLine("Licence delivered sucessfully");
                            // The file is written before the registry, so a registry failure still
                            // leaves the file in place.
                            user[0].ToFile(filename);
                            user[0].WriteToRegistry();
                            return user[0];
                        }
                        return null;
                    }
                    else
                    {
                        // Any non-success status code takes this branch.
                        Console.WriteLine("Internal server Error");
                        return null;
                    }

                }
                catch(Exception ex)
                {
                    Console.WriteLine(@"Exception: " + ex.Message);
                    return null;
                }
               
            }
        }
    }
}
