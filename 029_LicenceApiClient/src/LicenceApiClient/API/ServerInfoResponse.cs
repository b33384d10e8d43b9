/*
 * Reply shape for ServerInfoAsync, with all fields as strings that default to empty.
 */
namespace LicenceApiClient.API{
	public class ServerInfoResponse{
		public string responseVersion {get; set;} = "";
		public string tagGuid {get; set;} = "";
		public string responseTime {get; set;} = "";
		public string responseTimeStamp {get;set;} = "";
	}
}
