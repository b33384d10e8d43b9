using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace ITiPropertyBrowser
{
    /// <summary>
    /// Lizenz des Rechners: die Hardware-ID aus Prozessor (WMI) und MAC-Adresse, und die Prüfung einer Lizenz, die an
    /// diese Hardware-ID und die Client-Id des Add-Ins gebunden ist.
    /// </summary>
    public static class WMIFuncs
    {
        /// <summary>
        /// Prozessor-ID und erste MAC-Adresse, durch das Trennzeichen verbunden. Wo das System kein WMI hat (Mono), bleibt
        /// die Prozessor-ID leer.
        /// </summary>
        public static string GetPCProcessorAndMACAdress(string trennzeichen)
        {
            string prozessor = "";
            try
            {
                using (var suche = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor"))
                {
                    prozessor = suche.Get().Cast<ManagementObject>().Select(cpu => Convert.ToString(cpu["ProcessorId"])).FirstOrDefault() ?? "";
                }
            }
            catch (NotImplementedException)
            {
            }
            return prozessor + trennzeichen + (InventorTools.AuthorizationChecker.GetMacAddresses().FirstOrDefault() ?? "");
        }

        /// <summary>
        /// Prüft die Lizenz dieses Rechners: eine Signatur (Base64, SHA-256) über "Client-Id|Hardware-ID", erstellt mit dem
        /// privaten Schlüssel des Herstellers, gegen dessen öffentlichen Schlüssel (RSA-Schlüssel als XML). Die Lizenz steht
        /// in der angegebenen Datei, bei leerem Namen in "&lt;Client-Id&gt;.lic" neben dem Add-In. Ein ungültiger Schlüssel
        /// wirft eine Ausnahme.
        /// </summary>
        public static bool CheckPCLicense(string hardwareId, string publicKey, string clientId, string lizenzDatei)
        {
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKey);
                if (lizenzDatei.Length == 0)
                {
                    lizenzDatei = Path.Combine(Path.GetDirectoryName(typeof(WMIFuncs).Assembly.Location), clientId + ".lic");
                }
                if (!File.Exists(lizenzDatei))
                {
                    return false;
                }
                byte[] signatur = Convert.FromBase64String(File.ReadAllText(lizenzDatei).Trim());
                return rsa.VerifyData(Encoding.UTF8.GetBytes(clientId + "|" + hardwareId), new SHA256CryptoServiceProvider(), signatur);
            }
        }
    }
}
