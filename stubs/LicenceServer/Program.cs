// Stand-in of the licence server, which cannot be had. It listens on the loopback address the licence
// client posts to (http://localhost:7167/api/Validate/; GET .../AllLicenses for the licence table) and
// ALWAYS refuses: it holds no licence, so every key it is asked about is invalid. It answers with the
// refusal LicenceManager reads ("+Fail: Licence invalid key", a JSON string) and never with a success
// or a licence ID.
// Each request is printed on one line, so a run shows what the client asked.
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

internal static class Program
{
    private const string Refusal = "+Fail: Licence invalid key";

    private static void Main(string[] args)
    {
        string prefix = args.Length > 0 ? args[0] : "http://localhost:7167/";
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("LicenceServer listening on " + prefix);
        while (true)
        {
            var context = listener.GetContext();
            var request = context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            string path = request.Url.AbsolutePath.TrimEnd('/');
            if (request.HttpMethod == "POST" && path.Equals("/api/Validate", StringComparison.OrdinalIgnoreCase))
            {
                var licenceRequest = JObject.Parse(body);
                int action = (int?)licenceRequest["LicenceAction"] ?? 0;
                Console.WriteLine("POST /api/Validate/ " + (action == 1 ? "CheckIn" : "CheckOut")
                    + " Software=" + licenceRequest["Software"] + " LicenseID=" + licenceRequest["LicenseID"]
                    + " Contact=" + licenceRequest["Contact"] + " -> " + Refusal);
                Answer(context.Response, 200, "\"" + Refusal + "\"");
            }
            else if (request.HttpMethod == "GET" && path.EndsWith("/AllLicenses", StringComparison.OrdinalIgnoreCase))
            {
                // The licences of an e-mail address or licence ID: it holds none, so it refuses here too.
                Console.WriteLine("GET " + path + " email=" + request.QueryString["email"] + " -> " + Refusal);
                Answer(context.Response, 200, "\"" + Refusal + "\"");
            }
            else
            {
                Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath + " -> 404");
                Answer(context.Response, 404, "\"Not found\"");
            }
            Console.Out.Flush();
        }
    }

    private static void Answer(HttpListenerResponse response, int status, string json)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(json);
        response.StatusCode = status;
        response.ContentType = "application/json; charset=utf-8";
        response.ContentLength64 = bytes.Length;
        response.OutputStream.Write(bytes, 0, bytes.Length);
        response.Close();
    }
}
