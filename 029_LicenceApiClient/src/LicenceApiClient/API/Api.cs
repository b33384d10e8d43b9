/*
 * Calls the licensing server's REST endpoints under BaseAddress through Http.RestGet and
 * Http.RestPost. Each async call compares the status-code string with "200", deserializes
 * returnData with Newtonsoft.Json into the matching response type, and otherwise throws an
 * Exception carrying the ERROR text. The synchronous wrappers block on the async task.
 * TestApiSetupAsync instead probes a caller-given endpoint three times and records each outcome
 * rather than throwing.
 */
using LicenceApiClient;
using velsaniaShortLib;
using Newtonsoft.Json;
using LicenceApiClient.API;
namespace LicenceApiClient.API;
public class Api
{
	public Uri BaseAddress { get; set; }
	public static string BASE_URL = "";
	/// <summary>
	/// Get Licensing Products
	/// </summary>
	public async Task<GetAllProductsResponse> ListProductsAsync(){
		var result = await Http.RestGet(BaseAddress+"/api/licensing/v1/products");
		if(result.HTTPCODE=="200"){
			GetAllProductsResponse response = Newtonsoft.Json.JsonConvert.DeserializeObject<GetAllProductsResponse>(result.returnData);
			return response;
		}
		throw new Exception(result.ERROR);
	}
	/// <summary>
	/// Wait's boolean result is not checked, and Result then blocks until the task ends; a failure
	/// inside the async call surfaces as an AggregateException from Wait.
	/// </summary>
	public GetAllProductsResponse ListProducts(){
		var task = ListProductsAsync();
		task.Wait(TimeSpan.FromSeconds(5));
		return task.Result;
	}
	/// <summary>
	/// Get Product
	/// </summary>
	public async Task<GetProductResponse> GetProductAsync(string productId){
		var result = await Http.RestGet(BaseAddress+$"/api/licensing/v1/product?ProductId={productId}");
		if(result.HTTPCODE=="200"){
			GetProductResponse response = Newtonsoft.Json.JsonConvert.DeserializeObject<GetProductResponse>(result.returnData);
			return response;
		}
		throw new Exception(result.ERROR);
	}
	public GetProductResponse GetProduct(string productId){
		var task = GetProductAsync(productId);
		task.Wait(TimeSpan.FromSeconds(5));
		return task.Result;
	}
	/// <summary>
	/// Server Info
	/// </summary>
	public async Task<ServerInfoResponse> ServerInfoAsync(){
		var result = await Http.RestGet(BaseAddress+"/api/licensing/v1/serverinfo");
		if(result.HTTPCODE=="200"){
			ServerInfoResponse response = Newtonsoft.Json.JsonConvert.DeserializeObject<ServerInfoResponse>(result.returnData);
			return response;
		}
		// A 400 reply gets its own message naming BaseAddress; any other non-200 code uses the
		// ERROR text.
		if(result.HTTPCODE=="400")throw new Exception($"Licensing Server did not return a Server Info, possibly wrong URL: {BaseAddress}");
		throw new Exception(result.ERROR);
	}
	
	public ServerInfoResponse ServerInfo(){
		var task = ServerInfoAsync();
		task.Wait(TimeSpan.FromSeconds(5));
		return task.Result;
	}
	
	/// <summary>
	/// Runs three checks, each in its own try block so a thrown exception only fills that field:
	/// the product list, then sampleproduct1 with apiHash, then sampleproduct1 with userEmailHash.
	/// Each field ends as "PASS" or the error or exception text. Both hashes are sent as URL-safe
	/// base64 under the query names from Cmd.
	/// </summary>
	public async Task<TestSetupResponse> TestApiSetupAsync(string userEmail, string apiEndpoint, string apiHash, string userEmailHash){
		TestSetupResponse response = new TestSetupResponse();
		velsaniaShortLib.RESTRequesResult apiResult;
		try{
			apiResult = await Http.RestGet($"{apiEndpoint}/api/licensing/v1/products");
			if(apiResult.HTTPCODE=="200"){
				response.APIURL = "PASS";
			}else{
				response.APIURL = apiResult.ERROR;
			}
			
		}catch(Exception ex){response.APIURL = ex.Message;}
		
		try{
			apiResult = await Http.RestGet($"{apiEndpoint}/api/licensing/v1/product?ProductId=sampleproduct1&{Cmd.hashname}={Extensions.ToUrlSafeBase64String(apiHash)}");
			if(apiResult.HTTPCODE=="200"){
				response.APIHASH = "PASS";
			}else{
				response.APIHASH = apiResult.ERROR;
			}
		}catch(Exception ex){response.APIHASH = ex.Message;}
		
		try{
			apiResult = await Http.RestGet($"{apiEndpoint}/api/licensing/v1/product?ProductId=sampleproduct1&{Cmd.hashemailname}={Extensions.ToUrlSafeBase64String(userEmailHash)}");
			if(apiResult.HTTPCODE=="200"){
				response.EMAILHASH = "PASS";
			}else{
				response.EMAILHASH = apiResult.ERROR;
			}
		}catch(Exception ex){response.EMAILHASH = ex.Message;}
		
		return response;
	}
	
	/// <summary>
	/// Posts {"email": userEmail} as JSON; on 200 the preset empty response is replaced by the
	/// server's, otherwise an Exception with ERROR is thrown.
	/// </summary>
	public async Task<RequestAccountResponse> RequestAccountAsync(string userEmail){
		var payload = new {email = userEmail};
		var apiResult = await Http.RestPost($"{BaseAddress}/api/licensing/v1/createaccountrequest", JsonConvert.SerializeObject(payload));
		RequestAccountResponse response = new RequestAccountResponse();
		if(apiResult.HTTPCODE=="200"){
			response = Newtonsoft.Json.JsonConvert.DeserializeObject<RequestAccountResponse>(apiResult.returnData);
			return response;
		}
		throw new Exception(apiResult.ERROR);
	}
	
	/// <summary>
	/// Posts accountID and confirmationID as JSON properties of those names, with the same 200 rule
	/// as RequestAccountAsync.
	/// </summary>
	public async Task<VerifyAccountResponse> AccountConfirmationAsync(string accountID, string confirmationID){
		var payload = new {accountID = accountID, confirmationID = confirmationID};
		var apiResult = await Http.RestPost($"{BaseAddress}/api/licensing/v1/accountconfirmation", JsonConvert.SerializeObject(payload));
		VerifyAccountResponse response = new Api.VerifyAccountResponse();
		if(apiResult.HTTPCODE=="200"){
			response = Newtonsoft.Json.JsonConvert.DeserializeObject<VerifyAccountResponse>(apiResult.returnData);
			return response;
		}
		throw new Exception(apiResult.ERROR);
	}
	
	/// <summary>
	/// Properties start as empty strings or false, so fields missing from the JSON keep those
	/// values.
	/// </summary>
	public class RequestAccountResponse{
		public string responseVersion {get;set;} = "";
		public string tagGuid {get; set;} = "";
		public string responseTime {get;set;} = "";
		public string responseTimeStamp {get;set;} = "";
		public bool emailSent {get;set;} = false;
		public bool success{get;set;} = false;
		public string statusMessage{get;set;} = "";
		public string accountId {get;set;} = "";
	}
	
	public class VerifyAccountResponse{
		public string responseVersion {get;set;} = "";
		public string tagGuid {get; set;} = "";
		public string responseTime {get;set;} = "";
		public string responseTimeStamp {get;set;} = "";
		public string APIKey {get;set;} = "";
		public bool success{get;set;} = false;
		public string statusMessage{get;set;} = "";
		public string accountId {get;set;} = "";
	}
	
	/// <summary>
	/// Each field holds "PASS" or the failure text for one check of TestApiSetupAsync.
	/// </summary>
	public class TestSetupResponse{
		public string APIURL { get; set; } = "";
		public string APIHASH { get; set; } = "";
		public string EMAILHASH { get; set; } = "";
	}
}
