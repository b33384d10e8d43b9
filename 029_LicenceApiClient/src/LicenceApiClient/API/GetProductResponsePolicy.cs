/*
 * Nested policy part of a product reply; every value is kept as a string that defaults to empty,
 * so any numeric or date parsing falls to the caller.
 */
namespace LicenceApiClient.API;
public class GetProductResponsePolicy{
		public string version {get;set;} = "";
		public string name {get;set;} = "";
		public string timestamp {get;set;} = "";
		public string maxInstalls {get;set;} = "";
		public string defaultPermissions {get;set;} = "";
		public string initialSetupNote {get;set;} = "";
		public string marketingNote {get;set;} = "";
		public string explanation {get;set;} = "";
		public string maxEmptyDays {get;set;} = "";
		public string expiration {get;set;} = "";
		public string permissionData {get;set;} = "";
	}
