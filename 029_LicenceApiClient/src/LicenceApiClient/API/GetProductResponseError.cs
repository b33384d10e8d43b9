/*
 * Nested error part of a product reply, holding its message text.
 */
namespace LicenceApiClient.API;
public class GetProductResponseError{
		public string message { get;set;} = "";
	}
