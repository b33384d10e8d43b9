using System.Net.Http;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using InventorToolsServer.Modelle;
using Newtonsoft.Json;
using System.Security.Cryptography;



namespace LicenceApiClient
{
    /// <summary>
    /// Diese Klasse kapselt die Kommunikation mit der Lizenz-API und ermöglicht das einfache Senden und Empfangen von Lizenzdaten via HTTP.
    /// </summary>
    /// <remarks>Die Methoden dieser Klasse verwenden asynchrones Programmieren, um eine effiziente Ausführung bei Netzwerkoperationen zu gewährleisten. Bei der Verwendung wird empfohlen, die Klasse in einem geeigneten asynchronen Kontext zu nutzen, um die volle Leistungsfähigkeit der API zu erreichen.</remarks>
    public partial class WebApiClient
    {


        /// <summary>
        /// Sends a request to the server to retrieve is there a licence issue.
        /// </summary>
        /// <returns></returns>
        public static async Task<string> PostServerLic(ServerLicModel serverLicModel)
        {
            try
            {
                using var client = new HttpClient();

                // Hinweis: Ist der Server nicht erreichbar wird ein Fehler geworfen:
#if DEBUG
                string BaseUrl = "https://localhost:7038/"; 
#else
            string BaseUrl = "http://licence-server.example:6067/";
#endif





                var response = await client.PostAsJsonAsync(BaseUrl + "ServerLicences/CheckServerLic", serverLicModel);

                string jsonString = await response.Content.ReadAsStringAsync();
                string responseData = JsonConvert.DeserializeObject<string>(jsonString);

                if (response.IsSuccessStatusCode)
                {
                    return responseData;
                }
                else
                {

                    return responseData;
                }
            }
            catch (Exception ex)
            {

                return "Estimated Licence Leakage";
            }
        }


        /// <summary>
        /// posts the licenceItems List
        /// </summary>
        /// <param name="licenceItems"></param>
        /// <returns></returns>
        public static async Task<string> PostLicenceItems(List<LicenceItem> licenceItems)
        {
            try
            {
                using var client = new HttpClient();
                // Hinweis: Ist der Server nicht erreichbar wird ein Fehler geworfen:
#if DEBUG
                string BaseUrl = "https://localhost:7038/"; 
#else
            string BaseUrl = "http://licence-server.example:6067/"; 
#endif
           

   





                var response = await client.PostAsJsonAsync(BaseUrl + "LicenceItem", licenceItems);
                string jsonString = await response.Content.ReadAsStringAsync();
                string responseData = JsonConvert.DeserializeObject<string>(jsonString) ?? "";

                if (response.IsSuccessStatusCode)
                {
                    return responseData;
                }
                else
                {
                    return "ERROR";
                }
            }
            catch (Exception ex)
            {
                return "";
            }
            
        }

    }




}
