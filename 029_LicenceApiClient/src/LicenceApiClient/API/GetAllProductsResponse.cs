/*
 * Shape of the product-list reply that ListProductsAsync deserializes; every field is a string
 * that defaults to empty, so absent JSON keys read as empty strings.
 */
namespace LicenceApiClient.API;

public class GetAllProductsResponse{
		public string responseVersion {get;set;} = "";
		public string tagGuid {get;set;} = "";
		public string policyTimeStamp {get;set;} = "";
		public string responseTime {get;set;} = "";
		public string expirationDate {get;set;} = "";
		public string responseTimeStamp {get;set;} = "";
		public string signatureKeyTimeStamp {get;set;} = "";
		public string productCodes {get;set;} = "";
	}
