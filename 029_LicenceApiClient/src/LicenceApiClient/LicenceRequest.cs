using Newtonsoft.Json;
using System.ComponentModel;
using System.Security.Cryptography;

namespace LicenceApiClient
{
    /// <summary>
    /// Class for the licence request to the licence api
    /// </summary>
    public class LicenceRequest
    {

        /// <summary>
        /// Customer Number
        /// </summary>
        [JsonProperty("CustomerNo")]
        public string CustomerNo { get; set; }

        /// <summary>
        /// Contract No.
        /// </summary>
        [JsonProperty("ContractNo")]
        public string ContractNo { get; set; }

        /// <summary>
        /// The License ID
        /// </summary>
        [JsonProperty("LicenseID")]
        public string LicenseID { get; set; }

        /// <summary>
        /// The Software that calls the licence api
        /// </summary>
        [JsonProperty("Software")]
        public string Software { get; set; }

        /// <summary>
        /// The Hostname / user name thats used to connect
        /// </summary>
        [JsonProperty("User")]
        public string User { get; set; }

        /// <summary>
        /// The Hostname / machine name that is used to connect
        /// </summary>
        [JsonProperty("MachineName")]
        public string MachineName { get; set; }

        /// <summary>
        /// The IP Adress / id used to connect
        /// </summary>

        [JsonProperty("IPAdress")]
        public string IPAdress { get; set; }

        /// <summary>
        /// The action to do
        /// </summary>
        [JsonProperty("LicenceAction")]
        public LicenceAction LicenceAction { get; set; }


        /// <summary>
        /// The Contact person that uses the Application
        /// </summary>
        [JsonProperty("Contact")]
        public string Contact { get; set; }
    }
}
