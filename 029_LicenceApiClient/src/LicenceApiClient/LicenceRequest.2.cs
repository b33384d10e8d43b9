/*
 * Models a licence record stored as base64 text of gzip-compressed JSON, with helpers to decode it
 * and to compute and check its security hashes. fromJson decodes through toClientLicence and
 * parses the JSON, falling back from Newtonsoft.Json to System.Text.Json and returning null on
 * failure. hashLicenceRequest and getLicenceKeySecurityHash each pass an ordered list of fields to
 * Decrypter.getLicenceActivationSecurityHash. markBuildWithActivationHash checks a supplied hash
 * against the first and, on a match, stamps a new version date and the second. GetMac, ComputeCode
 * and ComputeByte are standalone utilities.
 */
using System.Text.Json.Serialization;
using System.Text.Json;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using velsaniaShortLib;
using LicenceApiClient.API;

namespace LicenceApiClient
{
public class LicenceRequest
{
    
    /// <summary>
    /// Fixed marker strings placed in slots 6 and 12 of getLicenceKeySecurityHash's input; they are
    /// public and static, so changing them changes every such hash.
    /// </summary>
    public static string FingerPrintReplacement = "_TRM-REPLACEMENT_";
    public static string SeparatorReplacement = "_TRM-SEPARATOR_";
    /// <summary>
    /// These are public fields, so Newtonsoft.Json reads and writes them, while the
    /// System.Text.Json fallback in fromJson ignores fields by default and leaves them at 2 and 0.
    /// </summary>
    public int majorVersion = 2;
    public int minorVersion = 0;
    public int activationHash {get;set;} = 0;
    
    /// <summary>
    /// appVersion needs at least two dot-separated integer parts: "2.5" gives 2 and 5, "2.5.1"
    /// ignores the 1, and "2" throws IndexOutOfRangeException.
    /// </summary>
    public void InitForWriting(ListRemoteCredentials serverCreds)
    {
        this.sourceAppGuid = serverCreds.LicensedAppGuid;
        string[] parts = serverCreds.appVersion.Split('.');
        this.appMajorVersion = Convert.ToInt32(parts[0]);
        this.appMinorVersion = Convert.ToInt32(parts[1]);
    }
    
    public string accessToken { get; set; } = String.Empty;//Access Token - can be created offline from License Key + shared secret

    public string assignedByUserName { get; set; } = String.Empty;//User who licensed the product

    public DateTimeOffset assignedDate { get; set; } = DateTimeOffset.MinValue;//DateTime the client is licensed - same as licence version date

    public string customerName { get; set; } = String.Empty;//The name of the customer the licence is for

    public string installationId { get; set; } = String.Empty;//A uniquie ID for the install of the client - to prevent a licence being used over mutliple installs

    public int majorActivationId { get; set; } = 0;

    public int minorActivationId { get; set; } = 0;

    public string infoMessage { get; set; } = String.Empty;//Use to send back info messages on a failed licence

    public string licenceExpireDate { get; set; } = String.Empty;//Date licence expires

    public string sourceAppGuid { get; set; } = String.Empty;//Guid of the application that imported the licence

    public string licenceGuid { get; set; } = String.Empty;//Guid made from Licence Key and shared secrect

    public string licenceKey { get; set; } = String.Empty;//Licence Key

    public string licenceName { get; set; } = String.Empty;//Name of the licence taken from license exchange

    public string licenceType { get; set; } = String.Empty;//Type from licence exchange

    public string licenceVersionDate { get; set; } = String.Empty;//Date from the licence we need to keep and update for every new licence version

    public string licenceVersionGuid { get; set; } = String.Empty;//Guid used to identify the licence version

    public string machineName { get; set; } = String.Empty;//Name of the device the licence is installed on

    public string regUserEmail { get; set; } = String.Empty;//User email for the person or account that licenses the client

    public int appMajorVersion { get; set; }

    public int appMinorVersion { get; set; }

    public string userEmail { get; set; } = String.Empty;//Email address of the user asking for a licence

    /// <summary>
    /// Left unset it equals DateTimeOffset.MinValue, which hashLicenceRequest treats as having no
    /// timestamp.
    /// </summary>
    public DateTimeOffset versionTimeStamp { get; set; }

    public int licenseID { get; set; } = 0;

    public string readOnlyPath { get; set; } = String.Empty;

    public string readWritePath { get; set; } = String.Empty;

    public string buildCode { get; set; } = String.Empty;

    public DateTimeOffset lastHeartBeat { get; set; } = DateTimeOffset.MinValue;

    /// <summary>
    /// Reverses the storage encoding with Extensions.FromSelfContainedBase64String and then
    /// GZip.Decompress; null input gives an empty string.
    /// </summary>
    public static string toClientLicence(string strLicenceRequest)
    {
        string result = String.Empty;
        if (strLicenceRequest != null)
        {
            result = GZip.Decompress(Extensions.FromSelfContainedBase64String(strLicenceRequest));
        }
        return result;
    }

    /// <summary>
    /// A Newtonsoft JsonException triggers a second decode and a retry with System.Text.Json, which
    /// matches property names case-sensitively and accepts quoted numbers. Null input, any other
    /// exception, or a failed retry yields null.
    /// </summary>
    public static LicenceRequest fromJson(string strLicenceRequest)
    {
        LicenceRequest result = null;
        if (strLicenceRequest != null)
        {
			LicenceRequest decoded = null;
			try{
				decoded = Newtonsoft.Json.JsonConvert.DeserializeObject<LicenceRequest>(LicenceRequest.toClientLicence(strLicenceRequest));
			}catch(Newtonsoft.Json.JsonException ex){
				try{
					var options = new System.Text.Json.JsonSerializerOptions{NumberHandling = JsonNumberHandling.AllowReadingFromString};
					decoded = System.Text.Json.JsonSerializer.Deserialize<LicenceRequest>(LicenceRequest.toClientLicence(strLicenceRequest), options);
				}catch(Exception ex2){}
			}catch(Exception ex){}
            
            if (decoded != null)
            {
                result = decoded;
            }
            else
            {
                result = null;
            }
        }
        return result;
    }

    /// <summary>
    /// Hashes 16 strings in an order that must not change: licenceGuid, licenceKey, userEmail,
    /// RemoteInfo.EmailAddress, sourceAppGuid, a fixed text, licenceVersionGuid, the version
    /// timestamp, licenceExpireDate, licenceName, RemoteInfo.Name, licenseStateHash, the app major
    /// and minor versions, the constant in text, and licenceGuid again.
    /// </summary>
    public static string hashLicenceRequest(LicenceRequest licRequest, LicenceSettings licSettings)
    {
		long int64 = (long)0;
        string st = "";
		// The timestamp becomes Unix milliseconds as a decimal string, so 1500 ms after the epoch
		// gives "1500"; an unset value leaves st empty.
		if(licRequest.versionTimeStamp != DateTimeOffset.MinValue){
        	int64 = (long)licRequest.versionTimeStamp.ToUnixTimeMilliseconds();
        	st = Convert.ToString(int64);
		}
        string text = "<ACTIVATION_HASH_SECRET>";
        string str1 = licRequest.licenceKey;
        string str2 = licRequest.userEmail;
        string str3 = licSettings.RemoteInfo.EmailAddress;
        string str4 = licRequest.sourceAppGuid;
        string str5 = "further nonsense to reflect the two removed portions of the file size";
        string str6 = licRequest.licenceVersionGuid;
        string str7 = st;
        string str8 = licRequest.licenceExpireDate;
        string str9 = licRequest.licenceName;
        string str10 = licSettings.RemoteInfo.Name;
		string licenseStateHash = "";
        string str11 = licRequest.appMajorVersion.ToString();
        string str12 = licRequest.appMinorVersion.ToString();
        string str13 = text;
        string str14 = licRequest.licenceGuid;
        string str15 = licRequest.licenceKey;
        string str16 = licRequest.userEmail;
        string str17 = licSettings.RemoteInfo.EmailAddress;
        string str18 = licRequest.sourceAppGuid;
        string str19 = "further nonsense to reflect the two removed portions of the file size";
        string str20 = licRequest.licenceVersionGuid;
        string str21 = st;
        string str22 = licRequest.licenceExpireDate;
        string str23 = licRequest.licenceName;
        string str24 = licSettings.RemoteInfo.Name;
        string str26 = str11;
        string str27 = str12;
        string str28 = text;
        string str29 = licRequest.licenceGuid;
        string str30 = str14;
        string str31 = str15;
        string str32 = str16;
        string str33 = str17;
        string str34 = str18;
        string str35 = str19;
        string str36 = str20;
        string str37 = str21;
        string str38 = str22;
        string str39 = str23;
        string str40 = str24;
        string str41 = licenseStateHash;
        string str42 = str26;
        string str43 = str27;
        string str44 = str28;
        string str45 = str29;
        return Decrypter.getLicenceActivationSecurityHash(new string[] {str30, str31, str32, str33, str34, str35, str36, str37, str38, str39, str40, str41, str42, str43, str44, str45});
    }

    /// <summary>
    /// Returns the request hash, or "failed" if hashing throws.
    /// </summary>
    public static string markBuild(LicenceRequest orgRequest)
    {
        string str = "";
        try
        {
            str = hashLicenceRequest(orgRequest, null);
        }
        catch (Exception exception)
        {
            str = "failed";
        }
        return str;
    }

    /// <summary>
    /// Recomputes the request hash and compares it with secht using string CompareTo; a null secht
    /// counts as a mismatch, which is written to standard error and returns "license failed". On a
    /// match, licenceVersionDate is set to UTC Unix milliseconds before getLicenceKeySecurityHash
    /// runs, so the new hash covers the new date. Convert.ToInt32 then throws unless that hash is a
    /// decimal Int32.
    /// </summary>
    public static string markBuildWithActivationHash(string secht, LicenceRequest orgRequest)
    {
        String secht1 = LicenceRequest.hashLicenceRequest(orgRequest, null);
        bool safe = (secht != null) && (secht1.CompareTo(secht) == 0);
        if (safe)
        {
            long activationTimeStamp = DateTime.UtcNow.ToUnixTimeMilliseconds();;
            orgRequest.licenceVersionDate = Convert.ToString(activationTimeStamp);
            string updatedSecurityHash = getLicenceKeySecurityHash(orgRequest);
            orgRequest.activationHash = Convert.ToInt32(updatedSecurityHash);
            orgRequest.versionTimeStamp = DateTimeOffset.UtcNow;
            return "activated";
        }else{
			Console.Error.WriteLine("Licence activation hash MISMATCH");
		}
        return "license failed";
    }
    
    /// <summary>
    /// Hashes twelve request fields in a fixed order, with the two marker strings in slots 6 and
    /// 12; reordering or adding a field changes every result.
    /// </summary>
    public static string getLicenceKeySecurityHash(LicenceRequest request)
    {
        return Decrypter.getLicenceActivationSecurityHash(new string[] {
		request.licenceGuid, request.licenceKey, request.userEmail, request.machineName, request.sourceAppGuid,
		LicenceRequest.FingerPrintReplacement, request.licenceVersionGuid, request.licenceVersionDate, request.licenceExpireDate, request.licenceName,
		request.licenceType, LicenceRequest.SeparatorReplacement});
    }

    
    /// <summary>
    /// Takes the first interface, in enumeration order, that is up and Ethernet or Wi-Fi and
    /// returns its address as hex. Padding with twelve zeros and cutting to twelve characters means
    /// no matching interface gives "000000000000".
    /// </summary>
    public static string GetMac()
    {
        var mac = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(nic => nic.OperationalStatus == OperationalStatus.Up && (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet|| nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211))
            ?.GetPhysicalAddress().ToString();

        return ($"{mac}000000000000").Substring(0,12);
    }
    /// <summary>
    /// key1 is XORed in four times and cancels out, so the result is 113^157^155^149 = 226 for
    /// every input.
    /// </summary>
    public static int ComputeCode(int key1)
    {
        int xor1 = 113 ^ key1;
        int xor2 = 157 ^ key1;
        int xor3 = 155 ^ key1;
        int xor4 = 149 ^ key1;
        return xor1 ^ xor2 ^ xor3 ^ xor4;
    }
    /// <summary>
    /// XORs key with 3 and keeps the low byte; for example, 5 gives 6 and 258 gives 1.
    /// </summary>
    public static byte ComputeByte(int key)
    {
        return (byte)(3 ^ key);
    }

}
}
