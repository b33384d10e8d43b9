/*
 * Shape of the single-product reply from GetProductAsync; strings default to empty, and the nested
 * policy and error objects are created up front.
 */
namespace LicenceApiClient.API;
public class GetProductResponse{
		public string responseVersion {get; set;} = "";
		public string tagGuid {get;set;} = "";
		public string policyTimeStamp {get;set;} = "";
		public string responseTime {get;set;} = "";
		public string signatureKeyTimeStamp {get;set;} = "";
		public string initialSetupNote {get;set;} = "";
		public string marketingNote {get;set;} = "";
		public string defaultPermissions {get;set;} = "";
		public string securityHash {get;set;} = "";
		public string expirationDate {get;set;} = "";
		public string successfulResponse {get;set;} = "";
		/// <summary>
		/// When the JSON omits these objects, the pre-created instances remain, so their fields
		/// read as empty strings.
		/// </summary>
		public GetProductResponsePolicy policyDetails {get;set;} = new GetProductResponsePolicy();
		public GetProductResponseError errorDetails{get;set;} = new GetProductResponseError();
	}
